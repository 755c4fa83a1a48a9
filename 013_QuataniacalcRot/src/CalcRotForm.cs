/*
 * Hosts a dialog with tab pages supplied from outside through addTab, a chart added by hand to the
 * lower split panel, and a toolbar of grid actions. On each tab change, the toolbar's copy, paste,
 * print and column buttons are detached from the previous grid and attached to the grid on the new
 * tab. The recalculation buttons call the ITracciato with a container code and refresh both the
 * grid and the chart. The column settings chosen on tab 4 are saved in static fields, so they
 * outlive a single form instance, and are written back whenever tab 4 is shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Diagnostics;

using Quatania.CDChartControl;

using Quatania.GenericForms;
using Quatania.GenericDatoMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;

using Quatania.CDTranslatorMgd;
using Quatania.CDEngineeringMix;

using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDEngineeringMix.GestOggetto;

namespace Quatania.calcRot
{
	public class CalcRotForm : Form
	{
		#region Fields inizializzati

		public bool cdChartControlLabels = false;
		/// <summary>
		/// Created in the constructor after InitializeComponent rather than by the designer, so it
		/// is null until the constructor has run.
		/// </summary>
		public CDChartControl.CDChartControl cdChartControl1;

		public TabControl TabControl1 { get { return tabControl1; } }

		/// <summary>
		/// Dizionario per tradurre le stringhe
		/// </summary>
		IDizionarioMgd _diz1 = IDizionarioFactoryMgd.getFactory().getDizionario("calcrot.dll");

		#endregion

		#region Fields da inizializzare

		// Tracciato elaborato 
		private ITracciato tracciato;
		/// <summary>
		/// The grid whose handlers are currently attached to the toolbar buttons; it is kept so
		/// those handlers can be removed on the next tab change, and it is null until a grid tab is
		/// first selected.
		/// </summary>
		public CDGridControl gridControlCurrent;
		public DatiTableEventArgs args;
		private calcRotCommand calcRot;

		/// <summary>
		/// Codice di uscita dalla form
		/// </summary>
		private calcRotFormExitCode exitCode;
		/// <summary>
		/// Ok_Click and Cancel_Click both set this to None, so after closing it does not tell the
		/// two buttons apart.
		/// </summary>
		public calcRotFormExitCode ExitCode
		{
			get { return exitCode; }
			set { exitCode = value; }
		}
		#endregion

		/// <summary>
		/// Static, so these values are shared by every CalcRotForm in the process and survive
		/// closing and reopening the dialog; the defaults of 2, 2 and false apply until the column
		/// dialog on tab 4 reads real values.
		/// </summary>
		private static int nCorsieSxAll = 2;
		private static int nCorsieDxAll = 2;
		private static bool codiciAll = false;
		/// <summary>
		/// Gate for SetColonneAllargamenti: nothing is written back until MyImpostaColonne_Click
		/// has run at least once on tab 4.
		/// </summary>
		private static bool firstImpostaColonneAll = false;

		/// <summary>
		/// InitializeComponent must run first, because splitContainer1 and the designer texts that
		/// traduciStringhe uses as dictionary keys do not exist before it.
		/// </summary>
		public CalcRotForm(ITracciato _tracciato, calcRotCommand _calcRot)
		{
			this.calcRot = _calcRot;

			tracciato = _tracciato;

			//Inizializza i componenti
			InitializeComponent();

			this.cdChartControl1 = new Quatania.CDChartControl.CDChartControl();
			this.splitContainer1.Panel2.Controls.Add(cdChartControl1);

			// cdChartControl1
			// 
			this.cdChartControl1.ChartColor = System.Drawing.SystemColors.ButtonFace;
			this.cdChartControl1.ChartFont = new System.Drawing.Font("Verdana", 6F);
			this.cdChartControl1.ChartScale = 1D;
			this.cdChartControl1.CurrentProg = 0D;
			this.cdChartControl1.CurrentProgColor = System.Drawing.Color.Red;
			this.cdChartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cdChartControl1.EndProg = 0D;
			this.cdChartControl1.GridColor = System.Drawing.Color.Gray;
			this.cdChartControl1.IniProg = 0D;
			this.cdChartControl1.Legend = false;
			this.cdChartControl1.LegendWidth = 150;
			this.cdChartControl1.Location = new System.Drawing.Point(0, 0);
			this.cdChartControl1.Margin = new System.Windows.Forms.Padding(4);
			this.cdChartControl1.Name = "cdChartControl1";
			this.cdChartControl1.ResizeChart = true;
			this.cdChartControl1.Size = new System.Drawing.Size(918, 171);
			this.cdChartControl1.TabIndex = 4;
			this.cdChartControl1.TextColor = System.Drawing.Color.Black;
			this.cdChartControl1.Title = "";
			this.cdChartControl1.TitleColor = System.Drawing.Color.Gray;
			this.cdChartControl1.TitleFont = new System.Drawing.Font("Verdana", 10F);
			this.cdChartControl1.ToolTip = false;


			// Runs after the designer has set the Italian captions, which serve as the lookup keys
			// for TrMsg.
			traduciStringhe();

			// The toolbar starts disabled; CalcRotFormSelectedIndexChanged enables the buttons
			// that apply to the selected tab.
			Copia.Enabled = false;
			Incolla.Enabled = false;
			ImpostaPagina.Enabled = false;
			AnteprimaDiStampa.Enabled = false;
			Stampa.Enabled = false;
			RicalcolaAllargamenti.Enabled = false;
			RicalcolaRotazioni.Enabled = false;
			Personalizza.Enabled = false;


		}
		/// <summary>
		/// Traduci stringhe
		/// </summary>
		private void traduciStringhe()
		{
			// form
			Aiuto.Text = _diz1.TrMsg(Aiuto.Text);
			AnteprimaDiStampa.Text = _diz1.TrMsg(AnteprimaDiStampa.Text);
			Cancel.Text = _diz1.TrMsg(Cancel.Text);
			Copia.Text = _diz1.TrMsg(Copia.Text);
			ImpostaPagina.Text = _diz1.TrMsg(ImpostaPagina.Text);
			Incolla.Text = _diz1.TrMsg(Incolla.Text);
			Ok.Text = _diz1.TrMsg(Ok.Text);
			Personalizza.Text = _diz1.TrMsg(Personalizza.Text);
			RicalcolaAllargamenti.Text = _diz1.TrMsg(RicalcolaAllargamenti.Text);
			RicalcolaRotazioni.Text = _diz1.TrMsg(RicalcolaRotazioni.Text);
			Stampa.Text = _diz1.TrMsg(Stampa.Text);
			toolStripTab.Text = _diz1.TrMsg(toolStripTab.Text);

			foreach (ToolStripItem item in this.toolStripTab.Items)
				item.Text = _diz1.TrMsg(item.Text);

			//Traduce la stringa nel titolo della Form
			Text = _diz1.TrMsg(Text);
		}
		/// <summary>
		/// Inserisce il tab passato come parametro
		/// nel controllo dei tab
		/// </summary>
		/// <param name="tab"></param>
		public void addTab(TabPage tab)
		{
			// Every call selects the first tab again; the index checks in
			// CalcRotFormSelectedIndexChanged depend on the order in which tabs are added.
			tabControl1.TabPages.Add(tab);
			tabControl1.SelectedIndex = 0;
		}

		#region Gestione eventi sulla form

		/// <summary>
		/// Rebuilds the toolbar state for the newly selected tab: it sets which buttons are
		/// enabled, moves the click handlers to that tab's grid, and shows the grid's creation and
		/// modification dates.
		/// </summary>
		private void CalcRotFormSelectedIndexChanged(object sender, EventArgs e)
		{
			TabPage tabpage = tabControl1.TabPages[tabControl1.SelectedIndex];


			// Cleared first, so a tab with no grid shows no dates.
			DataCreazione.Text = "";
			DataModifica.Text = "";

			// Tabs 0 and 2 get no grid actions; every other index enables them.
			switch (this.TabControl1.SelectedIndex)
			{
				case 0:
				case 2:
					Copia.Enabled = false;
					Incolla.Enabled = false;
					ImpostaPagina.Enabled = false;
					AnteprimaDiStampa.Enabled = false;
					Stampa.Enabled = false;
					Personalizza.Enabled = false;
					break;
				default:
					Copia.Enabled = true;
					Incolla.Enabled = true;
					ImpostaPagina.Enabled = true;
					AnteprimaDiStampa.Enabled = true;
					Stampa.Enabled = true;
					Personalizza.Enabled = true;
					break;
			}

			// Only tab 3 allows recalculating rotations, and only tab 4 allows recalculating
			// widenings.
			RicalcolaAllargamenti.Enabled = false;
			RicalcolaRotazioni.Enabled = false;
			switch (this.TabControl1.SelectedIndex)
			{
				case 3:
					RicalcolaRotazioni.Enabled = true;
					break;
				case 4:
					RicalcolaAllargamenti.Enabled = true;
					break;
			}

			// Uses an exact type match, so only controls whose runtime type is exactly
			// CDGridControl are wired, not subclasses.
			foreach (Control c in tabpage.Controls)
			{
				if (c.GetType() == typeof(CDGridControl))
				{
					//per il CDDataGridView1 di SintesiDatiTabPage bisogna togliere il listener al metodo dataGrid1.Copia()
					//perche' sul CDGridControl gia' esistera' un listener fatto sullo stesso data grid.
					//Si crea una situazione analoga se non si toglie anche il listener all'evento Personalizza
					if (gridControlCurrent != null)
					{
						// The old handlers are removed before new ones are added. Without this,
						// one Copia click would run the handler of every grid visited so far. The
						// removal matches because a delegate to the same method on the same target
						// compares equal.
						Copia.Click -= new EventHandler(gridControlCurrent.DataGridView1Copia);
						Incolla.Click -= new EventHandler(gridControlCurrent.DataGridView1Incolla);
						ImpostaPagina.Click -= new EventHandler(gridControlCurrent.DataGridView1ImpostaPagina);
						AnteprimaDiStampa.Click -= new EventHandler(gridControlCurrent.DataGridView1AnteprimaDiStampa);
						Stampa.Click -= new EventHandler(gridControlCurrent.DataGridView1Stampa);
						// Mirrors the condition under which the Personalizza handler was attached
						// to the previous grid.
						if (gridControlCurrent.ColonneVisual.Count > 0)
							Personalizza.Click -= new EventHandler(MyImpostaColonne_Click);
					}

					CDGridControl dg = (CDGridControl)c;
					// The grid is refreshed before its DataTable is read for the dates.
					dg.aggiorna();

					try
					{
						// If DataTable is not an IGroup, the `as` cast yields null and the call
						// throws; if the date text is shorter than ten characters, Substring
						// throws. Either way the catch shows the caption alone.
						DataCreazione.Text = _diz1.TrMsg("Data creaz:") + (dg.DataTable as CDFoundationMix.Group.IGroup).getDataCreazione().ToString().Substring(0, 10);
					}
					catch
					{
						DataCreazione.Text = _diz1.TrMsg("Data creaz:");
					}
					try
					{
						DataModifica.Text = _diz1.TrMsg("Data mod:") + (dg.DataTable as CDFoundationMix.Group.IGroup).getDataModifica().ToString().Substring(0, 10);
					}
					catch
					{
						DataModifica.Text = _diz1.TrMsg("Data mod:");
					}


					// Handlers are attached only on tabs 1 and 3 to 6. On tabs 0 and 2,
					// gridControlCurrent keeps pointing at the previously wired grid, and the next
					// tab change detaches from that grid.
					switch (TabControl1.SelectedIndex)
					{
						case 1:
						case 3:
						case 4:
						case 5:
						case 6:
							Copia.Click += new EventHandler(dg.DataGridView1Copia);
							Incolla.Click += new EventHandler(dg.DataGridView1Incolla);
							ImpostaPagina.Click += new EventHandler(dg.DataGridView1ImpostaPagina);
							AnteprimaDiStampa.Click += new EventHandler(dg.DataGridView1AnteprimaDiStampa);
							Stampa.Click += new EventHandler(dg.DataGridView1Stampa);
							// A grid with no configurable columns leaves Personalizza disabled
							// instead of wiring it.
							if (dg.ColonneVisual.Count > 0)
								Personalizza.Click += new EventHandler(MyImpostaColonne_Click);
							else
								Personalizza.Enabled = false;

							gridControlCurrent = (CDGridControl)c;
							break;
					}

					// gridControlCurrent has just been set to the tab 4 grid, which
					// SetColonneAllargamenti relies on.
					if (TabControl1.SelectedIndex == 4)//solo in questo caso aggiorna le colonne con i parametri di personalizzazione delle righe
						SetColonneAllargamenti();
				}
			}
		}

		/// <summary>
		/// The form actually closes because of the DialogResult set on the button in
		/// InitializeComponent.
		/// </summary>
		private void Ok_Click(object sender, EventArgs e)
		{
			ExitCode = calcRotFormExitCode.None;
		}
		private void Cancel_Click(object sender, EventArgs e)
		{
			ExitCode = calcRotFormExitCode.None;
		}

		// Gestisce la pressione del pulsante per la chiamata all'help
		private void Aiuto_Click(object sender, EventArgs e)
		{
			// The argument is wrapped in quotes so it reaches cdhelp.exe as a single argument even
			// if the path contains spaces.
			string file = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + "|Comando_Calcola_Rotazioni_e_Allargamenti_Calcrot_.htm\"";

			try
			{
				// A failure to start the help program is silently ignored.
				Process.Start(CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe", file);
			}
			catch
			{
			}
		}//Aiuto_Click
		#endregion

		/// <summary>
		/// Does nothing without a tracciato. The same code, 1500, is passed both to
		/// CalcolaContainer and inside the event args of gestisciEvento. Afterwards the grids on
		/// the selected tab are refreshed and the command object redraws the chart.
		/// </summary>
		private void RicalcolaRotazioni_Click(object sender, EventArgs e)
		{
			if (tracciato == null) return;

			tracciato.CalcolaContainer(1500, null);
			DatiTableEventArgs args = new DatiTableEventArgs(1500, null, null);
			tracciato.gestisciEvento(7000, 2, args);

			//aggiorna il grid control
			foreach (Control c in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
			{
				if (c.GetType() == typeof(CDGridControl))
				{
					CDGridControl dg = (CDGridControl)c;
					dg.aggiorna();
				}
			}
			//aggiorna il disegno del grafico
			calcRot.drawChart();
		}
		/// <summary>
		/// Same sequence as RicalcolaRotazioni_Click, but with code 1502.
		/// </summary>
		private void RicalcolaAllargamenti_Click(object sender, EventArgs e)
		{
			if (tracciato == null) return;

			tracciato.CalcolaContainer(1502, null);
			DatiTableEventArgs args = new DatiTableEventArgs(1502, null, null);
			tracciato.gestisciEvento(7000, 2, args);

			//aggiorna il grid control
			foreach (Control c in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
			{
				if (c.GetType() == typeof(CDGridControl))
				{
					CDGridControl dg = (CDGridControl)c;
					dg.aggiorna();
				}
			}
			calcRot.drawChart();
		}

		/// <summary>
		/// Evento scatenato alla pressione del pulsante "Imposta colonne" del grid control di questa form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MyImpostaColonne_Click(object sender, System.EventArgs e)
		{
			//apre la maschera che permette di impostare le colonne visibili e il rispettivo ordine di visualizzazione
			gridControlCurrent.DataGridView1ImpostazioneColonne(sender, e);

			//punti 6-7 modifiche Andamento Cigli (paragrafo 9.11.6.2)
			if (TabControl1.SelectedIndex == 4)
			{
				//recupera i parametri di personalizzazione delle righe
				ArrayList ecs = new ArrayList();
				// p stays null when getCodiciRecord supplies no parameters; the static values are
				// then left unchanged.
				IParametri p = null;
				gridControlCurrent.DataTable.getCodiciRecord(ecs, ref p, 7000);//dovrebbe restituire la query "TRIPLETTA.CODICE_PARAMETRO = 'N_CORSIE_SX' OR TRIPLETTA.CODICE_PARAMETRO = 'N_CORSIE_DX' OR TRIPLETTA.CODICE_PARAMETRO = 'CODICI_PERSONALIZZATI_FUNZIONI_AC'"
				if (p != null)
				{
					// Only the parameter columns still listed in ColonneVisual update their static
					// field. For example, if only column 22001 is visible and p holds 3 for it,
					// nCorsieSxAll becomes 3, while nCorsieDxAll and codiciAll keep their earlier
					// values.
					for (int i = 0; i < gridControlCurrent.ColonneVisual.Count; i++)
					{
						DatoMgd dato_colstat = (DatoMgd)gridControlCurrent.ColonneVisual[i];

						if (dato_colstat.intero == 22001)//quando viene premuta le OK verranno tolte dall'elenco delle colonne visibili le colonne relative ai parametri (diventano inattive)
						{
							DatoMgd dato_ncorsie = new DatoMgd();
							p.getDato(dato_colstat.intero, dato_ncorsie);
							nCorsieSxAll = dato_ncorsie.intero;
						}
						else if (dato_colstat.intero == 22002)//quando viene premuta le OK verranno tolte dall'elenco delle colonne visibili le colonne relative ai parametri (diventano inattive)
						{
							DatoMgd dato_ncorsie = new DatoMgd();
							p.getDato(dato_colstat.intero, dato_ncorsie);
							nCorsieDxAll = dato_ncorsie.intero;
						}
						else if (dato_colstat.intero == 21301)//quando viene premuta le OK verranno tolte dall'elenco delle colonne visibili le colonne relative ai parametri (diventano inattive)
						{
							DatoMgd dato_codici = new DatoMgd();
							p.getDato(dato_colstat.intero, dato_codici);
							codiciAll = dato_codici.booleano;
						}
					}
				}
				// Set even when p was null, so later calls to SetColonneAllargamenti will write
				// the stored values, which are still the defaults if nothing was read.
				firstImpostaColonneAll = true;
			}
		}
		/// <summary>
		/// Writes the saved values into the tab 4 grid's parameters under ids 22001, 22002 and
		/// 21301. It then applies them to the visible columns through ImpostazioneColonne and
		/// refreshes the grid only when setNewParameters reports true. Example: the user chooses 3
		/// left lanes, switches to tab 1 and returns to tab 4; 3 is written back under id 22001.
		/// </summary>
		private void SetColonneAllargamenti()
		{
			if (firstImpostaColonneAll == false) return;

			ArrayList ecs = new ArrayList();
			IParametri pLocal = null;
			// pLocal stays null if no parameters are found, in which case nothing is written and
			// the grid is not refreshed.
			gridControlCurrent.DataTable.getCodiciRecord(ecs, ref pLocal, 7000);
			if (pLocal != null)//non serve general
			{
				DatoMgd dato = new DatoMgd(22001);
				dato.intero = nCorsieSxAll;
				pLocal.setDato(dato);
				dato = new DatoMgd(22002);
				dato.intero = nCorsieDxAll;
				pLocal.setDato(dato);
				dato = new DatoMgd(21301);
				dato.booleano = codiciAll;
				pLocal.setDato(dato);

				// The same column list and parameters are given both to the constructor and to
				// setNewParameters.
				bool rv = ((new ImpostazioneColonne(gridControlCurrent.ColonneVisual, pLocal, ImpostazioneColonne.TIPO.AndamentoCigli)).setNewParameters(gridControlCurrent.ColonneVisual, pLocal, ImpostazioneColonne.TIPO.AndamentoCigli));
				if (rv == true)
					gridControlCurrent.aggiorna();
			}
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button Ok;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button Aiuto;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.ToolStrip toolStripTab;
		private System.Windows.Forms.ToolStripButton RicalcolaRotazioni;
		private System.Windows.Forms.ToolStripButton Copia;
		private System.Windows.Forms.ToolStripButton Incolla;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton ImpostaPagina;
		private System.Windows.Forms.ToolStripButton AnteprimaDiStampa;
		private System.Windows.Forms.ToolStripButton Stampa;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton RicalcolaAllargamenti;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton Personalizza;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripLabel DataModifica;
		private System.Windows.Forms.ToolStripLabel DataCreazione;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The captions set here are the keys that traduciStringhe translates. The
		/// only Click handlers wired here are those of Ok, Cancel, Aiuto and the two recalculation
		/// buttons; the grid actions are attached at run time.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalcRotForm));
			this.Ok = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.Aiuto = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.toolStripTab = new System.Windows.Forms.ToolStrip();
			this.Copia = new System.Windows.Forms.ToolStripButton();
			this.Incolla = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ImpostaPagina = new System.Windows.Forms.ToolStripButton();
			this.AnteprimaDiStampa = new System.Windows.Forms.ToolStripButton();
			this.Stampa = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.RicalcolaRotazioni = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.RicalcolaAllargamenti = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.Personalizza = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.DataCreazione = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.DataModifica = new System.Windows.Forms.ToolStripLabel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.toolStripTab.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Ok
			// 
			this.Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Ok.Location = new System.Drawing.Point(536, 645);
			this.Ok.Name = "Ok";
			this.Ok.Size = new System.Drawing.Size(121, 23);
			this.Ok.TabIndex = 0;
			this.Ok.Text = "Ok";
			this.Ok.UseVisualStyleBackColor = true;
			this.Ok.Click += new System.EventHandler(this.Ok_Click);
			// 
			// Cancel
			// 
			this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(667, 645);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(121, 23);
			this.Cancel.TabIndex = 1;
			this.Cancel.Text = "Annulla";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// Aiuto
			// 
			this.Aiuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Aiuto.Location = new System.Drawing.Point(798, 645);
			this.Aiuto.Name = "Aiuto";
			this.Aiuto.Size = new System.Drawing.Size(121, 23);
			this.Aiuto.TabIndex = 2;
			this.Aiuto.Text = "?";
			this.Aiuto.UseVisualStyleBackColor = true;
			this.Aiuto.Click += new System.EventHandler(this.Aiuto_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(918, 428);
			this.tabControl1.TabIndex = 5;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.CalcRotFormSelectedIndexChanged);
			// 
			// toolStripTab
			// 
			this.toolStripTab.AutoSize = false;
			this.toolStripTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.Copia,
			this.Incolla,
			this.toolStripSeparator1,
			this.ImpostaPagina,
			this.AnteprimaDiStampa,
			this.Stampa,
			this.toolStripSeparator2,
			this.RicalcolaRotazioni,
			this.toolStripSeparator3,
			this.RicalcolaAllargamenti,
			this.toolStripSeparator4,
			this.Personalizza,
			this.toolStripSeparator5,
			this.DataCreazione,
			this.toolStripSeparator7,
			this.DataModifica});
			this.toolStripTab.Location = new System.Drawing.Point(0, 0);
			this.toolStripTab.Name = "toolStripTab";
			this.toolStripTab.Size = new System.Drawing.Size(922, 25);
			this.toolStripTab.TabIndex = 8;
			this.toolStripTab.Text = "toolStrip1";
			// 
			// Copia
			// 
			this.Copia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Copia.Image = ((System.Drawing.Image)(resources.GetObject("Copia.Image")));
			this.Copia.ImageTransparentColor = System.Drawing.Color.Black;
			this.Copia.Name = "Copia";
			this.Copia.Size = new System.Drawing.Size(23, 22);
			this.Copia.Text = "Copia";
			// 
			// Incolla
			// 
			this.Incolla.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Incolla.Image = ((System.Drawing.Image)(resources.GetObject("Incolla.Image")));
			this.Incolla.ImageTransparentColor = System.Drawing.Color.Black;
			this.Incolla.Name = "Incolla";
			this.Incolla.Size = new System.Drawing.Size(23, 22);
			this.Incolla.Text = "Incolla";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// ImpostaPagina
			// 
			this.ImpostaPagina.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ImpostaPagina.Image = ((System.Drawing.Image)(resources.GetObject("ImpostaPagina.Image")));
			this.ImpostaPagina.ImageTransparentColor = System.Drawing.Color.Black;
			this.ImpostaPagina.Name = "ImpostaPagina";
			this.ImpostaPagina.Size = new System.Drawing.Size(23, 22);
			this.ImpostaPagina.Text = "Imposta pagina";
			// 
			// AnteprimaDiStampa
			// 
			this.AnteprimaDiStampa.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.AnteprimaDiStampa.Image = ((System.Drawing.Image)(resources.GetObject("AnteprimaDiStampa.Image")));
			this.AnteprimaDiStampa.ImageTransparentColor = System.Drawing.Color.Black;
			this.AnteprimaDiStampa.Name = "AnteprimaDiStampa";
			this.AnteprimaDiStampa.Size = new System.Drawing.Size(23, 22);
			this.AnteprimaDiStampa.Text = "Anteprima di stampa";
			// 
			// Stampa
			// 
			this.Stampa.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Stampa.Image = ((System.Drawing.Image)(resources.GetObject("Stampa.Image")));
			this.Stampa.ImageTransparentColor = System.Drawing.Color.Black;
			this.Stampa.Name = "Stampa";
			this.Stampa.Size = new System.Drawing.Size(23, 22);
			this.Stampa.Text = "Stampa";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// RicalcolaRotazioni
			// 
			this.RicalcolaRotazioni.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.RicalcolaRotazioni.Image = ((System.Drawing.Image)(resources.GetObject("RicalcolaRotazioni.Image")));
			this.RicalcolaRotazioni.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.RicalcolaRotazioni.Name = "RicalcolaRotazioni";
			this.RicalcolaRotazioni.Size = new System.Drawing.Size(110, 22);
			this.RicalcolaRotazioni.Text = "Ricalcola Rotazioni";
			this.RicalcolaRotazioni.Click += new System.EventHandler(this.RicalcolaRotazioni_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// RicalcolaAllargamenti
			// 
			this.RicalcolaAllargamenti.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.RicalcolaAllargamenti.Image = ((System.Drawing.Image)(resources.GetObject("RicalcolaAllargamenti.Image")));
			this.RicalcolaAllargamenti.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.RicalcolaAllargamenti.Name = "RicalcolaAllargamenti";
			this.RicalcolaAllargamenti.Size = new System.Drawing.Size(129, 22);
			this.RicalcolaAllargamenti.Text = "Ricalcola Allargamenti";
			this.RicalcolaAllargamenti.Click += new System.EventHandler(this.RicalcolaAllargamenti_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// Personalizza
			// 
			this.Personalizza.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.Personalizza.Image = ((System.Drawing.Image)(resources.GetObject("Personalizza.Image")));
			this.Personalizza.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Personalizza.Name = "Personalizza";
			this.Personalizza.Size = new System.Drawing.Size(108, 22);
			this.Personalizza.Text = "Impostaz. colonne";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// DataCreazione
			// 
			this.DataCreazione.Name = "DataCreazione";
			this.DataCreazione.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.DataCreazione.Size = new System.Drawing.Size(0, 22);
			this.DataCreazione.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// DataModifica
			// 
			this.DataModifica.Name = "DataModifica";
			this.DataModifica.Size = new System.Drawing.Size(0, 22);
			this.DataModifica.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitContainer1.Location = new System.Drawing.Point(0, 28);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.splitContainer1.Size = new System.Drawing.Size(922, 611);
			this.splitContainer1.SplitterDistance = 432;
			this.splitContainer1.TabIndex = 10;
			// 
			// CalcRotForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(922, 672);
			this.Controls.Add(this.toolStripTab);
			this.Controls.Add(this.Aiuto);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.Ok);
			this.Controls.Add(this.splitContainer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CalcRotForm";
			this.Text = "Calcolo Rotazioni e Andamento Cigli";
			this.toolStripTab.ResumeLayout(false);
			this.toolStripTab.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
