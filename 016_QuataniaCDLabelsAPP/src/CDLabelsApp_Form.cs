/*
 * Lets the user view, edit, import, export and redraw the labels attached to the active drawing's
 * title-block object, and apply those edits to the drawing. The constructor loads the existing
 * labels into a grouped table that the grid edits in place. Rows the user deletes are copied into
 * a second group, and new rows are bound to the title block and registered with the style
 * observable. OK validates every label, erases the deleted copies, and then erases and redraws all
 * labels. Closing releases both groups and, if styles changed without a redraw, redraws the labels
 * already in the drawing.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Text;
using System.Xml.Serialization;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDLabels;
using Quatania.GenericDatoMgd;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDGeometryMix;
using Quatania.CADInterfaceMgd;
using Quatania.CDTranslatorMgd;
using Quatania.GenericForms;

namespace Quatania.CDLabelsAPP
{
	public class CDLabelsApp_Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Grid control built in the constructor, docked into panel2 and bound to gruppoEtichette,
		/// so edits in the grid act directly on that group.
		/// </summary>
		private Quatania.GenericForms.CDGridControl listaEtichette;
		/// <summary>
		/// Working set of labels shown in the grid, filled in the constructor from
		/// CDLabelsUtils.getEtichette and released in FormClosing.
		/// </summary>
		private IGroup gruppoEtichette = null;
		/// <summary>
		/// Holds copies of rows removed from the grid; buttonOK_Click erases them from the drawing
		/// through cancellaEtichetteEliminate.
		/// </summary>
		private IGroup gruppoEtichetteInCancellazione = null;
		/// <summary>
		/// Maps a polyline description to its polyline; filled by getPolilineeAssegnabili and read
		/// by the import to bind a label to a polyline by name.
		/// </summary>
		private System.Collections.IDictionary dizionarioPolilinee = new System.Collections.Generic.Dictionary<string, Quatania.CDGeometryMix.IPolilinea>();

		private IList<ICDEtichetta> etichetteNonDisegnate;
		/// <summary>
		/// Title-block object of the active drawing entity; its start and end progressives and
		/// origin are read once in the constructor.
		/// </summary>
		private IGestioneOggettoMgd cartiglio;
		private Point3DMgd origineCartiglio = null;
		private double progressivaInizialeCartiglio = -1.0;
		private double progressivaFinaleCartiglio = -1.0;
		private ICDEtichetta etichettaCorrente;
		private IEntityIDMgd idTracciato;
		private string cdpath;
        private string prodotto;
		private int ambienteAttivo;
		private int tipoEtichette;
		private IDizionarioMgd diz;
		private CDLabelsFactory factory;
		private ICDLabels_Observable stili;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button buttonCarica;
		private System.Windows.Forms.Button buttonSalva;
		private System.Windows.Forms.Button buttonCanc;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button buttonSTILI;
		/// <summary>
		/// Set only when the style editor returns OK; FormClosing redraws existing labels if this
		/// is true and ridisegnato is false.
		/// </summary>
		private bool stiliModificati = false;
		/// <summary>
		/// Set by ridisegnaTutto, so FormClosing does not redraw a second time after OK.
		/// </summary>
		private bool ridisegnato = false;
		/// <summary>
		/// Re-entry guard for textBox_TextChanged, which also handles ClientSizeChanged; changing
		/// ScrollBars resizes the client area and would raise that event again.
		/// </summary>
		private bool busy = false;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button buttonEsporta;
		private System.Windows.Forms.Button buttonImporta;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Button button_Passa_A_Disegno;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.TextBox textBox_Report;
		private CDLabelsDialogSettings appSettings;

		/// <summary>
		/// The step order matters: the label group is built and filled before InitializeComponent,
		/// the grid is bound after it, and RecordAdded is subscribed only after the initial fill,
		/// so labels loaded from the drawing skip gruppoEtichette_RecordAdded.
		/// </summary>
		public CDLabelsApp_Form(ref ICDLabels_Observable stili, ref CDLabelsFactory factory, string prodotto, int ambienteAttivo, String cdPath, ref IEntityIDMgd idTracciato)
		{
			this.diz = IDizionarioFactoryMgd.getFactory().getDizionario("CDLabelsAPP.dll");
			this.idTracciato = idTracciato;
			this.prodotto = prodotto;
			this.cdpath = cdPath;
			IEntityIDMgd oggettoAttivo = Quatania.CADFactoryMgd.CADFactory.GetGeneralUtils().GetOggettoAttivo();
			this.cartiglio = CDEngineeringFactory.allocaICDObject(oggettoAttivo, CDFoundationMix.ICDObjectMgd.CdInterfaceTypes.CDIT_CARTIGLIO)
												as IGestioneOggettoMgd;
			this.ambienteAttivo = ambienteAttivo;
			// The label type depends on the active environment and is used both for this group and
			// for labels created by the import.
			this.tipoEtichette = CDLabelsUtils.getTipoIstanziabileEtichette(ambienteAttivo);
			this.factory = factory;
			this.gruppoEtichette = this.factory.AllocaICDObject(CdInterfaceTypesCDLABELS.CDIT_GRUPPO_ETICHETTE) as IGroup;
			this.gruppoEtichette.setTipo(this.tipoEtichette);
			this.gruppoEtichette.CDObjectFactory = this.factory;
			// Keeps the group sorted ascending on the field keyed 10, so rows appear in that order
			// whatever order they are added in.
			this.gruppoEtichette.setOrdinato(10, ORDINAMENTO.CRESCENTE);
			int esito;
			IList<ICDEtichetta> etichette = CDLabelsUtils.getEtichette(cartiglio, ambienteAttivo, idTracciato, out esito);
			// esito 0 means the track failed to load; the group and shared resources are released
			// and the constructor returns before any control is created.
			if (esito == 0)
			{
				System.Windows.Forms.MessageBox.Show(diz.TrMsg("Impossibile proseguire.") + diz.TrMsg("Errore nel caricamento del tracciato."), prodotto, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				this.gruppoEtichette.liberaPtr();
				CDLabelsUtils.liberaRisorse();
				return;
			}

			foreach (ICDEtichetta etichetta in etichette)
			{
				IDatiRecord r = null;
				// A null record lets the group create its own record for each label.
				this.gruppoEtichette.addNew(etichetta, r);
			}

			this.gruppoEtichetteInCancellazione = this.factory.AllocaICDObject(CdInterfaceTypesCDLABELS.CDIT_GRUPPO_ETICHETTE) as IGroup;
			this.gruppoEtichetteInCancellazione.CDObjectFactory = this.factory;

			etichetteNonDisegnate = new List<ICDEtichetta>();

			//
			// Necessario per la finestra di progettazione
			//
			InitializeComponent();

			// Default size, replaced on the next step when a settings file with a saved size can
			// be read.
			this.Size = new Size(850, 540);

			this.appSettings = new CDLabelsDialogSettings("CDLabels_MainDialog");
			if (readSettings())
			{
				this.Size = appSettings.DialogSize;
			}

			this.splitContainer1.Panel2MinSize = 55;

			//
			// Aggiornamento componenti
			//
			translateLabels();
			//
			listaEtichette = new Quatania.GenericForms.CDGridControl();
			listaEtichette.DataGridView1.ScrollBars = ScrollBars.Both;
			listaEtichette.DataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			listaEtichette.Dock = System.Windows.Forms.DockStyle.Fill;

			this.progressivaInizialeCartiglio = cartiglio.getProgressivaIniziale();
			this.progressivaFinaleCartiglio = cartiglio.getProgressivaFinale();
			this.origineCartiglio = cartiglio.getOrigine();

			// Fills dizionarioPolilinee now, so the import can resolve polyline names later.
			getPolilineeAssegnabili();

			this.stili = stili;

			listaEtichette.CDGridControlCurrentRowChanged += new DatiTableEventHandler(listaEtichette_CDGridControlCurrentRowChanged);
			listaEtichette.setDatiTable(gruppoEtichette);
			listaEtichette.aggiorna();

			panel2.Controls.Add(listaEtichette);

			gruppoEtichette.RecordAdded += new DatiTableEventHandler(this.gruppoEtichette_RecordAdded);

			DatoMgd dato = new DatoMgd();
			this.stili.getDato(800, dato);

			listaEtichette.CDButtonClick +=new DatiTableEventHandler(listaEtichette_CDButtonClick);
	
			listaEtichette.CDGridControlUserDeletingRow += new DatiTableEventHandler(listaEtichette_CDGridControlUserDeletingRow);
			listaEtichette.CDGridControlRowDeleted += new EventHandler(listaEtichette_CDGridControlRowDeleted);
			listaEtichette.CDGridControlInitChange += new DatiTableEventHandler(listaEtichette_CDGridControlInitChange);
			listaEtichette.CDGridControlEndChange += new DatiTableEventHandler(listaEtichette_CDGridControlEndChange);
		
		}

		/// <summary>
		/// Ends the paste state started in listaEtichette_CDGridControlInitChange by passing
		/// COLLALAST_VALUE.
		/// </summary>
		private void listaEtichette_CDGridControlEndChange(object sender, Quatania.GenericForms.DatiTableEventArgs e)
		{
			CDLabelsUtils.setIncollaInCorsoInEtichette(ICDLabels.COLLALAST_VALUE);
		}

		/// <summary>
		/// Only a plain cell edit passes COLLALAST_KEY to the labels; adding, deleting, varying or
		/// clearing cells does not. A clear-contents request only gets a message, because that
		/// action is not available for the project or track field and for the style field.
		/// </summary>
		private void listaEtichette_CDGridControlInitChange(object sender, Quatania.GenericForms.DatiTableEventArgs e)
		{  
			           
			if (!listaEtichette.NewRowAdding && !listaEtichette.DeletingRow && !listaEtichette.Varying && !listaEtichette.DeletingContent)
			{
				CDLabelsUtils.setIncollaInCorsoInEtichette(ICDLabels.COLLALAST_KEY);
			}
			else if( listaEtichette.DeletingContent)
			{
				StringBuilder sb = new StringBuilder();
				// The first message line depends on the environment; in any other environment only
				// the style line is shown.
				if (ambienteAttivo == ICDLabels.ALBERO_PROGETTO)
				{
					sb.Append(diz.TrMsg(@"""Elimina contenuti"" non disponibile per il campo ""Profilo di progetto"""));
				}
				else if (ambienteAttivo == ICDLabels.GERARCHIA_TRACCIATI)
				{
					sb.Append(diz.TrMsg(@"""Elimina contenuti"" non disponibile per il campo ""Tracciato"""));
				}
				sb.Append("\r\n");
				sb.Append(diz.TrMsg(@"""Elimina contenuti"" non disponibile per il campo ""Stile"""));
				MessageBox.Show(sb.ToString(), prodotto, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);        
			}
		}

		private void listaEtichette_CDGridControlRowDeleted(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Handles the button cell of a row according to the type of the data item it shows; other
		/// types are ignored.
		/// </summary>
		private void listaEtichette_CDButtonClick(object sender, Quatania.GenericForms.DatiTableEventArgs e)
		{
			int tipoRappresentato = e.Dato.tipo;
			IGroupMember gm = e.Record as IGroupMember;
			ICDEtichetta etichettaCorrente = null;
			switch (tipoRappresentato)
			{
				// For cell types 10 and 11 the form is hidden and the CAD main window is enabled,
				// so the user can pick a point. The label turns the point into a progressive, and
				// the cell is updated only when progrDaPunto returns nonzero.
				case 10:
				case 11:
				{
					if (gm != null)
					{
						etichettaCorrente = gm.getContenuto() as ICDEtichetta;
						CDLabels.CommonUtils._EnableMainWindow(true);
						CDLabels.CommonUtils._SetActiveMainWindow();
						this.Visible = false;
						Quatania.GenericDatoMgd.Point3DMgd pt = null;
						if (Quatania.CADFactoryMgd.CADFactory.GetGeneralUtils().GetPoint(null, diz.TrMsg("Seleziona"), out pt) > 0)
						{
							double progressiva = 0.0;
							if (etichettaCorrente.progrDaPunto(pt, out progressiva) != 0)
							{
								e.Dato.reale = progressiva;
							}
						}
						// Restores the modal state whether or not a point was picked.
						this.Visible = true;
						CDLabels.CommonUtils._EnableMainWindow(false);
					}
					break;
				}
				case 22:
				{
					if (gm != null)
					{
						etichettaCorrente = gm.getContenuto() as ICDEtichetta;
						gestisciSelezioneProfilo(tipoRappresentato, etichettaCorrente, ref e);
					}
				   break;
				}
			}
		}

		/// <summary>
		/// Hides the form and asks the user to select a project object of the type the label
		/// reports, repeating until setProgetto accepts one or the selector returns null. Each
		/// rejected pick adds the invalid-entity text to the prompt, and the cell's string is
		/// updated only after a successful assignment.
		/// </summary>
		private void gestisciSelezioneProfilo(int tipoRappresentato, ICDEtichetta etichettaCorrente, ref DatiTableEventArgs datiTableEventArgs)
		{
			CDLabels.CommonUtils._EnableMainWindow(true);
			CDLabels.CommonUtils._SetActiveMainWindow();
			this.Visible = false;
			Point3DMgd ptSceltoMgd = new Point3DMgd();
			ICDObjectMgd selectedICD = null;
			DatoMgd dato = new DatoMgd();
			// leggo il tipo di oggetto di progetto associabile
			etichettaCorrente.getDato(ICDEtichetta.ELABORA_TIPO_CLASSE_PROGETTO, dato);
			string nomeTipoICD = dato.stringa;

			String strAskProj = diz.TrMsg("Seleziona") +" "+ nomeTipoICD +"\n";
			String strErrore = diz.TrMsg("Entita' selezionata non valida.")
							+ "\n";
			StringBuilder sbAskProj = new StringBuilder(strAskProj);

			IEntityIDMgd selectedID = null;
			bool progettoAssegnato = false;
			// The loop ends when the user cancels the selection, because the selector then returns
			// null.
			while ((selectedID = CDSelector.SelICDObject(0, sbAskProj.ToString(), ptSceltoMgd, out selectedICD, cartiglio)) != null)
			{
				int errore = etichettaCorrente.setProgetto(selectedID);
				// Here a nonzero return means the project was accepted; zero means the pick was
				// rejected.
				if (errore != 0)
				{
					progettoAssegnato = true;
					break;
				}
				else
				{
					// Rebuilt from the base prompt each time, so the error text appears once and
					// does not pile up.
					sbAskProj = new StringBuilder(strErrore + strAskProj);
				}
			}
			if (progettoAssegnato)
			{
				DatoMgd datoSetProfilo = new DatoMgd();
				etichettaCorrente.getDato(ICDEtichetta.PERCORSO_CAMPO_PROGETTO, datoSetProfilo);
				datiTableEventArgs.Dato.stringa = datoSetProfilo.stringa;
			}
			this.Visible = true;
			CDLabels.CommonUtils._EnableMainWindow(false);
		}

		/// <summary>
		/// Tracks the label of the current grid row in the etichettaCorrente field; rows without an
		/// IGroupMember leave it unchanged.
		/// </summary>
		private void listaEtichette_CDGridControlCurrentRowChanged(object sender, Quatania.GenericForms.DatiTableEventArgs e)
		{
			IGroupMember gm = e.Record as IGroupMember;
			if (gm != null)
			{
				etichettaCorrente = gm.getContenuto() as ICDEtichetta;
			}
		}

		/// <summary>
		/// Runs for each row added after construction: it binds the new label to the title block,
		/// binds track labels to the constructor's track, and registers the label with the styles
		/// so later style changes reach it.
		/// </summary>
		private void gruppoEtichette_RecordAdded(object sender, Quatania.GenericForms.DatiTableEventArgs e)
		{
			ICDEtichetta etichetta = (e.Record as IGroupMember).getContenuto() as ICDEtichetta;
			DatoMgd dato = new DatoMgd();
			dato.tipo = ICDEtichetta.ID_PROGETTO;
			dato.cdObj = cartiglio;
			etichetta.setDato(dato);
			this.etichettaCorrente = etichetta;
			if (tipoEtichette == CdInterfaceTypesCDLABELS.CDIT_ETICHETTA_TRACCIATO)
			{
				etichetta.setProgetto(idTracciato);
			}
			stili.registerObserver(etichetta);
		}

		/// <summary>
		/// Before a row is removed, the label stops observing the styles, and a copy goes into the
		/// deletion group. The original is gone once the row is deleted, but the copy still lets OK
		/// erase it from the drawing.
		/// </summary>
		private void listaEtichette_CDGridControlUserDeletingRow(Object sender, Quatania.GenericForms.DatiTableEventArgs e)
		{   
			IGroupMember gm = e.Record as IGroupMember;
			if (gm != null)
			{
				ICDEtichetta etichetta = gm.getContenuto() as ICDEtichetta;
				stili.unRegisterObserver(etichetta);
				IDatiRecord r = null;
				ICDObjectMgd copiaCDObj = etichetta.getCopia();
				this.gruppoEtichetteInCancellazione.addNew(copiaCDObj, r);
			}
		}
		
		/// <summary>
		/// Sets up tooltips, the title and the closing handler, then checks the style group and
		/// warns if problems were found.
		/// </summary>
		private void CDLabelsApp_Form_Load(object sender, EventArgs e)
		{
			this.textBox_Report.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBox_Report.ClientSizeChanged += new System.EventHandler(this.textBox_TextChanged);
			
			this.toolTip1.SetToolTip(this.button_Passa_A_Disegno, this.diz.TrMsg("Passa a disegno"));
			this.toolTip1.SetToolTip(this.buttonSTILI, this.diz.TrMsg("Crea/modifica stili"));

			this.FormClosing += new FormClosingEventHandler(CDLabelsApp_Form_FormClosing);

			// Copying without header text makes the grid's clipboard text plain tab-separated
			// rows, which buttonEsporta_Click writes to file.
			this.listaEtichette.DataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;

			if (this.ambienteAttivo == ICDLabels.GERARCHIA_TRACCIATI)
			{
				this.Text = diz.TrMsg("Etichette su Tracciato");
			}
			else if (this.ambienteAttivo == ICDLabels.ALBERO_PROGETTO)
			{
				this.Text = diz.TrMsg("Etichette su Profilo");
			}

			DatoMgd dato = new DatoMgd();
			this.stili.getDato(800, dato);
			IGroup grp = (IGroup)dato.cdObj;

			this.textBox_Report.Clear();
			this.textBox_Report.BackColor = System.Drawing.SystemColors.Control;
			// Lets the cleared report box repaint before the style check, which may take time and
			// write into it.
			Application.DoEvents();
			bool? problemsFound = GestioneStili_Form.verificaStili(grp, textBox_Report, false, false, diz);

			// verificaStili returns true when there are no problems. Null means work can go on but
			// the styles should be saved in the editor; false means the editor should be opened
			// first.
			if (problemsFound != true)
			{
				StringBuilder sb = new StringBuilder(diz.TrMsg("Sono stati riscontrati alcuni problemi nei file di stile."));
				sb.Append("\r\n");
				if (problemsFound == null)
				{
					sb.Append(diz.TrMsg("E' possibile proseguire, ma si consiglia di aprire l'editor degli stili e salvare le modifiche."));
				}
				else
				{
					sb.Append(diz.TrMsg("Prima di proseguire, si consiglia di aprire l'editor degli stili."));
				}
				MessageBox.Show(sb.ToString(), prodotto, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			this.HelpRequested += new HelpEventHandler(this.CDLabelsApp_Form_HelpRequested);
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			// cdpath is joined with no separator, so it has to end with one.
			string filePath = cdpath + @"Help\CDHelp.chm";
			System.Windows.Forms.Help.ShowHelp(this, filePath, this.diz.TrMsg("Comando_Etichette_su_tracciato_cdlabel_.htm"));
		}

		private void CDLabelsApp_Form_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			string filePath = cdpath + @"Help\CDHelp.chm";
			System.Windows.Forms.Help.ShowHelp(this, filePath, this.diz.TrMsg("Comando_Etichette_su_tracciato_cdlabel_.htm"));
		}

		/// <summary>
		/// Measures the text and picks scrollbars for it. A vertical bar appears when the text
		/// height plus one font size is more than the client height, and a horizontal bar when the
		/// text width is more than the client width.
		/// </summary>
		private void textBox_TextChanged(object sender, EventArgs e)
		{
			if (this.busy)
				return;

			this.busy = true;

			// Get a reference to the current Textbox control:
			System.Windows.Forms.TextBox tb = (sender as System.Windows.Forms.TextBox);

			Size sz = System.Windows.Forms.TextRenderer.MeasureText(tb.Text, tb.Font);

			// The font size is added as slack for the last line; for example, 8pt text measuring
			// 60 px tall fits a 70 px box (60+8=68), but a 66 px box gets a vertical bar.
			bool hScroll = tb.ClientSize.Height < sz.Height + Convert.ToInt32(tb.Font.Size);
			bool vScroll = tb.ClientSize.Width < sz.Width;

			if (hScroll & vScroll)
			{
				// Enable Both scrollbars
				tb.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			}
			else if (!hScroll && !vScroll)
			{
				// Enable Neither scrollbar
				tb.ScrollBars = System.Windows.Forms.ScrollBars.None;
			}
			else if (hScroll && !vScroll)
			{
				// Enable Vertical scrollbar
				tb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			}
			else if (!hScroll & vScroll)
			{
				// Enable Horizontal scrollbar
				tb.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			}
			sender = tb;
			this.busy = false;
		}

		/// <summary>
		/// Cleanup order: release the deletion group, redraw if styles changed but OK did not
		/// redraw, unregister every label from the styles, release the working group, then save the
		/// dialog size.
		/// </summary>
		void CDLabelsApp_Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (gruppoEtichetteInCancellazione != null)
			{
				gruppoEtichetteInCancellazione.liberaPtr();
			}

			// The labels are reloaded from the drawing, not taken from the grid, so edits that OK
			// did not apply are left out. Each label is erased and redrawn with the current
			// styles.
			if (stiliModificati && !ridisegnato)
			{
				int esito;
				IList<ICDEtichetta> etichette = CDLabelsUtils.getEtichette(cartiglio, ambienteAttivo, idTracciato, out esito);
				if (esito != 0)
				{
					foreach (ICDEtichetta etichetta in etichette)
					{
						etichetta.cancella();
						etichetta.disegna();
					}
				}
			}
			if (gruppoEtichette != null)
			{
				foreach (IGroupMember elemento in gruppoEtichette)
				{
					ICDObjectMgd etichetta = elemento.getContenuto();
					stili.unRegisterObserver(etichetta);
				}
				gruppoEtichette.liberaPtr();
			}
			this.appSettings.DialogSize = Size;
			this.appSettings.writeSettings(cdpath);
		}

		/// <summary>
		/// Opens the style editor on the group read under key 801. On OK that group is stored back
		/// under key 800 and stiliModificati is set; on cancel it is released and the group under
		/// key 800 is checked instead. RecordAdded is detached while the editor runs and the grid
		/// is rebound, and reattached at the end.
		/// </summary>
		private void buttonSTILI_Click(object sender, EventArgs e)
		{
			gruppoEtichette.RecordAdded -= new DatiTableEventHandler(this.gruppoEtichette_RecordAdded);

			DatoMgd dato = new DatoMgd();
			this.stili.getDato(801, dato);
			IGroup grp = (IGroup)dato.cdObj;
			GestioneStili_Form f = new GestioneStili_Form(diz, ref factory, ref grp, prodotto, cdpath);
			DialogResult r = f.ShowDialog();
			IGroup gruppoEtichettePerVerifica = null;

			this.textBox_Report.Clear();
			this.textBox_Report.BackColor = System.Drawing.SystemColors.Control;
			Application.DoEvents();
			if (r == DialogResult.OK)
			{
				DatoMgd dato2 = new DatoMgd();
				dato2.tipo = 800;
				dato2.cdObj = grp;
				this.stili.setDato(dato2);
				gruppoEtichettePerVerifica = grp;
				stiliModificati = true;
			}
			else
			{
				DatoMgd dato3 = new DatoMgd();
				this.stili.getDato(800, dato3);
				gruppoEtichettePerVerifica = (IGroup)dato3.cdObj;

				CDLabelsFactory.libera(grp);
			}
			// The grid is rebound and refreshed, so rows show the styles now held by the
			// observable.
			listaEtichette.setDatiTable(gruppoEtichette);
			listaEtichette.aggiorna();

			bool? problemsFound = GestioneStili_Form.verificaStili(gruppoEtichettePerVerifica, textBox_Report, false, false, diz);

			if (problemsFound != true)
			{
				StringBuilder sb = new StringBuilder(diz.TrMsg("Sono stati riscontrati alcuni problemi nei file di stile."));
				sb.Append("\r\n");
				if (problemsFound == null)
				{
					sb.Append(diz.TrMsg("E' possibile proseguire, ma si consiglia di aprire l'editor degli stili e salvare le modifiche."));
				}
				else
				{
					sb.Append(diz.TrMsg("Prima di proseguire, si consiglia di aprire l'editor degli stili."));
				}
				MessageBox.Show(sb.ToString(), prodotto, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			gruppoEtichette.RecordAdded += new DatiTableEventHandler(this.gruppoEtichette_RecordAdded);
		}

		/// <summary>
		/// Validates every label, and writes one report line for each label whose convalida result
		/// has any of four flags set. With any such failure the form stays open. Otherwise the
		/// deleted labels are erased, everything is redrawn, any shortfall is reported, and the
		/// dialog closes with OK.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			this.textBox_Report.Clear();
			this.textBox_Report.BackColor = System.Drawing.SystemColors.Control;
			Application.DoEvents();
			int verificheFallite = 0;
			foreach (IGroupMember elemento in gruppoEtichette)
			{
				ICDEtichetta etichetta = elemento.getContenuto() as ICDEtichetta;
				int result = etichetta.convalida();
				// Other nonzero bits do not block the save; only the four flags tested below count
				// as a failure.
				if (result != 0)
				{
					if (((result & ICDEtichetta.RIENTRA_NEL_CARTIGLIO) == ICDEtichetta.RIENTRA_NEL_CARTIGLIO) ||
						((result & ICDEtichetta.RIENTRAMENTO_SUFFICIENTE) == ICDEtichetta.RIENTRAMENTO_SUFFICIENTE) ||
						((result & ICDEtichetta.INTERFERENZE) == ICDEtichetta.INTERFERENZE) ||
						((result & ICDEtichetta.TESTO_INSERITO) == ICDEtichetta.TESTO_INSERITO))
					{
						++verificheFallite;
						// The report box turns white only when it has content, and returns to the
						// Control color when cleared.
						if (textBox_Report.BackColor != SystemColors.Window)
						{
							textBox_Report.BackColor = System.Drawing.SystemColors.Window;
						}
						DatoMgd datoProgressiva = new DatoMgd();
						etichetta.getDato(ICDEtichetta.RETT_PROGRESSIVA_ASSOLUTA, datoProgressiva);
						textBox_Report.AppendText("> " + diz.TrMsg("Etichetta non valida alla progressiva") + " " + datoProgressiva.reale.ToString() + "\r\n");
						Application.DoEvents();
					}
				}
			}

			if (verificheFallite > 0)
			{
				return;
			}
			// Inizio cancellazione e sostituzione etichette
			bool esitoCancellazioneEtichetteEliminate = cancellaEtichetteEliminate();
			bool esitoRidisegnaTutto = ridisegnaTutto();

			StringBuilder errori = new StringBuilder("");
			if (esitoRidisegnaTutto == false)
			{
				errori.Append(diz.TrMsg("Alcune etichette non sono state disegnate.") + "\r\n");
			}
			if (esitoCancellazioneEtichetteEliminate == false)
			{
				errori.Append(diz.TrMsg("Alcune delle etichette eliminate non sono state cancellate.") + "\r\n");
			}
			if (esitoRidisegnaTutto == false || esitoCancellazioneEtichetteEliminate == false)
			{
				MessageBox.Show(errori.ToString(), prodotto, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Fine cancellazione e sostituzione etichette
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Erases every label first and then draws every label, each in its own pass. An exception
		/// from one label is swallowed so the others still run. The result is false when fewer
		/// labels were drawn than the group count; for example, with 5 labels, disegna returning 1
		/// for four of them gives 4 &lt; 5 and false.
		/// </summary>
		private bool ridisegnaTutto()
		{
			int numEtichetteDisegnate = 0;
			bool esito = true;
			int numEtichetteGruppoEtichette = 0;
			if (this.gruppoEtichette != null)
			{
				DatoMgd datoCount = new DatoMgd();
				gruppoEtichette.getDato(CDLabelsKeys.GP_COUNT, datoCount);
				numEtichetteGruppoEtichette = datoCount.intero;
				foreach (IGroupMember elemento in gruppoEtichette)
				{
					ICDObjectMgd etichetta = elemento.getContenuto();
					ICDEtichetta etichettaHybrida = etichetta as ICDEtichetta;
					try
					{
						etichettaHybrida.cancella();
					}
					catch (Exception)
					{ }
				}

				foreach (IGroupMember elemento in gruppoEtichette)
				{
					ICDObjectMgd etichetta = elemento.getContenuto();
					try
					{
						ICDEtichetta etichettaHybrida2 = etichetta as ICDEtichetta;
						// disegna's return value is added to the count, so a label counts as drawn
						// only by what it returns.
						numEtichetteDisegnate += etichettaHybrida2.disegna();
					}
					catch (Exception)
					{ }
				}

				if (numEtichetteDisegnate < numEtichetteGruppoEtichette)
				{
					esito = false;
				}

				ridisegnato = true;
			}
			return esito;
		}

		/// <summary>
		/// Erases each copy in the deletion group from the drawing. A failure adds a report line
		/// with that label's progressive and lowers the count of erased labels. Returns false when
		/// fewer than the group count were erased, and true when the group is null or empty.
		/// </summary>
		private bool cancellaEtichetteEliminate()
		{
			bool esito = true;
			int numEtichetteCancellate = 0;
			int numEtichetteGruppoEtichetteInCancellazione = 0;
			{
				if (this.gruppoEtichetteInCancellazione != null)
				{
					DatoMgd datoCount = new DatoMgd();
					gruppoEtichetteInCancellazione.getDato(CDLabelsKeys.GP_COUNT, datoCount);
					numEtichetteGruppoEtichetteInCancellazione = datoCount.intero;
					foreach (IGroupMember elemento in gruppoEtichetteInCancellazione)
					{
						ICDObjectMgd etichettaInCancellazione = elemento.getContenuto();
						ICDEtichetta etichettaInCancellazioneHybrida = etichettaInCancellazione as ICDEtichetta;
						int result = etichettaInCancellazioneHybrida.cancella();
						// Results 0 and -1 count as failures; any other value counts as erased.
						if (result == 0 || result == -1) // 0=Errore; -1=Non andato a buon fine
						{
							if (textBox_Report.BackColor != SystemColors.Window)
							{
								textBox_Report.BackColor = System.Drawing.SystemColors.Window;
							}
							DatoMgd datoProgressiva = new DatoMgd();
							etichettaInCancellazione.getDato(ICDEtichetta.RETT_PROGRESSIVA_ASSOLUTA, datoProgressiva);
							textBox_Report.AppendText("> " + diz.TrMsg("Impossibile cancellare etichetta alla progressiva") + " " + datoProgressiva.reale.ToString() + "\r\n");
							Application.DoEvents();
						}
						else
						{
							++numEtichetteCancellate;
						}
					}

					if (numEtichetteCancellate < numEtichetteGruppoEtichetteInCancellazione)
					{
						esito = false;
					}
				}
			}
			return esito;
		}

		/// <summary>
		/// Hands the form's styles, label group, title block and factory to Small_App while this
		/// form is hidden. The group is passed by ref, so afterwards the grid is rebound to
		/// whatever gruppoEtichette now refers to. RecordAdded stays detached until Small_App has
		/// closed.
		/// </summary>
		private void button_Passa_A_Disegno_Click(object sender, EventArgs e)
		{
			CDLabels.CommonUtils._EnableMainWindow(true);
			CDLabels.CommonUtils._SetActiveMainWindow();
			this.Visible = false;
			gruppoEtichette.RecordAdded -= new DatiTableEventHandler(this.gruppoEtichette_RecordAdded);
			Small_App c1 = new Small_App(ref stili, ref gruppoEtichette, cartiglio, ref factory, diz, prodotto, ambienteAttivo, cdpath, idTracciato);
			DialogResult a = c1.ShowDialog();
			if (a == DialogResult.OK)
			{
				this.textBox_Report.Clear();
				this.textBox_Report.BackColor = System.Drawing.SystemColors.Control;
				Application.DoEvents();
			}
			listaEtichette.setDatiTable(gruppoEtichette);
			listaEtichette.aggiorna();
			gruppoEtichette.RecordAdded += new DatiTableEventHandler(this.gruppoEtichette_RecordAdded);
			this.Visible = true;
			CDLabels.CommonUtils._EnableMainWindow(false);
		}

		/// <summary>
		/// Adds an empty record to the group. The group's RecordAdded handler then sets up the new
		/// label, and the row-change handler is detached during the add.
		/// </summary>
		private void buttonINIZIO_Click(object sender, System.EventArgs e)
		{
			listaEtichette.CDGridControlCurrentRowChanged -= new DatiTableEventHandler(listaEtichette_CDGridControlCurrentRowChanged);

			IDatiRecord r = null;
			((IDatiTable)gruppoEtichette).addNew(r);
			listaEtichette.aggiorna();
			CDLabels.CommonUtils.espandiColonne_CDGridControl(listaEtichette);
			if (!panel2.Contains(listaEtichette))
				panel2.Controls.Add(listaEtichette);

			listaEtichette.CDGridControlCurrentRowChanged += new DatiTableEventHandler(listaEtichette_CDGridControlCurrentRowChanged);
		}

		/// <summary>
		/// Cancel closes the form through its DialogResult.Cancel setting in InitializeComponent,
		/// and this handler does nothing.
		/// </summary>
		private void buttonCanc_Click(object sender, System.EventArgs e)
		{
		}

		private void buttonSalva_Click(object sender, System.EventArgs e)
		{
		}

		private void buttonCarica_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Imports tab-separated rows into the working group; the indices 2, 3, 4 and 8 mark the
		/// text columns, and at most 9 fields per row are read. Each added label passes through
		/// gruppoEtichette_RecordAdded.
		/// </summary>
		private void buttonImporta_Click(object sender, EventArgs e)
		{
			if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string file_path = this.openFileDialog1.FileName;
				string[] sep = { "\t" };
				string[] sepTesto = { "" };
				ArrayList indexTesto = new ArrayList { 2, 3, 4, 8 };
				int datoCaricato = 9;
				IList<ICDEtichetta> etichetteImportate = caricaEtichetteDaCSV(file_path, sep, sepTesto, indexTesto, datoCaricato);
				foreach (ICDEtichetta etichetta in etichetteImportate)
				{
					IDatiRecord r = null;
					gruppoEtichette.addNew(etichetta, r);
				}

				listaEtichette.aggiorna();
				CDLabels.CommonUtils.espandiColonne_CDGridControl(listaEtichette);
			}
		}

		/// <summary>
		/// Writes the grid's tab-separated clipboard text, with no header row, to the chosen file.
		/// An existing file is truncated by File.Create first, so AppendAllText replaces its
		/// content instead of adding to it.
		/// </summary>
		private void buttonEsporta_Click(object sender, EventArgs e)
		{
			if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				listaEtichette.DataGridView1.SelectAll();
				DataObject dataObj = listaEtichette.DataGridView1.GetClipboardContent();
				//pulisco il file
				if (File.Exists(this.saveFileDialog1.FileName))
				{
					using (FileStream fs = File.Create(this.saveFileDialog1.FileName))
					{

					}
				}
				//scrivo i dati
				File.AppendAllText(this.saveFileDialog1.FileName, dataObj.GetText());
			}
		}

		/// <summary>
		/// Reads a text file line by line and builds one label from each non-blank line. The first
		/// line with a bad progressive or height, or one that throws while being applied, stops the
		/// import. Labels made before it are still returned, and a format error is shown. Empty
		/// input gives an empty list and no message.
		/// </summary>
		private IList<ICDEtichetta> caricaEtichetteDaCSV(string fileName, string[] separatore, string[] separatoreTesto, ArrayList indiciCampiStringa, int numDatiDaImportare)
		{
			string righeRiga = null;
			string[] datiVarianti = new string[numDatiDaImportare];
			IList<ICDEtichetta> listaEtichette = new List<ICDEtichetta>();
			bool esitoParamentriImportazioni = false;
			using (System.IO.StreamReader file = new System.IO.StreamReader(fileName))
			{
				while ((righeRiga = file.ReadLine()) != null)
				{
					// Trim also strips leading and trailing tabs, so with a tab separator a row
					// cannot start or end with one.
					righeRiga = righeRiga.Trim();
					righeRiga = righeRiga.TrimEnd();
					if (righeRiga == "")
						continue;
					datiVarianti = new string[numDatiDaImportare];

					string[] differentiViariPesati;
					// An empty separator splits the line on separatoreTesto; otherwise the whole
					// line is taken as a single piece and split further below.
					if (separatore[0].Length == 0)
					{
						differentiViariPesati = righeRiga.Split(separatoreTesto, numDatiDaImportare, StringSplitOptions.RemoveEmptyEntries);
					}
					else
					{
						differentiViariPesati = new string[1];
						differentiViariPesati[0] = righeRiga;
					}
					ArrayList differentiViariNonPesati = new ArrayList();
					bool primoCarattereDaElaborare = true;

					// Divido i dati per separatore da mettere nei parametri
					for (int k = 0; k < differentiViariPesati.Length; k++)
					{
						if (differentiViariPesati[k].Trim() != "")
						{
							string stringRiga = differentiViariPesati[k];
							if (separatore[0].Length > 0)
							{
								// Each leading separator adds an empty field, so positions after
								// it keep their column number.
								while (stringRiga.StartsWith(separatore[0]))
								{
									if (primoCarattereDaElaborare == true)
									{
										differentiViariNonPesati.Add("");
										primoCarattereDaElaborare = false;
										continue;
									}

									while (stringRiga.StartsWith(separatore[0] + separatore[0]))
									{
										differentiViariNonPesati.Add("");
										stringRiga = stringRiga.Substring(separatore[0].Length);
									}
									stringRiga = stringRiga.Substring(separatore[0].Length);
								}
							}
							if (stringRiga != "")
							{
								differentiViariNonPesati.Add(stringRiga);
							}
						}
					}

					int index = 0, indiceCampiTesto = 0, indiceNumeroDatoConvertito = 0;

					for (; index < differentiViariNonPesati.Count; ++index)
					{
						string[] differentiViariCombinati = null;
						bool esitoControllo = false;
						// Controllo se il campo è di tipo Testo
						if (indiceCampiTesto < indiciCampiStringa.Count && indiceNumeroDatoConvertito == (int)indiciCampiStringa[indiceCampiTesto])
						{
							esitoControllo = true;
							++indiceCampiTesto;
						}

						if (esitoControllo == true)
						{
							datiVarianti[indiceNumeroDatoConvertito] = (string)differentiViariNonPesati[index];
							++indiceNumeroDatoConvertito;
						}
						else
						{
							if (separatore[0].Length == 0)
							{
								differentiViariCombinati = ((string)differentiViariNonPesati[index]).Split("".ToCharArray(), numDatiDaImportare, StringSplitOptions.RemoveEmptyEntries);
							}
							else if (differentiViariNonPesati[index].ToString().EndsWith(separatore[0]))
							{
								if (index < differentiViariNonPesati.Count - 1)
								{
									differentiViariNonPesati[index] = differentiViariNonPesati[index].ToString().Substring(0, differentiViariNonPesati[index].ToString().LastIndexOf(separatore[0]));
									differentiViariCombinati = ((string)differentiViariNonPesati[index]).Split(separatore, numDatiDaImportare, StringSplitOptions.None);
								}
								else
								{
									differentiViariCombinati = ((string)differentiViariNonPesati[index]).Split(separatore, numDatiDaImportare, StringSplitOptions.None);
								}
							}
							else
							{
								// With a tab separator the trimmed line is split into at most
								// numDatiDaImportare fields, empty ones kept.
								// "12.5\t3\tP1\tS\tA\t0\t0\tx\ty" fills positions 0 to 8 in order,
								// and a 10th field would stay joined to the 9th.
								differentiViariCombinati = ((string)differentiViariNonPesati[index]).Split(separatore, numDatiDaImportare, StringSplitOptions.None);
							}
							int j = 0;
							for (; j < differentiViariCombinati.Length; j++)
							{
								datiVarianti[index + j] = differentiViariCombinati[j];
							}
							// The next output position comes after the fields just written;
							// positions for missing fields stay null.
							indiceNumeroDatoConvertito = index + j;
						}
					}

					ICDEtichetta etichetta = this.factory.AllocaICDObject(this.tipoEtichette) as ICDEtichetta;
					DatoMgd idProgetto = new DatoMgd();
					idProgetto.tipo = ICDEtichetta.ID_PROGETTO;
					idProgetto.cdObj = this.cartiglio;
					etichetta.setDato(idProgetto);

					double tempReal = 0.0;
					DatoMgd datoProgressiva = new DatoMgd();
					datoProgressiva.tipo = ICDEtichetta.RETT_PROGRESSIVA_ASSOLUTA;
					// TryParse uses the current culture, so the file's decimal separator has to
					// match it. A failure frees this label and ends the import.
					if (!double.TryParse(datiVarianti[0], out tempReal))
					{
						//Libero
						CDLabelsFactory.libera(etichetta);
						esitoParamentriImportazioni = true;
						break;
					}
					else
					{
						datoProgressiva.reale = tempReal;
						etichetta.setDato(datoProgressiva);
					}
					datoProgressiva.tipo = ICDEtichetta.RETT_QUOTA;
					if (!double.TryParse(datiVarianti[1], out tempReal))
					{
						//Libero
						CDLabelsFactory.libera(etichetta);
						esitoParamentriImportazioni = true;
						break;
					}
					else
					{
						datoProgressiva.reale = tempReal;
						etichetta.setDato(datoProgressiva);
					}

					try
					{
						// Column 2 names a polyline from dizionarioPolilinee; the name is ignored
						// for track labels and for names not in the dictionary.
						if (ambienteAttivo != ICDLabels.GERARCHIA_TRACCIATI && this.dizionarioPolilinee.Contains(datiVarianti[2]))
						{
							IPolilinea poli = (IPolilinea)this.dizionarioPolilinee[datiVarianti[2]];
							etichetta.setProgetto(poli);
						}

						DatoMgd datoProfilo = new DatoMgd();
						datoProfilo.tipo = 13;
						datoProfilo.stringa = datiVarianti[3];
						etichetta.setDato(datoProfilo);

						DatoMgd datoCampo1 = new DatoMgd();
						datoCampo1.tipo = ICDEtichetta.TESTO_ETICHETTA_1;
						if (datiVarianti[4] == null)
						{
							datoCampo1.stringa = "";
						}
						else
						{
							datoCampo1.stringa = datiVarianti[4];
						}
						etichetta.setDato(datoCampo1);

						DatoMgd datoCoordinataCampo1X = new DatoMgd();
						datoCoordinataCampo1X.tipo = ICDEtichetta.COORDINATA_XT1;
						tempReal = 0.0;
						// The coordinates in columns 5 and 6 default to 0 when missing or not
						// numeric, and this does not stop the import.
						double.TryParse(datiVarianti[5], out tempReal);
						datoCoordinataCampo1X.reale = tempReal;
						etichetta.setDato(datoCoordinataCampo1X);

						DatoMgd datoCoordinataCampo1Y = new DatoMgd();
						datoCoordinataCampo1Y.tipo = ICDEtichetta.COORDINATA_YT1;
						tempReal = 0.0;
						double.TryParse(datiVarianti[6], out tempReal);
						datoCoordinataCampo1Y.reale = tempReal;
						etichetta.setDato(datoCoordinataCampo1Y);

						DatoMgd datoAttivaCampo1 = new DatoMgd();
						datoAttivaCampo1.tipo = ICDEtichetta.TESTO_ETICHETTA_ATTIVO_1;
						if (datiVarianti[8] == null)
						{
							datoAttivaCampo1.stringa = "";
						}
						else
						{
							datoAttivaCampo1.stringa = datiVarianti[8];
						}
						etichetta.setDato(datoAttivaCampo1);

						listaEtichette.Add(etichetta);
					}
					catch
					{
						//Libero
						CDLabelsFactory.libera(etichetta);
						esitoParamentriImportazioni = true;
						break;
					}
				}
			}

			// The message appears once, after the loop, whichever of the three failure points
			// stopped it.
			if (esitoParamentriImportazioni)// Messaggio di errore presente nel file di configurazione
			{
				MessageBox.Show(diz.TrMsg("Formato file non valido:") + "\n" + fileName, prodotto, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return listaEtichette;
		}

		/// <summary>
		/// Collects the title block's polylines that pass verificaPolilineaProfilo, keyed by their
		/// description. When two share a description the first is kept. Nothing is collected in the
		/// track environment or without a title block.
		/// </summary>
		private void getPolilineeAssegnabili()
		{
			if (ambienteAttivo != ICDLabels.GERARCHIA_TRACCIATI)
			{
				if (cartiglio != null)
				{
					foreach (IGroupMember mbr in cartiglio.GetGruppoICPolilinee())
					{
						IPolilinea poliAssoc = mbr.getContenuto() as IPolilinea;
						if (CDLabelsUtils.verificaPolilineaProfilo(poliAssoc) != 0)
						{
							DatoMgd dm = new DatoMgd();
							poliAssoc.getDato(CDLabels.CDLabelsKeys.HRAC_DESCRIZIONE, dm);
							if (!dizionarioPolilinee.Contains(dm.stringa))
								dizionarioPolilinee.Add(dm.stringa, poliAssoc);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns false when the settings file is missing, unreadable or deserializes to null. On
		/// success appSettings is replaced by the loaded instance.
		/// </summary>
		private bool readSettings()
		{
			bool result = true;

			XmlSerializer serializer = new XmlSerializer(this.appSettings.GetType());
			string fileName = cdpath + appSettings.ShortFileName;
			if (!File.Exists(fileName))
			{
				return false;
			}

			using (TextReader textReader = new StreamReader(fileName))
			{
				try
				{
					appSettings = serializer.Deserialize(textReader) as CDLabelsDialogSettings;
				}
				catch (InvalidOperationException)
				{
					return false;
				}
				if (appSettings == null)
				{
					return false;
				}

				textReader.Close();
			}

			return result;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// path must name a resource embedded in this assembly; an empty path returns null and the
		/// button shows no image.
		/// </summary>
		private static Image GetImage(string path)
		{
			var _assembly = Assembly.GetExecutingAssembly();
			if (_assembly != null && !string.IsNullOrEmpty(path))
				return Image.FromStream(_assembly.GetManifestResourceStream(path));

			return null;
		}

		/// <summary>
		/// Designer-built layout. translateLabels reads the texts and filters set here, so it must
		/// run after this method.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(CDLabelsApp_Form));
			this.panel2 = new System.Windows.Forms.Panel();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.textBox_Report = new System.Windows.Forms.TextBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.buttonEsporta = new System.Windows.Forms.Button();
			this.buttonImporta = new System.Windows.Forms.Button();
			this.button_Passa_A_Disegno = new System.Windows.Forms.Button();
			this.buttonSTILI = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.buttonCarica = new System.Windows.Forms.Button();
			this.buttonSalva = new System.Windows.Forms.Button();
			this.buttonCanc = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.tableLayoutPanel1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.SystemColors.Control;
			this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(822, 372);
			this.panel2.TabIndex = 0;
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonHelp.Location = new System.Drawing.Point(747, 1);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 11;
			this.buttonHelp.Text = "?";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 163F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 3);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 77.10843F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.89157F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(828, 490);
			this.tableLayoutPanel1.TabIndex = 13;
			// 
			// splitContainer1
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.splitContainer1, 2);
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(3, 8);
			this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.panel2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
			this.tableLayoutPanel1.SetRowSpan(this.splitContainer1, 2);
			this.splitContainer1.Size = new System.Drawing.Size(822, 452);
			this.splitContainer1.SplitterDistance = 372;
			this.splitContainer1.TabIndex = 14;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 163F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.panel6, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.panel5, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(822, 76);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.textBox_Report);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(163, 3);
			this.panel6.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(659, 73);
			this.panel6.TabIndex = 16;
			// 
			// textBox_Report
			// 
			this.textBox_Report.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_Report.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_Report.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold,
												System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Report.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBox_Report.Location = new System.Drawing.Point(2, 0);
			this.textBox_Report.Multiline = true;
			this.textBox_Report.Name = "textBox_Report";
			this.textBox_Report.ReadOnly = true;
			this.textBox_Report.Size = new System.Drawing.Size(656, 70);
			this.textBox_Report.TabIndex = 2;
			this.textBox_Report.WordWrap = false;
			// 
			// panel5
			// 
			this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panel5.Controls.Add(this.buttonEsporta);
			this.panel5.Controls.Add(this.buttonImporta);
			this.panel5.Controls.Add(this.button_Passa_A_Disegno);
			this.panel5.Controls.Add(this.buttonSTILI);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 3);
			this.panel5.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(160, 70);
			this.panel5.TabIndex = 15;
			// 
			// buttonEsporta
			// 
			this.buttonEsporta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEsporta.Image = GetImage("Quatania.CDLabelsAPP.table_export.png");
			this.buttonEsporta.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonEsporta.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonEsporta.Location = new System.Drawing.Point(85, 47);
			this.buttonEsporta.Name = "buttonEsporta";
			this.buttonEsporta.Size = new System.Drawing.Size(75, 23);
			this.buttonEsporta.TabIndex = 18;
			this.buttonEsporta.Text = "Esporta";
			this.buttonEsporta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonEsporta.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.buttonEsporta.UseVisualStyleBackColor = true;
			this.buttonEsporta.Click += new System.EventHandler(this.buttonEsporta_Click);
			// 
			// buttonImporta
			// 
			this.buttonImporta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonImporta.Image = GetImage("Quatania.CDLabelsAPP.table_import.png");
			this.buttonImporta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonImporta.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonImporta.Location = new System.Drawing.Point(0, 47);
			this.buttonImporta.Name = "buttonImporta";
			this.buttonImporta.Size = new System.Drawing.Size(75, 23);
			this.buttonImporta.TabIndex = 17;
			this.buttonImporta.Text = "Importa";
			this.buttonImporta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonImporta.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonImporta.UseVisualStyleBackColor = true;
			this.buttonImporta.Click += new System.EventHandler(this.buttonImporta_Click);
			// 
			// button_Passa_A_Disegno
			// 
			this.button_Passa_A_Disegno.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button_Passa_A_Disegno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.button_Passa_A_Disegno.Image = GetImage("Quatania.CDLabelsAPP.arrow.png");
			this.button_Passa_A_Disegno.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Passa_A_Disegno.Location = new System.Drawing.Point(85, 0);
			this.button_Passa_A_Disegno.Name = "button_Passa_A_Disegno";
			this.button_Passa_A_Disegno.Size = new System.Drawing.Size(75, 23);
			this.button_Passa_A_Disegno.TabIndex = 0;
			this.button_Passa_A_Disegno.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.button_Passa_A_Disegno.UseVisualStyleBackColor = true;
			this.button_Passa_A_Disegno.Click += new System.EventHandler(this.button_Passa_A_Disegno_Click);
			// 
			// buttonSTILI
			// 
			this.buttonSTILI.Image = GetImage("Quatania.CDLabelsAPP.style_go.png");
			this.buttonSTILI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonSTILI.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonSTILI.Location = new System.Drawing.Point(0, 0);
			this.buttonSTILI.Name = "buttonSTILI";
			this.buttonSTILI.Size = new System.Drawing.Size(75, 23);
			this.buttonSTILI.TabIndex = 16;
			this.buttonSTILI.Text = "Stili...";
			this.buttonSTILI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonSTILI.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonSTILI.UseVisualStyleBackColor = true;
			this.buttonSTILI.Click += new System.EventHandler(this.buttonSTILI_Click);
			// 
			// panel4
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panel4, 2);
			this.panel4.Controls.Add(this.buttonCarica);
			this.panel4.Controls.Add(this.buttonSalva);
			this.panel4.Controls.Add(this.buttonHelp);
			this.panel4.Controls.Add(this.buttonCanc);
			this.panel4.Controls.Add(this.buttonOK);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(3, 463);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(822, 24);
			this.panel4.TabIndex = 14;
			// 
			// buttonCarica
			// 
			this.buttonCarica.Enabled = false;
			this.buttonCarica.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonCarica.Location = new System.Drawing.Point(311, 1);
			this.buttonCarica.Name = "buttonCarica";
			this.buttonCarica.Size = new System.Drawing.Size(75, 23);
			this.buttonCarica.TabIndex = 12;
			this.buttonCarica.Text = "Carica";
			this.buttonCarica.UseVisualStyleBackColor = true;
			this.buttonCarica.Visible = false;
			this.buttonCarica.Click += new System.EventHandler(this.buttonCarica_Click);
			// 
			// buttonSalva
			// 
			this.buttonSalva.Enabled = false;
			this.buttonSalva.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonSalva.Location = new System.Drawing.Point(197, 0);
			this.buttonSalva.Name = "buttonSalva";
			this.buttonSalva.Size = new System.Drawing.Size(75, 23);
			this.buttonSalva.TabIndex = 4;
			this.buttonSalva.Text = "Salva";
			this.buttonSalva.UseVisualStyleBackColor = true;
			this.buttonSalva.Visible = false;
			this.buttonSalva.Click += new System.EventHandler(this.buttonSalva_Click);
			// 
			// buttonCanc
			// 
			this.buttonCanc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCanc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCanc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonCanc.Location = new System.Drawing.Point(666, 1);
			this.buttonCanc.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.buttonCanc.Name = "buttonCanc";
			this.buttonCanc.Size = new System.Drawing.Size(75, 23);
			this.buttonCanc.TabIndex = 1;
			this.buttonCanc.Text = "Annulla";
			this.buttonCanc.UseVisualStyleBackColor = true;
			this.buttonCanc.Click += new System.EventHandler(this.buttonCanc_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonOK.Location = new System.Drawing.Point(585, 1);
			this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Documenti di testo (*.txt)|*.txt|Testo CSV(*.csv)|*.csv|Tutti i file (*.*)|*.*";
			this.openFileDialog1.FilterIndex = 2;
			//
			//saveFileDialog1
			//
			this.saveFileDialog1.Filter = "Documenti di testo (*.txt)|*.txt|Testo CSV(*.csv)|*.csv|Tutti i file (*.*)|*.*";
			this.saveFileDialog1.FilterIndex = 2;
			// 
			// CDLabelsApp_Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(834, 501);
			this.Controls.Add(this.tableLayoutPanel1);
			this.ShowIcon = false;
			this.MinimumSize = new System.Drawing.Size(430, 334);
			this.Name = "CDLabelsApp_Form";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.CDLabelsApp_Form_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void button1_Click(object sender, EventArgs e)
		{
		}

		private void button2_Click_1(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Replaces each designer text with its translation through diz. The file filters are
		/// translated as whole strings, so the translated text must keep the pipe-separated filter
		/// pattern.
		/// </summary>
		private void translateLabels()
		{
			buttonCanc.Text = diz.TrMsg(buttonCanc.Text);
			buttonEsporta.Text = diz.TrMsg(buttonEsporta.Text);
			buttonHelp.Text = diz.TrMsg(buttonHelp.Text);
			buttonImporta.Text = diz.TrMsg(buttonImporta.Text);
			buttonOK.Text = diz.TrMsg(buttonOK.Text);
			buttonSTILI.Text = diz.TrMsg(buttonSTILI.Text);

			openFileDialog1.Filter = diz.TrMsg(openFileDialog1.Filter);
			saveFileDialog1.Filter = diz.TrMsg(saveFileDialog1.Filter);
		}
	}
}
