/*
 * Menu handlers of the survey form act on the shared current survey (rilievo_corrente), using the
 * form's global tables, instruments, object factory and translator (_diz1). They cover save-as,
 * recalculation from assigned heights, translation of the interface strings, the code table
 * editor, code/note/symbol association, cadastral renaming, sorting, import-and-merge of another
 * survey, and GPS station cleanup and conversion. Each handler calls a method on the survey object
 * and then refreshes the tree view, the grid or both, so the display follows the change. During
 * import a second, temporary survey is loaded, copied from and then freed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CADFactoryMgd;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using CDTOPOGRAFIA_MGD;

namespace Quatania.cdrilievo
{

	public partial class cdrilievoForm : System.Windows.Forms.Form
	{


		/// <summary>
		/// Asks for a target path, writes the survey there, then renames the survey after the file
		/// and refreshes the tree. If the dialog is cancelled, neither the stored file name nor the
		/// survey changes.
		/// </summary>
		private void SalvaConNomeRilievo_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog fileDialog=new SaveFileDialog();
			// The filter only offers choices. The format is decided later from the extension of
			// the chosen path, not from the filter index.
			fileDialog.Filter="Rilievo (*.lll)|*.lll|Rilievo (*.xml)|*.xml";
			// RestoreDirectory puts the process current directory back after the dialog closes, so
			// browsing here does not move relative paths used elsewhere.
			fileDialog.RestoreDirectory=true;
			DatoMgd SalvaRilievo=new DatoMgd();
			// DYN_RILIEVO_NOME holds the survey's name, used to prefill the dialog. It is read before
			// the dialog opens so the suggested file name matches the current survey.
			rilievo_corrente.rilievo.getDato((int)TO_Tipi_DatiWindow.DYN_RILIEVO_NOME, SalvaRilievo);
			fileDialog.FileName=SalvaRilievo.stringa;

			if(fileDialog.ShowDialog()== DialogResult.OK)
			{
				// The file name is stored before writing, so from here on the current survey
				// refers to the chosen path.
				rilievo_corrente.fileName=fileDialog.FileName;
				// The check ignores case, so "Campo1.XML" gives ".xml" and uses the XML writer.
				// Any other extension, including .lll or none at all, goes to the LLL writer. Both
				// writers receive the same second argument, 2.
				if(Path.GetExtension(rilievo_corrente.fileName).ToLower()==".xml")
					rilievo_corrente.rilievo.ScriviFileRilievoXML(rilievo_corrente.fileName, 2);
				else
					rilievo_corrente.rilievo.ScriviFileRilievoLLL(rilievo_corrente.fileName, 2);
				// The DatoMgd read earlier is reused. Its type is set again explicitly because it
				// is now written back to the survey.
				SalvaRilievo.tipo=(int)TO_Tipi_DatiWindow.DYN_RILIEVO_NOME;
				// The survey name becomes the file name without extension. For example,
				// "Campo1.lll" sets the name "Campo1".
				SalvaRilievo.stringa=Path.GetFileNameWithoutExtension(rilievo_corrente.fileName);
				rilievo_corrente.rilievo.setDato(SalvaRilievo);
				aggiornaRilievoCorrenteTreeView();
			}
		}


		/// <summary>
		/// Recalculates heights from the assigned heights with argument 0 and refreshes the grid.
		/// It then appends a text file from the Surveys folder to the information box and switches
		/// to that tab. The file is read only after the calculation and the grid refresh.
		/// </summary>
		private void ricalcoladaquoteassegnate_Click(object sender, System.EventArgs e)
		{
			rilievo_corrente.rilievo.LV_CalcolaQuoteDaAssegnate(0);
			gridControl.aggiorna();

			// The path is built by plain concatenation, so GetCDPath() must return a string that
			// ends with a separator. If the file cannot be opened, the constructor throws and the
			// tab is not switched.
			StreamReader sw= new StreamReader(CADFactory.GetGeneralUtils().GetCDPath()+"Surveys\\LV_CalcoloDaQ_assegnate.txt");
			String script;
			while((script=sw.ReadLine())!=null)
			{
				// Lines are appended to the existing text, not replacing it, so repeated runs pile
				// up in the box. Each line ends with CRLF.
				textBoxInformazioni.Text=textBoxInformazioni.Text+script+"\r\n";
			}
			sw.Close();

			// IndexOf finds the information page by reference, so this keeps working if the tab
			// order changes.
			tabControl1.SelectedIndex=tabControl1.TabPages.IndexOf(tabPageInformazioni);
		}

		/// <summary>
		/// Passes interface captions through _diz1.TrMsg. A few controls translate their current
		/// text, but most translate an Italian literal, so for those the literal is the lookup key,
		/// not the designer text. When a control appears in both forms, the later assignment is the
		/// one that remains.
		/// </summary>
		void traduciStringhe()
		{
			Aiuto.Text = _diz1.TrMsg(Aiuto.Text);
			AnteprimaDiStampaLetture.Text = _diz1.TrMsg(AnteprimaDiStampaLetture.Text);
			Cancel.Text = _diz1.TrMsg(Cancel.Text);
			CopiaLetture.Text = _diz1.TrMsg(CopiaLetture.Text);
			ImpostaPaginaLetture.Text = _diz1.TrMsg(ImpostaPaginaLetture.Text);
			IncollaLetture.Text = _diz1.TrMsg(IncollaLetture.Text);
			Ok.Text = _diz1.TrMsg(Ok.Text);
			StampaLetture.Text = _diz1.TrMsg(StampaLetture.Text);
			toolStripTab.Text = _diz1.TrMsg(toolStripTab.Text);
			aggiornaLibrettoDaDisegnoToolStripMenuItem.Text = _diz1.TrMsg("Aggiorna libretto da disegno");
			aggiungiPuntiNotiDaPregeoToolStripMenuItem.Text = _diz1.TrMsg("Aggiungi Punti Noti da Pregeo...");
			Aiuto.Text = _diz1.TrMsg("?");
			AnteprimaDiStampaLetture.Text = _diz1.TrMsg("Anteprima di stampa");
			associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem.Text = _diz1.TrMsg("Associazione Automatica Codice - Nota - Simbolo");
			buttonCalcola.Text = _diz1.TrMsg("Calcola");
			Cancel.Text = _diz1.TrMsg("Annulla");
			CopiaLetture.Text = _diz1.TrMsg("Copia");
			elimina2LevelToolStripMenuItem.Text = _diz1.TrMsg("Elimina");
			eliminaStazioniGPSVuote.Text = _diz1.TrMsg("Elimina stazioni Gps vuote");
			esportaRilievoToolStripMenuItem.Text = _diz1.TrMsg("Esporta Rilievo");
			generaLibretto.Text = _diz1.TrMsg("Genera libretto");
			GpsStazioniELettureToolStripMenuItem.Text = _diz1.TrMsg("GPS->Stazioni e Letture");
			importaRilievoToolStripMenuItem.Text = _diz1.TrMsg("Importa e Unisci Rilievo");
			Importazione.Text = _diz1.TrMsg("Importazione");
			Importazione.ToolTipText = _diz1.TrMsg("Importazione");
			ImpostaPaginaLetture.Text = _diz1.TrMsg("Imposta pagina");
			IncollaLetture.Text = _diz1.TrMsg("Incolla");
			label1.Text = _diz1.TrMsg("Disegno");
			label2.Text = _diz1.TrMsg("Dati ambientali");
			labelDictionary.Text = _diz1.TrMsg("label1");
			NuovoRilievo.Text = _diz1.TrMsg("Nuovo Rilievo");
			NuovoRilievo.ToolTipText = _diz1.TrMsg("Nuovo Rilievo");
			Ok.Text = _diz1.TrMsg("Ok");
			ordinaLibrettoToolStripMenuItem.Text = _diz1.TrMsg("Ordina libretto");
			ordinaPuntiToolStripMenuItem.Text = _diz1.TrMsg("Ordina Punti");
			Personalizza.Text = _diz1.TrMsg("Impostaz. Colonne");
			proiezioneDal.Text = _diz1.TrMsg("Proiezione dal rif. 3D alla sfera tan.");
			proiezioneNel.Text = _diz1.TrMsg("Proiezione nel rif. 3D tan. alla sfera");
			raggruppaStazioniConStessoNome.Text = _diz1.TrMsg("Raggruppa Stazioni Gps uguali");
			reportToolStripMenuItem.Text = _diz1.TrMsg("Report...");
			ricalcoladaquoteassegnate.Text = _diz1.TrMsg("Ricalcola da quote assegnate");
			richTextBoxLibrettoDat.Text = _diz1.TrMsg("");
			rinominaCatastaleToolStripMenuItem.Text = _diz1.TrMsg("Rinomina catastale");
			rototraslazione.Text = _diz1.TrMsg("Rototraslazione");
			SalvaConNomeRilievo.Text = _diz1.TrMsg("Salva una copia del rilievo con nome...");
			SalvaRilievo.Text = _diz1.TrMsg("Salva il rilievo");
			SalvaConNomeRilievo.ToolTipText = _diz1.TrMsg("Salva una copia del rilievo con nome...");
			SalvaRilievo.ToolTipText = _diz1.TrMsg("Salva il rilievo");
			scaricaRilievoToolStripMenuItem.Text = _diz1.TrMsg("Scarica Rilievo");
			StampaLetture.Text = _diz1.TrMsg("Stampa");
			tabCalcolo.Text = _diz1.TrMsg("Calcolo");
			tabImpostazioni.Text = _diz1.TrMsg("Impostazioni");
			TabLetture.Text = _diz1.TrMsg("Letture");
			tabPageInformazioni.Text = _diz1.TrMsg("Informazioni");
			tabPREGEO.Text = _diz1.TrMsg("Pregeo");
			toolStrip1.Text = _diz1.TrMsg("toolStrip1");
			toolStripButtonAddPDis.Text = _diz1.TrMsg("Aggiungi Punti da Disegno...");
			toolStripButtonAddPNDis.Text = _diz1.TrMsg("Aggiungi Punti Noti da Disegno...");
			toolStripButtonCompensazione.Text = _diz1.TrMsg("Compensazione");
			toolStripButtonControlloErrori.Text = _diz1.TrMsg("Controllo errori");
			toolStripButtonErroriDiRicalcolo.Text = _diz1.TrMsg("Errori di calcolo");
			toolStripButtonModalitaCalcolo.Text = _diz1.TrMsg("Modalità di calcolo");
			toolStripButtonMutueDistanze.Text = _diz1.TrMsg("Mutue distanze");
			toolStripButtonOpzioniCalcolo.Text = _diz1.TrMsg("Opzioni di calcolo");
			toolStripButtonTAF.Text = _diz1.TrMsg("Aggiungi Punti Noti dalla TAF");
			toolStripButtonTipoCalcolo.Text = _diz1.TrMsg("Tipo di calcolo");
			toolStripCalcolo.Text = _diz1.TrMsg("toolStrip2");
			toolStripCaricaRilievo.Text = _diz1.TrMsg("Apri Rilievo");
			toolStripCaricaRilievo.ToolTipText = _diz1.TrMsg("Apri Rilievo");
			toolStripCodici.Text = _diz1.TrMsg("Codici");
			toolStripCodici.ToolTipText = _diz1.TrMsg("Codici");
			toolStripDropDownButtonOperazioni.Text = _diz1.TrMsg("Operazioni");
			toolStripStrumenti.Text = _diz1.TrMsg("Strumenti");
			toolStripStrumenti.ToolTipText = _diz1.TrMsg("Strumenti");
			toolStripArchivioGPS.Text = _diz1.TrMsg("Archivio Punti GPS");
			toolStripArchivioGPS.ToolTipText = _diz1.TrMsg("Archivio Punti GPS");
			toolStripButtonMonitor.Text = _diz1.TrMsg("Monitoraggio rilievi");
			toolStripButtonMonitor.ToolTipText = _diz1.TrMsg("Monitoraggio rilievi");
			// These two translate whatever text the item and the form carry at call time, not a
			// fixed literal.
			creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem.Text = _diz1.TrMsg(creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem.Text);
			this.Text = _diz1.TrMsg(this.Text);

			// These are assigned on ElementiRilievo rather than on a control. Whatever reads these
			// members after this method runs sees the translated survey element names.
			ElementiRilievo.stazioni = _diz1.TrMsg("Stazioni");
			ElementiRilievo.puntiNoti = _diz1.TrMsg("Punti noti");
			ElementiRilievo.allineamenti = _diz1.TrMsg("Allineamenti");
			ElementiRilievo.stazioniGPS = _diz1.TrMsg("Stazioni Gps");
			ElementiRilievo.coordinate = _diz1.TrMsg("Coordinate");
			ElementiRilievo.livellazione = _diz1.TrMsg("Livellazione");
			ElementiRilievo.linee = _diz1.TrMsg("Linee");
			ElementiRilievo.poligonali = _diz1.TrMsg("Poligonali");
			ElementiRilievo.contorni = _diz1.TrMsg("Contorni");
			ElementiRilievo.stazioniLetture = _diz1.TrMsg("Stazioni letture");
			ElementiRilievo.allineamentiLetture = _diz1.TrMsg("Allineamenti letture");
			ElementiRilievo.stazioniGPSLetture = _diz1.TrMsg("Stazioni Gps letture");
			ElementiRilievo.lineeLetture = _diz1.TrMsg("Linee letture");
			ElementiRilievo.poligonaliLetture = _diz1.TrMsg("Poligonali letture");
			ElementiRilievo.contorniLetture = _diz1.TrMsg("Contorni letture");
	
		}

		/// <summary>
		/// Returns without doing anything when no global tables are loaded. The dialog result is
		/// not checked, so the tables are taken back from the dialog whether it was confirmed or
		/// cancelled.
		/// </summary>
		private void toolStripCodici_Click(object sender, EventArgs e)
		{
			if (tabelleGlobali == null) return;

			elencoCodici dlg = new elencoCodici();
			dlg.addGridControl(tabelleGlobali, 7006);
			dlg.ShowDialog();

			tabelleGlobali = dlg.TabelleGlobali;
		}

		/// <summary>
		/// Does nothing without a current survey. On OK, the three dialog choices and the global
		/// tables are passed together to the survey's association method.
		/// </summary>
		private void associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (rilievo_corrente != null)
			{
				sceltaAggAutoCodNotaSim dlg = new sceltaAggAutoCodNotaSim();
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					rilievo_corrente.rilievo.AssociaCodNotaSim(dlg.BitAggiornamento, dlg.Ricerca, dlg.Aggiornamento, tabelleGlobali);
				}
			}
		}

		/// <summary>
		/// Renames in place and then rebuilds the tree, so the new names appear.
		/// </summary>
		private void rinominaCatastaleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rilievo_corrente.rilievo.RinominaCatastale();
			aggiornaRilievoCorrenteTreeView();
		}

		private void ordinaLibrettoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OrdinaLibretto dlg = new OrdinaLibretto();
			// The sort dialog is set up from the survey's calculation parameters. On OK, its eight
			// ordering choices are passed through unchanged.
			dlg.setData(rilievo_corrente.parCalc);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				rilievo_corrente.rilievo.OrdinaLibretto(dlg.ordpnoti, dlg.ordcoord, dlg.ordstaz, dlg.ordlet, dlg.ordstazGps, dlg.ordpletGps, dlg.sttesta, dlg.pftesta);
				aggiornaRilievoCorrenteTreeView();
			}
		}

		/// <summary>
		/// Loads a second survey into a temporary Rilievo and copies the categories ticked in the
		/// dialog into the current survey's tables. It then updates pointers, sets general setting
		/// 25118 to "NO", frees the temporary survey and refreshes the tree.
		/// </summary>
		private void importaRilievoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			UnioneRilievi dlg = new UnioneRilievi();
			DatoMgd dato = new DatoMgd();

			dlg.setData(rilievo_corrente.fileName);

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				Rilievo filerilievo = null;

				// The extension check ignores case. An XML file is allocated through the factory,
				// gets its path stored as datum 26078 and is then initialised with the
				// instruments. Any other file is read with LeggiFileRilievo.
				if (Path.GetExtension(dlg.RilievoDaImportare).ToLower() == ".xml")
				{
					filerilievo = new Rilievo();
					filerilievo.rilievo = (ITO_Rilievo)rilievoFactory.AllocaFromXml(dlg.RilievoDaImportare);
					dato.stringa = dlg.RilievoDaImportare;
					dato.tipo = 26078;
					filerilievo.rilievo.setDato(dato);
					filerilievo.rilievo.Inizializza(strumenti);
				}
				else
				{
					filerilievo = new Rilievo(rilievoFactory);
					filerilievo.rilievo.LeggiFileRilievo(dlg.RilievoDaImportare, strumenti);
				}
				filerilievo.fileName = dlg.RilievoDaImportare;


				//ripeopola quegli oggetti che sono stati caricati
				if (dlg.StazioniLetture)
				{
					// Each member's content is copied with getCopia before being added. The
					// current survey then holds its own objects, not objects owned by the
					// temporary survey that is freed at the end.
					foreach (IGroupMember membro in filerilievo.rilievo.getStazioni())
					{
						ITO_Stazione stazione = membro.getContenuto() as ITO_Stazione;
						rilievo_corrente.tableStazioni.addNew(stazione.getCopia(), null);
					}
				}

				if (dlg.AllineamentiSquadri)
				{
					foreach (IGroupMember membro in filerilievo.rilievo.getAllineamenti())
					{
						ITO_Allineamento allineamento = membro.getContenuto() as ITO_Allineamento;
						rilievo_corrente.tableAllineamenti.addNew(allineamento.getCopia(), null);
					}
				}

				if (dlg.GPS)
				{
					foreach (IGroupMember membro in filerilievo.rilievo.getStazioniGps())
					{
						ITO_StazioneGps stazioneGps = membro.getContenuto() as ITO_StazioneGps;
						rilievo_corrente.tableStazioniGPS.addNew(stazioneGps.getCopia(), null);
					}
				}

				if (dlg.LivellazioneGeometrica)
				{
					foreach (IGroupMember membro in filerilievo.rilievo.getMisureLivellazione())
					{
						ITO_Livellazione livellazione = membro.getContenuto() as ITO_Livellazione;
						rilievo_corrente.tableLivellazioni.addNew(livellazione.getCopia(), null);
					}
				}

				//Punti
				if (dlg.PuntiNoti)
				{
					foreach (IGroupMember membro in filerilievo.rilievo.getPuntiNoti())
					{
						ITO_Punto_Noto puntonoto = membro.getContenuto() as ITO_Punto_Noto;
						rilievo_corrente.tablePuntiNoti.addNew(puntonoto.getCopia(), null);
					}
				}

				if (dlg.Poligonali)
				{
					foreach (IGroupMember membro in filerilievo.rilievo.getPoligonali())
					{
						ITO_Poligonale poligonale = membro.getContenuto() as ITO_Poligonale;
						rilievo_corrente.tablePoligonali.addNew(poligonale.getCopia(), null);
					}
				}

				if (dlg.Contorni)
				{
					foreach (IGroupMember membro in filerilievo.rilievo.getContorni())
					{
						ITO_Contorno contorno = membro.getContenuto() as ITO_Contorno;
						rilievo_corrente.tableContorni.addNew(contorno.getCopia(), null);
					}
				}

				if (dlg.Linee)
				{
					foreach (IGroupMember membro in filerilievo.rilievo.getLinee())
					{
						ITO_Linea linea = membro.getContenuto() as ITO_Linea;
						rilievo_corrente.tableLinee.addNew(linea.getCopia(), null);
					}
				}

				// When InCoordinate is set, points are copied as points. Otherwise each point is
				// rebuilt as a new known point.
				if (dlg.Coordinate)
				{
					foreach (IGroupMember membro in filerilievo.rilievo.getPunti())
					{
						ITO_Punto punto = membro.getContenuto() as ITO_Punto;
						if (dlg.InCoordinate)
						{
							rilievo_corrente.tablePunti.addNew(punto.getCopia(), null);
						}
						else
						{
							//spostaa in puntinoti
							DatoMgd xDato = new DatoMgd();
							DatoMgd dato1 = new DatoMgd();

							// A known point is allocated. Each coordinate field 2513x is copied
							// into the matching known-point field 2507x, e.g. 25130 to 25070 and
							// 25136 to 25076.
							ITO_Punto_Noto puntoN = (ITO_Punto_Noto)rilievoFactory.AllocaICDObject(CD_CLASS_MGD.CD_CLS_PUNTO_NOTO);

							// Only six fields are carried over: 25130, 25132, 25133, 25134, 25135
							// and 25136. 25131 has no counterpart here.
							punto.getDato(25130, xDato);
							dato1 = xDato;
							dato1.tipo = 25070;
							puntoN.setDato(dato1);

							punto.getDato(25133, xDato);
							dato1 = xDato;
							dato1.tipo = 25073;
							puntoN.setDato(dato1);

							punto.getDato(25134, xDato);
							dato1 = xDato;
							dato1.tipo = 25074;
							puntoN.setDato(dato1);

							punto.getDato(25135, xDato);
							dato1 = xDato;
							dato1.tipo = 25075;
							puntoN.setDato(dato1);

							punto.getDato(25132, xDato);
							dato1 = xDato;
							dato1.tipo = 25072;
							puntoN.setDato(dato1);


							punto.getDato(25136, xDato);
							dato1 = xDato;
							dato1.tipo = 25076;
							puntoN.setDato(dato1);

							// The known point is added without getCopia because it was freshly
							// allocated here and does not belong to the temporary survey.
							rilievo_corrente.tablePuntiNoti.addNew(puntoN, null);
						}
					}

				}

				// Runs once, after every selected category has been added.
				rilievo_corrente.rilievo.AggiornaPTR_All();



				// The same DatoMgd used for the import path is reused. This time it is written to
				// the general settings, not to the survey data.
				dato.tipo = 25118;
				dato.stringa = "NO";
				rilievo_corrente.rilievo.getImpostazioni_Generali().setDato(dato);

				//liberiamo il rilievo temporaneo
				filerilievo.rilievo.liberaPtr();

				// The temporary survey has already been freed above, after all copies were taken,
				// since the loops read from it. The tree is rebuilt to show the merged contents.
				aggiornaRilievoCorrenteTreeView();
			}
		}

		/// <summary>
		/// Deletes the empty GPS stations, then refreshes only the current survey's node and the
		/// grid rows with (true, 999).
		/// </summary>
		private void eliminaStazioniGPSVuote_Click(object sender, EventArgs e)
		{
			rilievo_corrente.rilievo.GPS_EliminaStGpsVuote();
			aggiornaNodoRilievoCorrenteTreeView();
			gridControl.aggiornaRighe(true, 999);
		}

		/// <summary>
		/// Merges GPS stations that share a name, then refreshes the same way as the deletion
		/// handler above.
		/// </summary>
		private void raggruppaStazioniConStessoNome_Click(object sender, EventArgs e)
		{
			rilievo_corrente.rilievo.GPS_UnisciStGpsUguali();
			aggiornaNodoRilievoCorrenteTreeView();
			gridControl.aggiornaRighe(true, 999);
		}


		/// <summary>
		/// Runs only when the GPS station group is not empty; otherwise it shows a translated
		/// message. On OK it converts GPS stations into stations and readings using the
		/// instruments. Unless "keep GPS data" is chosen, it then removes the converted GPS
		/// stations.
		/// </summary>
		private void gPSStazioniELettureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (rilievo_corrente.rilievo.getStazioniGps().isEmpty() == Quatania.IsEmptyRet.False)
			{
				FormGpsToStazLett dlg = new FormGpsToStazLett();
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// With the current-station option, nothing is converted unless the grid's
					// current record is a GPS station group member.
					if (dlg.getSoloStazioneCorrente() == true)
					{
						CDFoundationMix.Group.IGroupMember membroCorrente = gridControl.CurrentRecord as CDFoundationMix.Group.IGroupMember;
						ICDObjectMgd stazioneGps = membroCorrente == null ? null : membroCorrente.getContenuto();
						if (!(stazioneGps is ITO_StazioneGps)) return;
						rilievo_corrente.rilievo.GPS_Gps_StLett((ITO_StazioneGps)stazioneGps, strumenti);
						if (dlg.getNonCancelloDatiGPS() == false)
						{
							// The grid's current record itself is removed from the GPS group,
							// leaving the other GPS stations in place.
							rilievo_corrente.rilievo.getStazioniGps().Remove(((CDFoundationMix.Group.IGroupMember)gridControl.CurrentRecord));
						}
					}
					else
					{
						// Passing null as the station makes the conversion cover the whole GPS
						// group.
						rilievo_corrente.rilievo.GPS_Gps_StLett(null, strumenti);
						if (dlg.getNonCancelloDatiGPS() == false)
						{
							CDFoundationMix.Group.IGroup gruppo = rilievo_corrente.rilievo.getStazioniGps();
							foreach (CDFoundationMix.Group.IGroupMember component in gruppo)
							{
								gruppo.Remove(component);
							}
						}
					}

					// Both branches end with a full tree rebuild, not just a node refresh,
					// followed by the grid rows.
					aggiornaRilievoCorrenteTreeView();
					gridControl.aggiornaRighe(true, 999);
				}
			}
			else { MessageBox.Show(_diz1.TrMsg("Non sono presenti Stazioni GPS!")); }
		}
	}
}
