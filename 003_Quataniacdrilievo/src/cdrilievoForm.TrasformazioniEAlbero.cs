/*
 * Runs the survey commands for coordinate transformations, unloading and export, and builds the
 * tree view that shows what the current survey contains. The transformation handlers all follow
 * one pattern: they read stored parameters by numeric code into a dialog, write the edited values
 * back under the same codes, run a transformation on the survey and refresh the grid. The tree is
 * filled by SetRilievoToTree, which adds nine category nodes in a fixed order and calls one
 * aggiungi* helper per category; each helper caches the fetched group in a table field of
 * rilievo_corrente. The remove and refresh helpers find the survey's root node by climbing from
 * treeViewRilievi.SelectedNode, so they depend on the selection being inside that survey's
 * subtree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using Quatania.GenericForms;
using Quatania.GenericDatoMgd;
using Quatania.CADFactoryMgd;
using Quatania.CDTranslatorMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.SurveyConv;
using CDTOPOGRAFIA_MGD;

namespace Quatania.cdrilievo
{
public partial class cdrilievoForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the rototranslation dialog preloaded with the four values stored under codes
        /// 26166–26169. On OK it stores them back before calling
        /// PNT_Trasformazioni_Rototralsazione, which is given no arguments. Cancel leaves both the
        /// stored values and the points unchanged.
        /// </summary>
        private void rototraslazione_Click(object sender, EventArgs e)
		{
			ParametriRototraslazione param = new ParametriRototraslazione();
			DatoMgd datomgd = new DatoMgd();

			// A single DatoMgd is reused for every read, and each getDato overwrites its reale
			// field, so each value is copied into the dialog before the next read.
			rilievo_corrente.rilievo.getDato(26166, datomgd);
			param.Tx = datomgd.reale;
			rilievo_corrente.rilievo.getDato(26167, datomgd);
			param.Ty = datomgd.reale;
			rilievo_corrente.rilievo.getDato(26168, datomgd);
			param.Tz = datomgd.reale;
			rilievo_corrente.rilievo.getDato(26169, datomgd);
			param.Angolo = datomgd.reale;

			if (param.ShowDialog() == DialogResult.OK)
			{
				// Because the same object is reused for writing, both tipo and reale are
				// reassigned before each setDato; tipo selects which stored value the write
				// replaces.
				datomgd.tipo = 26166;
				datomgd.reale = param.Tx;
				rilievo_corrente.rilievo.setDato(datomgd);
				datomgd.tipo = 26167;
				datomgd.reale = param.Ty;
				rilievo_corrente.rilievo.setDato(datomgd);
				datomgd.tipo = 26168;
				datomgd.reale = param.Tz;
				rilievo_corrente.rilievo.setDato(datomgd);
				datomgd.tipo = 26169;
				datomgd.reale = param.Angolo;
				rilievo_corrente.rilievo.setDato(datomgd);

				rilievo_corrente.rilievo.PNT_Trasformazioni_Rototralsazione();
			
				// Reloads the grid rows so the transformed coordinates appear.
				gridControl.aggiornaRighe(true, 999); 
			}
		}


		/// <summary>
		/// Returns without showing anything when PNT_controlloTrasformazioni(1) yields 0. Otherwise
		/// it edits the projection origin, radius and reference height, stores them, and runs the
		/// projection from the 3D reference onto the tangent sphere.
		/// </summary>
		private void proiezioneDal_Click(object sender, EventArgs e)
		{
			if (rilievo_corrente.rilievo.PNT_controlloTrasformazioni(1) == 0)
				return;

			DatoMgd datomgd = new DatoMgd();
			
			string radice_sys_rif_uscita, radice_sys_rif_utente;

			rilievo_corrente.parCalc.getDato(25509, datomgd);
			// The variable names are swapped relative to proiezioneNel_Click, but the setStrings
			// argument order below is swapped too. In both handlers the "Punti noti" label ends up
			// as the second argument and the "Coordinate in uscita" label as the third.
			radice_sys_rif_uscita = _diz1.TrMsg("Punti noti espressi nel riferimento ") + datomgd.stringa; 
			rilievo_corrente.parCalc.getDato(25510, datomgd);
			radice_sys_rif_utente = _diz1.TrMsg("Coordinate in uscita nel riferimento ") + datomgd.stringa; 

			ParametriProiezioni3D formpar = new ParametriProiezioni3D();

			formpar.setStrings(_diz1.TrMsg("Proiezione dal rif. 3D alla sfera tan."),
							   radice_sys_rif_uscita, radice_sys_rif_utente);
			
			// The three origin coordinates come from the survey's own store, while radius and Qrif
			// come from datiAmbGeo. On OK each value is written back to the store it was read
			// from.
			rilievo_corrente.rilievo.getDato(26170, datomgd);
			formpar.Ascissa = datomgd.reale;
			rilievo_corrente.rilievo.getDato(26171, datomgd);
			formpar.Ordinata = datomgd.reale;
			rilievo_corrente.rilievo.getDato(26172, datomgd);
			formpar.Quota = datomgd.reale;
			rilievo_corrente.datiAmbGeo.getDato(25121, datomgd);
			formpar.Raggio = datomgd.reale;
			rilievo_corrente.datiAmbGeo.getDato(25126, datomgd);
			formpar.Qrif = datomgd.reale;

			if (formpar.ShowDialog() == DialogResult.OK)
			{
				datomgd.tipo = 26170;
				datomgd.reale = formpar.Ascissa;
				rilievo_corrente.rilievo.setDato(datomgd);
				datomgd.tipo = 26171;
				datomgd.reale = formpar.Ordinata;
				rilievo_corrente.rilievo.setDato(datomgd);
				datomgd.tipo = 26172;
				datomgd.reale = formpar.Quota;
				rilievo_corrente.rilievo.setDato(datomgd);
				datomgd.tipo = 25121;
				datomgd.reale = formpar.Raggio;
				rilievo_corrente.datiAmbGeo.setDato(datomgd);
				datomgd.tipo = 25126;
				datomgd.reale = formpar.Qrif;
				rilievo_corrente.datiAmbGeo.setDato(datomgd);
				
				// Runs only after all five parameters have been stored, because the call itself
				// takes no arguments.
				rilievo_corrente.rilievo.PNT_Trasformazioni_ProiezDal();
				
				gridControl.aggiornaRighe(true, 999);
			}
		}

		/// <summary>
		/// Mirrors proiezioneDal_Click. The differences are that the pre-check is given 0, the
		/// dialog title is different, and PNT_Trasformazioni_ProiezNel runs in place of ProiezDal.
		/// </summary>
		private void proiezioneNel_Click(object sender, EventArgs e)
		{
			if (rilievo_corrente.rilievo.PNT_controlloTrasformazioni(0) == 0)
				return;

			DatoMgd datomgd = new DatoMgd();

			string radice_sys_rif_uscita, radice_sys_rif_utente;

			rilievo_corrente.parCalc.getDato(25509, datomgd);
			radice_sys_rif_utente = _diz1.TrMsg("Punti noti espressi nel riferimento ") + datomgd.stringa;
			rilievo_corrente.parCalc.getDato(25510, datomgd);
			radice_sys_rif_uscita = _diz1.TrMsg("Coordinate in uscita nel riferimento ") + datomgd.stringa;
			
			ParametriProiezioni3D formpar = new ParametriProiezioni3D();

			formpar.setStrings(_diz1.TrMsg("Proiezione nel rif. 3D tan. alla sfera"),
							   radice_sys_rif_utente, radice_sys_rif_uscita);
			
			rilievo_corrente.rilievo.getDato(26170, datomgd);
			formpar.Ascissa = datomgd.reale;
			rilievo_corrente.rilievo.getDato(26171, datomgd);
			formpar.Ordinata = datomgd.reale;
			rilievo_corrente.rilievo.getDato(26172, datomgd);
			formpar.Quota = datomgd.reale;
			rilievo_corrente.datiAmbGeo.getDato(25121, datomgd);
			formpar.Raggio = datomgd.reale;
			rilievo_corrente.datiAmbGeo.getDato(25126, datomgd);
			formpar.Qrif = datomgd.reale;

			if (formpar.ShowDialog() == DialogResult.OK)
			{
				datomgd.tipo = 26170;
				datomgd.reale = formpar.Ascissa;
				rilievo_corrente.rilievo.setDato(datomgd);
				datomgd.tipo = 26171;
				datomgd.reale = formpar.Ordinata;
				rilievo_corrente.rilievo.setDato(datomgd);
				datomgd.tipo = 26172;
				datomgd.reale = formpar.Quota;
				rilievo_corrente.rilievo.setDato(datomgd);
				datomgd.tipo = 25121;
				datomgd.reale = formpar.Raggio;
				rilievo_corrente.datiAmbGeo.setDato(datomgd);
				datomgd.tipo = 25126;
				datomgd.reale = formpar.Qrif;
				rilievo_corrente.datiAmbGeo.setDato(datomgd);
				
				rilievo_corrente.rilievo.PNT_Trasformazioni_ProiezNel();
				
				gridControl.aggiornaRighe(true, 999);
			}
		}

		/// <summary>
		/// Unloads the current survey; with no current survey it does nothing. When
		/// salvataggioSuDisegno is false, the survey is first saved through salvaRilievo, and
		/// Cancel aborts. When it is true, a Yes/No question is asked instead, and No aborts.
		/// </summary>
		private void scaricaRilievoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (rilievo_corrente != null)
			{
				DatoMgd datomgd = new DatoMgd();
				
				rilievo_corrente.rilievo.getDato((int)TO_Tipi_DatiWindow.DYN_RILIEVO_NOME, datomgd); 

                if (!salvataggioSuDisegno)
                {
                    if (salvaRilievo(rilievo_corrente, datomgd.stringa) == DialogResult.Cancel)
                        return;
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(_diz1.TrMsg("Scaricare il rilievo \"") + datomgd.stringa + "\"?", _diz1.TrMsg("Attenzione!"), MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.No)
                        return;
                }

				// The survey is dropped from the list and its native pointer released before the
				// field is cleared, so no later step may touch rilievo_corrente. Everything after
				// this point only resets the UI.
				rilievi.Remove(rilievo_corrente);
				rilievo_corrente.rilievo.liberaPtr();
				rilievo_corrente = null;
				toolStripCalcolo.Enabled = false;
				dictionaryTreeData.Visible = false;
				// Removes the root node reached from the current selection, not a node found by
				// name. The right survey disappears only if the selection is still inside it.
				rimuoviRilievoCorrenteTreeView();
				setGridControl(null, 7006, "");	
				poligonaliLettureControl.Visible = false;
				tabControl1.SelectedIndex = tabControl1.TabPages.IndexOf(TabLetture);
			}
		}


		/// <summary>
		/// Root icon: image 0 when the survey reports itself as elaborated, image 10 otherwise.
		/// </summary>
		private void setRilievoElaborato(TreeNode nodeRilievo)
		{
			DatoMgd datomgd = new DatoMgd();

			if (rilievo_corrente.isElaborato())
			{
				nodeRilievo.ImageIndex = 0;
				nodeRilievo.SelectedImageIndex = 0;
			}
			else
			{
				nodeRilievo.ImageIndex = 10;
				nodeRilievo.SelectedImageIndex = 10;
			}
		}


		/// <summary>
		/// Bold marks a category whose group is non-empty, meaning isEmpty() returns 0. Any other
		/// return value gives the normal font. The test is on the group itself, not on how many
		/// child nodes were added.
		/// </summary>
		private void setNodeBold(TreeNode node, IGroup group)
		{
			if (group.isEmpty() == 0)
			{
				node.NodeFont = fontBold;
				node.Text = node.Text;
			}
			else
				node.NodeFont = fontNormal;
		}



		/// <summary>
		/// Exports the current survey to a format chosen from the list that ConversionUtility
		/// returns for the "Transfer" folder under the CD path. The language is set first so the
		/// format list is obtained after it. If that list is null, nothing happens.
		/// </summary>
		private void esportaRilievoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string trData = CADFactory.GetGeneralUtils().GetCDPath() + "Transfer";

            ConversionProvider.SetLanguage(getCDLanguage());

            List<FormatData> formatiUscita = ConversionUtility.GetOutputFormats(trData, Compatibility.Drilievo);
            if (formatiUscita != null)
            {
                FormImportExport form_import_export = new FormImportExport();
                form_import_export.Formatdata  = formatiUscita;
                form_import_export.TransferPath = trData ;
                form_import_export.SuggestExportFileName = rilievo_corrente.fileName;
                form_import_export.InizializzaDialogo(1, salvataggioSuDisegno);

                if (form_import_export.ShowDialog() == DialogResult.OK)
                {
                    
                    string exportFileExtension = form_import_export.getFileExtension();

                    // The .xml and .lll extensions, and after them the PREGEO3N_F format code, are
                    // written directly from the in-memory survey object. The first match wins and
                    // the method returns after its message.
                    if (exportFileExtension == ".xml")
                    {
                        rilievo_corrente.rilievo.ScriviFileRilievoXML(form_import_export.getFullFileName(), 3);
                        MessageBox.Show(_diz1.TrMsg("Esportazione terminata!"));
                        return;
                    }

                    if (exportFileExtension == ".lll")
                    {
                        rilievo_corrente.rilievo.ScriviFileRilievoLLL(form_import_export.getFullFileName(), 3);
                        MessageBox.Show(_diz1.TrMsg("Esportazione terminata!"));
                        return;
                    }

                    if (form_import_export.getFormatCode() == SurveyFormat.FormatCode.PREGEO3N_F)
                    {
                        rilievo_corrente.rilievo.ConvToPregeoInternal(form_import_export.getFullFileName());
                            MessageBox.Show(_diz1.TrMsg("Esportazione terminata!"));
                            return;
                    }
            
                    // Every other format is converted from the text of the file at
                    // rilievo_corrente.fileName as it is read from disk, passed through
                    // ConvertLLL2Ril together with the bare file name.
                    StreamReader file = new StreamReader(rilievo_corrente.fileName);
                    string queue = file.ReadToEnd();
                    file.Close();

                    string filename = Path.GetFileNameWithoutExtension(rilievo_corrente.fileName);
                    string result = ConversionProvider.ConvertLLL2Ril(this, queue, form_import_export.getFormatCode(),
                        filename, trData);

                    // An empty string from the converter counts as failure: no output file is
                    // created and the failure message is shown.
                    if (result != "")
                    {
                        StreamWriter outFile = new StreamWriter(form_import_export.getFullFileName());
                        outFile.Write(result);
                        outFile.Close();

                        MessageBox.Show(_diz1.TrMsg("Esportazione terminata!"));
                    }
                    else
                        MessageBox.Show(_diz1.TrMsg("Esportazione non riuscita!"));
                }
            }
		}

        /// <summary>
        /// Returns the first line of Language.set in the CD path, or "" when the file does not
        /// exist. An existing but empty file yields null, because ReadLine returns null at end of
        /// stream.
        /// </summary>
        private string getCDLanguage()
        {
            string langfilename = CADFactory.GetGeneralUtils().GetCDPath() + "Language.set";
            string lang = "";
            if (File.Exists(langfilename))
            {
                StreamReader file = new StreamReader(langfilename);
                if (file != null)
                {
                    lang = file.ReadLine();
                    file.Close();
                }
            }
            return lang;
        }


		/// <summary>
		/// Refreshes rilievo_corrente.tableStazioni from the survey and adds one child per station,
		/// labelled with its NOME and using image 1 like its category. Members whose content is not
		/// an ITO_Stazione are skipped without a node.
		/// </summary>
		private void aggiungiStazioni(TreeNode node_rilievo_stazioni)
		{
			DatoMgd datomgd = new DatoMgd();

			rilievo_corrente.tableStazioni = rilievo_corrente.rilievo.getStazioni();

			foreach (IGroupMember member in rilievo_corrente.tableStazioni)
			{
				ITO_Stazione stazione = member.getContenuto() as ITO_Stazione;
				if (stazione != null)
				{
					stazione.getDato(STAZIONI.NOME, datomgd); 
					TreeNode nodeStazione = new TreeNode(datomgd.stringa, 1, 1);
                    nodeStazione.ContextMenuStrip = contextMenuRilievi2Level;
                    node_rilievo_stazioni.Nodes.Add(nodeStazione);
				}
			}
			setNodeBold(node_rilievo_stazioni, rilievo_corrente.tableStazioni);
		}

		/// <summary>
		/// Each alignment child is labelled with the strings stored under codes 25050 and 25051,
		/// joined by " - "; for example, values "A" and "B" give "A - B". The image is 3.
		/// </summary>
		private void aggiungiAllineamenti(TreeNode node_rilievo_allineamenti)
		{
			DatoMgd datomgd = new DatoMgd();
			DatoMgd datomgd2 = new DatoMgd();

			rilievo_corrente.tableAllineamenti = rilievo_corrente.rilievo.getAllineamenti();

			foreach (IGroupMember member in rilievo_corrente.tableAllineamenti)
			{
				ITO_Allineamento allin = member.getContenuto() as ITO_Allineamento;

				if (allin != null)
				{
					allin.getDato(25050, datomgd); 
					allin.getDato(25051, datomgd2);
                    TreeNode nodeAlline = new TreeNode(datomgd.stringa + " - " + datomgd2.stringa, 3, 3);
                    nodeAlline.ContextMenuStrip = contextMenuRilievi2Level;
					node_rilievo_allineamenti.Nodes.Add(nodeAlline);
				}
			}
			setNodeBold(node_rilievo_allineamenti, rilievo_corrente.tableAllineamenti);
		}

		/// <summary>
		/// Same pattern as aggiungiStazioni, for GPS stations: the cached field is
		/// tableStazioniGPS, the label is NOME and the image is 4.
		/// </summary>
		private void aggiungiStazioniGPS(TreeNode node_rilievo_stazioniGPS)
		{
			DatoMgd datomgd = new DatoMgd();

			rilievo_corrente.tableStazioniGPS = rilievo_corrente.rilievo.getStazioniGps();

			foreach (IGroupMember member in rilievo_corrente.tableStazioniGPS)
			{
				ITO_StazioneGps stazione = member.getContenuto() as ITO_StazioneGps;
				if (stazione != null)
				{
					stazione.getDato(STAZIONIGPS.NOME, datomgd);
					TreeNode nodeStazione = new TreeNode(datomgd.stringa, 4, 4);
                    nodeStazione.ContextMenuStrip = contextMenuRilievi2Level;
					node_rilievo_stazioniGPS.Nodes.Add(nodeStazione);
				}
			}

			setNodeBold(node_rilievo_stazioniGPS, rilievo_corrente.tableStazioniGPS);
		}

		/// <summary>
		/// Same pattern for lines: the label is the string under code 25840 and the image is 7.
		/// </summary>
		private void aggiungiLinee(TreeNode node_rilievo_linee)
		{
			DatoMgd datomgd = new DatoMgd();

			rilievo_corrente.tableLinee = rilievo_corrente.rilievo.getLinee();

			foreach (IGroupMember member in rilievo_corrente.tableLinee)
			{
				ITO_Linea linea = member.getContenuto() as ITO_Linea;
				if (linea != null)
				{
					linea.getDato(25840, datomgd); 
					TreeNode nodeLinea = new TreeNode(datomgd.stringa, 7, 7);
                    nodeLinea.ContextMenuStrip = contextMenuRilievi2Level;
                    node_rilievo_linee.Nodes.Add(nodeLinea);
				}
			}

			setNodeBold(node_rilievo_linee, rilievo_corrente.tableLinee);
		}

		/// <summary>
		/// Same pattern for traverses: the label is the string under code 25090 and the image is 8.
		/// </summary>
		private void aggiungiPoligonali(TreeNode node_rilievo_poligonali)
		{
			DatoMgd datomgd = new DatoMgd();

			rilievo_corrente.tablePoligonali = rilievo_corrente.rilievo.getPoligonali();

			foreach (IGroupMember member in rilievo_corrente.tablePoligonali)
			{
				ITO_Poligonale poligonale = member.getContenuto() as ITO_Poligonale;
				if (poligonale != null)
				{
					poligonale.getDato(25090, datomgd); 
					TreeNode nodePoligonale = new TreeNode(datomgd.stringa, 8, 8);
                    nodePoligonale.ContextMenuStrip = contextMenuRilievi2Level;
					node_rilievo_poligonali.Nodes.Add(nodePoligonale);
				}
			}

			setNodeBold(node_rilievo_poligonali, rilievo_corrente.tablePoligonali);
		}

		/// <summary>
		/// Same pattern for contours: the label is the string under code 25941 and the image is 9.
		/// </summary>
		private void aggiungiContorni(TreeNode node_rilievo_contorni)
		{
			DatoMgd datomgd = new DatoMgd();

			rilievo_corrente.tableContorni = rilievo_corrente.rilievo.getContorni();

			foreach (IGroupMember member in rilievo_corrente.tableContorni)
			{
				ITO_Contorno contorno = member.getContenuto() as ITO_Contorno;
				if (contorno != null)
				{
					contorno.getDato(25941, datomgd); 
					TreeNode nodeContorno = new TreeNode(datomgd.stringa, 9, 9);
                    nodeContorno.ContextMenuStrip = contextMenuRilievi2Level;
					node_rilievo_contorni.Nodes.Add(nodeContorno);
				}
			}
			setNodeBold(node_rilievo_contorni, rilievo_corrente.tableContorni);
		}

		/// <summary>
		/// Fills an empty survey node with the nine categories, using images 1–9 in order. The
		/// counter i is the index of the category just added, so the node must have no children on
		/// entry; both callers meet this by passing a new node or clearing it first. Known points,
		/// coordinates and levelling get no children, only bold state from their cached group.
		/// </summary>
		private void SetRilievoToTree(TreeNode node_rilievo_corrente)
		{
			DatoMgd datomgd = new DatoMgd();
			DatoMgd datomgd2 = new DatoMgd();
			int i = 0;

			rilievo_corrente.rilievo.getDato((int)TO_Tipi_DatiWindow.DYN_RILIEVO_NOME, datomgd);
			node_rilievo_corrente.Text = datomgd.stringa;

			node_rilievo_corrente.Nodes.Add(new TreeNode(ElementiRilievo.stazioni, 1, 1));
			aggiungiStazioni(node_rilievo_corrente.Nodes[i]);
			i++;

			node_rilievo_corrente.Nodes.Add(new TreeNode(ElementiRilievo.puntiNoti, 2, 2)); 
			rilievo_corrente.tablePuntiNoti = rilievo_corrente.rilievo.getPuntiNoti();
			setNodeBold(node_rilievo_corrente.Nodes[i], rilievo_corrente.tablePuntiNoti);
			i++;

			node_rilievo_corrente.Nodes.Add(new TreeNode(ElementiRilievo.allineamenti, 3, 3));
			aggiungiAllineamenti(node_rilievo_corrente.Nodes[i]);
			i++;
			
			node_rilievo_corrente.Nodes.Add(new TreeNode(ElementiRilievo.stazioniGPS, 4, 4));
			aggiungiStazioniGPS(node_rilievo_corrente.Nodes[i]);
			i++;
			
			node_rilievo_corrente.Nodes.Add(new TreeNode(ElementiRilievo.coordinate, 5, 5));
			rilievo_corrente.tablePunti = rilievo_corrente.rilievo.getPunti();
			setNodeBold(node_rilievo_corrente.Nodes[i], rilievo_corrente.tablePunti);
			i++;

			node_rilievo_corrente.Nodes.Add(new TreeNode(ElementiRilievo.livellazione, 6, 6));
			rilievo_corrente.tableLivellazioni = rilievo_corrente.rilievo.getMisureLivellazione();
			setNodeBold(node_rilievo_corrente.Nodes[i], rilievo_corrente.tableLivellazioni);
			i++;
			
			node_rilievo_corrente.Nodes.Add(new TreeNode(ElementiRilievo.linee, 7, 7));
			aggiungiLinee(node_rilievo_corrente.Nodes[i]);
			i++;

			node_rilievo_corrente.Nodes.Add(new TreeNode(ElementiRilievo.poligonali, 8, 8));
			aggiungiPoligonali(node_rilievo_corrente.Nodes[i]);
			i++;
			
			node_rilievo_corrente.Nodes.Add(new TreeNode(ElementiRilievo.contorni, 9, 9));
			aggiungiContorni(node_rilievo_corrente.Nodes[i]);
			i++;

			// After the categories are built, the survey node is selected, its icon is set from
			// the elaborated state, the calculation buttons are reset with -1, and the node is
			// expanded.
			treeViewRilievi.SelectedNode = node_rilievo_corrente;
			setRilievoElaborato(node_rilievo_corrente);

			setToolStripButtonCalcolo(-1);
				
			node_rilievo_corrente.Expand();
		}

		/// <summary>
		/// Makes the last entry of rilievi the current survey, so the list must be non-empty. It
		/// enables the calculation toolbar and adds a bold root node, labelled with the survey name
		/// and given the first-level context menu, before building its categories.
		/// </summary>
		void AddLastRilievoToTree()
		{
			DatoMgd datomgd = new DatoMgd();

			rilievo_corrente = rilievi[rilievi.Count - 1];

			toolStripCalcolo.Enabled = true;

			rilievo_corrente.rilievo.getDato((int)TO_Tipi_DatiWindow.DYN_RILIEVO_NOME, datomgd);
			TreeNode nodeRilievo = treeViewRilievi.Nodes.Add(datomgd.stringa);
			nodeRilievo.NodeFont = fontBold;
			nodeRilievo.Text = datomgd.stringa;
			nodeRilievo.ContextMenuStrip = contextMenuRilievi;

			SetRilievoToTree(nodeRilievo);
		}

		/// <summary>
		/// Selects the root node whose text equals the current survey's name. With several matches
		/// the last one wins; with none, the selection is left as it was. Either way the
		/// calculation buttons are reset afterwards.
		/// </summary>
		private void setRilievoCorrenteTreeView()
		{
			DatoMgd datomgd2 = new DatoMgd();

			rilievo_corrente.rilievo.getDato((int)TO_Tipi_DatiWindow.DYN_RILIEVO_NOME, datomgd2);
			foreach (TreeNode t in treeViewRilievi.Nodes)
			{
				if (t.Text == datomgd2.stringa)
					treeViewRilievi.SelectedNode = t;
			}
			setToolStripButtonCalcolo(-1);
		}

		/// <summary>
		/// Requires a selected node: the loop climbs to level 0, and Remove is then called on
		/// whatever node it reaches.
		/// </summary>
		private void rimuoviRilievoCorrenteTreeView()
		{
			TreeNode tmp = treeViewRilievi.SelectedNode;
			while (tmp != null && tmp.Level != 0)
			{
				tmp = tmp.Parent;			
			}
			tmp.Remove();
			setToolStripButtonCalcolo(-1);
		}


		/// <summary>
		/// Rebuilds the whole subtree of the survey that contains the selection.
		/// </summary>
		private void aggiornaRilievoCorrenteTreeView()
		{
			TreeNode tmp = treeViewRilievi.SelectedNode;
			while (tmp != null && tmp.Level != 0)
			{
				tmp = tmp.Parent;			
			}
			// The children are cleared before rebuilding because SetRilievoToTree indexes
			// categories from 0.
			tmp.Nodes.Clear();

			SetRilievoToTree(tmp);
		}

		/// <summary>
		/// Refreshes the root's elaborated icon and then the children of the selected node.
		/// Children are rebuilt only when the node's text matches one of the six categories that
		/// have per-item children. For any other selected node, including known points or the root
		/// itself, the children are cleared and not refilled.
		/// </summary>
		private void aggiornaNodoRilievoCorrenteTreeView()
		{
			DatoMgd datomgd = new DatoMgd();
			DatoMgd datomgd2 = new DatoMgd();

			TreeNode selected_node = treeViewRilievi.SelectedNode;

			TreeNode nodeTmp1 = selected_node;

			while (nodeTmp1 != null && nodeTmp1.Level != 0)
			{
				nodeTmp1 = nodeTmp1.Parent;			
			}

			setRilievoElaborato(nodeTmp1);

			selected_node.Nodes.Clear();

			if (selected_node.Text == ElementiRilievo.stazioni)
				aggiungiStazioni(selected_node);
			else if (selected_node.Text == ElementiRilievo.allineamenti)
				aggiungiAllineamenti(selected_node);
			else if (selected_node.Text == ElementiRilievo.stazioniGPS)
				aggiungiStazioniGPS(selected_node);
			else if (selected_node.Text == ElementiRilievo.linee)
				aggiungiLinee(selected_node);
			else if (selected_node.Text == ElementiRilievo.poligonali)
				aggiungiPoligonali(selected_node);
			else if (selected_node.Text == ElementiRilievo.contorni)
				aggiungiContorni(selected_node);
		}

		/// <summary>
		/// Binds the dictionary controls to the survey's data stores; parCalc is shown by two
		/// controls under different codes. Each call adds another DatoChanged subscription on
		/// datiPregeo, and none is removed here.
		/// </summary>
		private void setParametriRilievo(Rilievo rilievo)
		{
			dictionaryDatiAmbientali.setDictionaryData(rilievo.datiAmbGeo, 7006);
			dictionaryDisegno.setDictionaryData(rilievo.datiDisegno, 7006);
			dictionaryDatiGenPregeo.setDictionaryData(rilievo.datiPregeo, 7006);

			dictionaryCalcoloOpzioniCalcolo.setDictionaryData(rilievo.parCalc, 26178);
			dictionaryCalcoloControlloErrori.setDictionaryData(rilievo.parCalc, 26179);

			rilievo.datiPregeo.DatoChanged += new DatoEventHandler(datiPregeo_DatoChanged);
		}

		/// <summary>
		/// Acts only while tab index 2 is selected. It regenerates the temporary Pregeo output for
		/// rilievo_corrente, not for the sender, and reloads the text box from Surveys\tempDAT.txt.
		/// If that file is absent, the box keeps its previous text.
		/// </summary>
		void datiPregeo_DatoChanged(object sender, DatoEventArgs e)
		{
			if (tabControl1.SelectedIndex == 2)
			{
				rilievo_corrente.rilievo.ConvToPregeoInternal("");
				if (File.Exists(CADFactory.GetGeneralUtils().GetCDPath() + "Surveys\\tempDAT.txt"))
				{
					richTextBoxLibrettoDat.Text = "";
					richTextBoxLibrettoDat.Text = File.ReadAllText(CADFactory.GetGeneralUtils().GetCDPath() + "Surveys\\tempDAT.txt");
				}
			}
		}
	}
}
