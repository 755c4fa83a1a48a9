using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;



namespace Quatania.cdrilievo
{
	/// <summary>
	/// Description of cdrilievoForm.
	/// </summary>
	public partial class cdrilievoForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cdrilievoForm));
            this.Ok = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.Aiuto = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.NuovoRilievo = new System.Windows.Forms.ToolStripButton();
            this.toolStripCaricaRilievo = new System.Windows.Forms.ToolStripButton();
            this.SalvaRilievo = new System.Windows.Forms.ToolStripButton();
            this.SalvaConNomeRilievo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripStrumenti = new System.Windows.Forms.ToolStripButton();
            this.toolStripCodici = new System.Windows.Forms.ToolStripButton();
            this.toolStripArchivioGPS = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.Importazione = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.treeViewRilievi = new System.Windows.Forms.TreeView();
            this.contextMenuRilievi = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.scaricaRilievoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.aggiornaLibrettoDaDisegnoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.rinominaCatastaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.ordinaLibrettoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.importaRilievoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.esportaRilievoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.labelDictionary = new System.Windows.Forms.Label();
            this.panelDictionary = new System.Windows.Forms.Panel();
            this.textBoxMessaggi = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TabLetture = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.toolStripTab = new System.Windows.Forms.ToolStrip();
            this.CopiaLetture = new System.Windows.Forms.ToolStripButton();
            this.IncollaLetture = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ImpostaPaginaLetture = new System.Windows.Forms.ToolStripButton();
            this.AnteprimaDiStampaLetture = new System.Windows.Forms.ToolStripButton();
            this.StampaLetture = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.Personalizza = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonOperazioni = new System.Windows.Forms.ToolStripDropDownButton();
            this.ricalcoladaquoteassegnate = new System.Windows.Forms.ToolStripMenuItem();
            this.eliminaStazioniGPSVuote = new System.Windows.Forms.ToolStripMenuItem();
            this.raggruppaStazioniConStessoNome = new System.Windows.Forms.ToolStripMenuItem();
            this.GpsStazioniELettureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonErroriDiRicalcolo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonTAF = new System.Windows.Forms.ToolStripMenuItem();
            this.generaLibretto = new System.Windows.Forms.ToolStripMenuItem();
            this.rototraslazione = new System.Windows.Forms.ToolStripMenuItem();
            this.proiezioneDal = new System.Windows.Forms.ToolStripMenuItem();
            this.proiezioneNel = new System.Windows.Forms.ToolStripMenuItem();
            this.aggiungiPuntiNotiDaPregeoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonAddPNDis = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonMutueDistanze = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonAddPDis = new System.Windows.Forms.ToolStripMenuItem();
            this.ordinaPuntiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aggiungiLetturaDaArchivioPuntiGPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aggiungiLettureDaCoordinateGeograficheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.DataCreazione = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.DataModifica = new System.Windows.Forms.ToolStripLabel();
            this.tabImpostazioni = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.panelDatiAmbientali = new System.Windows.Forms.Panel();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.panelDisegno = new System.Windows.Forms.Panel();
            this.tabPREGEO = new System.Windows.Forms.TabPage();
            this.panelDatiGenPregeo = new System.Windows.Forms.Panel();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.PanelDatiPregeoDictionary = new System.Windows.Forms.Panel();
            this.panelLibrettoDat = new System.Windows.Forms.Panel();
            this.richTextBoxLibrettoDat = new System.Windows.Forms.RichTextBox();
            this.tabCalcolo = new System.Windows.Forms.TabPage();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.panelCalcolo = new System.Windows.Forms.Panel();
            this.buttonCalcola = new System.Windows.Forms.Button();
            this.toolStripCalcolo = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonModalitaCalcolo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTipoCalcolo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCompensazione = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpzioniCalcolo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonControlloErrori = new System.Windows.Forms.ToolStripButton();
            this.tabPageInformazioni = new System.Windows.Forms.TabPage();
            this.textBoxInformazioni = new System.Windows.Forms.TextBox();
            this.fileName = new System.Windows.Forms.Label();
            this.contextMenuRilievi2Level = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.elimina2LevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.contextMenuRilievi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.panelDictionary.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.TabLetture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.toolStripTab.SuspendLayout();
            this.tabImpostazioni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            this.tabPREGEO.SuspendLayout();
            this.panelDatiGenPregeo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            this.panelLibrettoDat.SuspendLayout();
            this.tabCalcolo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).BeginInit();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
            this.toolStripCalcolo.SuspendLayout();
            this.tabPageInformazioni.SuspendLayout();
            this.contextMenuRilievi2Level.SuspendLayout();
            this.SuspendLayout();
            // 
            // Ok
            // 
            this.Ok.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Ok.Location = new System.Drawing.Point(524, 10);
            this.Ok.Name = "Ok";
            this.Ok.Size = new System.Drawing.Size(121, 26);
            this.Ok.TabIndex = 0;
            this.Ok.Text = "Ok";
            this.Ok.UseVisualStyleBackColor = true;
            // 
            // Cancel
            // 
            this.Cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(655, 10);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(121, 26);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "Annulla";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // Aiuto
            // 
            this.Aiuto.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Aiuto.Location = new System.Drawing.Point(786, 10);
            this.Aiuto.Name = "Aiuto";
            this.Aiuto.Size = new System.Drawing.Size(121, 26);
            this.Aiuto.TabIndex = 2;
            this.Aiuto.Text = "?";
            this.Aiuto.UseVisualStyleBackColor = true;
            this.Aiuto.Click += new System.EventHandler(this.Aiuto_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer7);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.fileName);
            this.splitContainer2.Panel2.Controls.Add(this.Cancel);
            this.splitContainer2.Panel2.Controls.Add(this.Ok);
            this.splitContainer2.Panel2.Controls.Add(this.Aiuto);
            this.splitContainer2.Size = new System.Drawing.Size(914, 611);
            this.splitContainer2.SplitterDistance = 558;
            this.splitContainer2.TabIndex = 11;
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer7.Size = new System.Drawing.Size(914, 558);
            this.splitContainer7.SplitterDistance = 25;
            this.splitContainer7.TabIndex = 11;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NuovoRilievo,
            this.toolStripCaricaRilievo,
            this.SalvaRilievo,
            this.SalvaConNomeRilievo,
            this.toolStripSeparator3,
            this.toolStripStrumenti,
            this.toolStripCodici,
            this.toolStripArchivioGPS,
            this.toolStripButtonMonitor,
            this.toolStripSeparator14,
            this.Importazione});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(914, 25);
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // NuovoRilievo
            // 
            this.NuovoRilievo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NuovoRilievo.Image = global::Quatania.cdrilievo.Properties.Resources.nuovo;
            this.NuovoRilievo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NuovoRilievo.Name = "NuovoRilievo";
            this.NuovoRilievo.Size = new System.Drawing.Size(23, 22);
            this.NuovoRilievo.Tag = "Nuovo Rilievo";
            this.NuovoRilievo.Text = "Nuovo Rilievo";
            this.NuovoRilievo.Click += new System.EventHandler(this.NuovoRilievo_Click);
            // 
            // toolStripCaricaRilievo
            // 
            this.toolStripCaricaRilievo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripCaricaRilievo.Image = global::Quatania.cdrilievo.Properties.Resources.apri;
            this.toolStripCaricaRilievo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripCaricaRilievo.Name = "toolStripCaricaRilievo";
            this.toolStripCaricaRilievo.Size = new System.Drawing.Size(23, 22);
            this.toolStripCaricaRilievo.Tag = "Apri Rilievo";
            this.toolStripCaricaRilievo.Text = "Apri Rilievo";
            this.toolStripCaricaRilievo.Click += new System.EventHandler(this.toolStripCaricaRilievo_Click);
            // 
            // SalvaRilievo
            // 
            this.SalvaRilievo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SalvaRilievo.Enabled = false;
            this.SalvaRilievo.Image = global::Quatania.cdrilievo.Properties.Resources.salva;
            this.SalvaRilievo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SalvaRilievo.Name = "SalvaRilievo";
            this.SalvaRilievo.Size = new System.Drawing.Size(23, 22);
            this.SalvaRilievo.Tag = "Salva il rilievo";
            this.SalvaRilievo.Text = "Salva il rilievo";
            this.SalvaRilievo.Click += new System.EventHandler(this.SalvaRilievo_Click);
            // 
            // SalvaConNomeRilievo
            // 
            this.SalvaConNomeRilievo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SalvaConNomeRilievo.Enabled = false;
            this.SalvaConNomeRilievo.Image = global::Quatania.cdrilievo.Properties.Resources.salvanome;
            this.SalvaConNomeRilievo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SalvaConNomeRilievo.Name = "SalvaConNomeRilievo";
            this.SalvaConNomeRilievo.Size = new System.Drawing.Size(23, 22);
            this.SalvaConNomeRilievo.Tag = "Salva una copia del rilievo con nome...";
            this.SalvaConNomeRilievo.Text = "Salva una copia del rilievo con nome...";
            this.SalvaConNomeRilievo.Click += new System.EventHandler(this.SalvaConNomeRilievo_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripStrumenti
            // 
            this.toolStripStrumenti.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStrumenti.Image = global::Quatania.cdrilievo.Properties.Resources.STRUMENTI;
            this.toolStripStrumenti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripStrumenti.Name = "toolStripStrumenti";
            this.toolStripStrumenti.Size = new System.Drawing.Size(23, 22);
            this.toolStripStrumenti.Tag = "Strumenti";
            this.toolStripStrumenti.Text = "Strumenti";
            this.toolStripStrumenti.Click += new System.EventHandler(this.toolStripStrumenti_Click);
            // 
            // toolStripCodici
            // 
            this.toolStripCodici.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripCodici.Image = global::Quatania.cdrilievo.Properties.Resources.codici;
            this.toolStripCodici.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripCodici.Name = "toolStripCodici";
            this.toolStripCodici.Size = new System.Drawing.Size(23, 22);
            this.toolStripCodici.Tag = "Codici";
            this.toolStripCodici.Text = "Codici";
            this.toolStripCodici.Click += new System.EventHandler(this.toolStripCodici_Click);
            // 
            // toolStripArchivioGPS
            // 
            this.toolStripArchivioGPS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripArchivioGPS.Image = global::Quatania.cdrilievo.Properties.Resources.gpsarchive;
            this.toolStripArchivioGPS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripArchivioGPS.Name = "toolStripArchivioGPS";
            this.toolStripArchivioGPS.Size = new System.Drawing.Size(23, 22);
            this.toolStripArchivioGPS.Tag = "Archivio Punti GPS";
            this.toolStripArchivioGPS.Text = "Archivio Punti GPS";
            this.toolStripArchivioGPS.Click += new System.EventHandler(this.toolStripArchivioGPS_Click);
            // 
            // toolStripButtonMonitor
            // 
            this.toolStripButtonMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMonitor.Image = global::Quatania.cdrilievo.Properties.Resources.monitor;
            this.toolStripButtonMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMonitor.Name = "toolStripButtonMonitor";
            this.toolStripButtonMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMonitor.Text = "Monitoraggio rilievi";
            this.toolStripButtonMonitor.Click += new System.EventHandler(this.toolStripButtonMonitor_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // Importazione
            // 
            this.Importazione.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Importazione.Image = global::Quatania.cdrilievo.Properties.Resources.importa;
            this.Importazione.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Importazione.Name = "Importazione";
            this.Importazione.Size = new System.Drawing.Size(23, 22);
            this.Importazione.Tag = "Importazione";
            this.Importazione.Text = "Importazione";
            this.Importazione.Click += new System.EventHandler(this.Importazione_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(914, 529);
            this.splitContainer1.SplitterDistance = 290;
            this.splitContainer1.TabIndex = 10;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.treeViewRilievi);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer3.Size = new System.Drawing.Size(290, 529);
            this.splitContainer3.SplitterDistance = 197;
            this.splitContainer3.TabIndex = 0;
            // 
            // treeViewRilievi
            // 
            this.treeViewRilievi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewRilievi.HideSelection = false;
            this.treeViewRilievi.ImageIndex = 0;
            this.treeViewRilievi.ImageList = this.imageList1;
            this.treeViewRilievi.Location = new System.Drawing.Point(0, 0);
            this.treeViewRilievi.Name = "treeViewRilievi";
            this.treeViewRilievi.SelectedImageIndex = 0;
            this.treeViewRilievi.Size = new System.Drawing.Size(290, 197);
            this.treeViewRilievi.TabIndex = 0;
            this.treeViewRilievi.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewRilievi_AfterSelect);
            this.treeViewRilievi.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewRilievi_NodeMouseClick);
            // 
            // contextMenuRilievi
            // 
            this.contextMenuRilievi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scaricaRilievoToolStripMenuItem,
            this.toolStripSeparator7,
            this.aggiornaLibrettoDaDisegnoToolStripMenuItem,
            this.toolStripSeparator11,
            this.associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem,
            this.toolStripSeparator8,
            this.rinominaCatastaleToolStripMenuItem,
            this.toolStripSeparator9,
            this.ordinaLibrettoToolStripMenuItem,
            this.toolStripSeparator10,
            this.importaRilievoToolStripMenuItem,
            this.toolStripSeparator15,
            this.creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem,
            this.toolStripSeparator12,
            this.esportaRilievoToolStripMenuItem,
            this.toolStripSeparator13,
            this.reportToolStripMenuItem});
            this.contextMenuRilievi.Name = "contextMenuRilievi";
            this.contextMenuRilievi.Size = new System.Drawing.Size(340, 272);
            // 
            // scaricaRilievoToolStripMenuItem
            // 
            this.scaricaRilievoToolStripMenuItem.Name = "scaricaRilievoToolStripMenuItem";
            this.scaricaRilievoToolStripMenuItem.Size = new System.Drawing.Size(339, 22);
            this.scaricaRilievoToolStripMenuItem.Text = "Scarica Rilievo";
            this.scaricaRilievoToolStripMenuItem.Click += new System.EventHandler(this.scaricaRilievoToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(336, 6);
            // 
            // aggiornaLibrettoDaDisegnoToolStripMenuItem
            // 
            this.aggiornaLibrettoDaDisegnoToolStripMenuItem.Name = "aggiornaLibrettoDaDisegnoToolStripMenuItem";
            this.aggiornaLibrettoDaDisegnoToolStripMenuItem.Size = new System.Drawing.Size(339, 22);
            this.aggiornaLibrettoDaDisegnoToolStripMenuItem.Text = "Aggiorna libretto da disegno";
            this.aggiornaLibrettoDaDisegnoToolStripMenuItem.Click += new System.EventHandler(this.aggiornaLibrettoDaDisegnoToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(336, 6);
            // 
            // associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem
            // 
            this.associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem.Name = "associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem";
            this.associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem.Size = new System.Drawing.Size(339, 22);
            this.associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem.Text = "Associazione Automatica Codice - Nota - Simbolo";
            this.associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem.Click += new System.EventHandler(this.associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(336, 6);
            // 
            // rinominaCatastaleToolStripMenuItem
            // 
            this.rinominaCatastaleToolStripMenuItem.Name = "rinominaCatastaleToolStripMenuItem";
            this.rinominaCatastaleToolStripMenuItem.Size = new System.Drawing.Size(339, 22);
            this.rinominaCatastaleToolStripMenuItem.Text = "Rinomina catastale";
            this.rinominaCatastaleToolStripMenuItem.Click += new System.EventHandler(this.rinominaCatastaleToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(336, 6);
            // 
            // ordinaLibrettoToolStripMenuItem
            // 
            this.ordinaLibrettoToolStripMenuItem.Name = "ordinaLibrettoToolStripMenuItem";
            this.ordinaLibrettoToolStripMenuItem.Size = new System.Drawing.Size(339, 22);
            this.ordinaLibrettoToolStripMenuItem.Text = "Ordina libretto";
            this.ordinaLibrettoToolStripMenuItem.Click += new System.EventHandler(this.ordinaLibrettoToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(336, 6);
            // 
            // importaRilievoToolStripMenuItem
            // 
            this.importaRilievoToolStripMenuItem.Name = "importaRilievoToolStripMenuItem";
            this.importaRilievoToolStripMenuItem.Size = new System.Drawing.Size(339, 22);
            this.importaRilievoToolStripMenuItem.Text = "Importa e Unisci Rilievo";
            this.importaRilievoToolStripMenuItem.Click += new System.EventHandler(this.importaRilievoToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(336, 6);
            // 
            // creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem
            // 
            this.creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem.Name = "creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem";
            this.creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem.Size = new System.Drawing.Size(339, 22);
            this.creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem.Text = "Crea libretto GPS da punti geografici";
            this.creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem.Click += new System.EventHandler(this.creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(336, 6);
            // 
            // esportaRilievoToolStripMenuItem
            // 
            this.esportaRilievoToolStripMenuItem.Name = "esportaRilievoToolStripMenuItem";
            this.esportaRilievoToolStripMenuItem.Size = new System.Drawing.Size(339, 22);
            this.esportaRilievoToolStripMenuItem.Text = "Esporta Rilievo";
            this.esportaRilievoToolStripMenuItem.Click += new System.EventHandler(this.esportaRilievoToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(336, 6);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(339, 22);
            this.reportToolStripMenuItem.Text = "Report...";
            this.reportToolStripMenuItem.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "RILIEVO_spunta.png");
            this.imageList1.Images.SetKeyName(1, "STAZIONI.png");
            this.imageList1.Images.SetKeyName(2, "PUNTI_NOTI.png");
            this.imageList1.Images.SetKeyName(3, "ALLINEAMENTI.png");
            this.imageList1.Images.SetKeyName(4, "STAZIONI_GPS.png");
            this.imageList1.Images.SetKeyName(5, "PUNTI.png");
            this.imageList1.Images.SetKeyName(6, "LIVELLAZIONE.png");
            this.imageList1.Images.SetKeyName(7, "LINEE.png");
            this.imageList1.Images.SetKeyName(8, "POLIGONALI.png");
            this.imageList1.Images.SetKeyName(9, "CONTORNI.png");
            this.imageList1.Images.SetKeyName(10, "RILIEVO_X.png");
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.labelDictionary);
            this.splitContainer5.Panel1MinSize = 15;
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.panelDictionary);
            this.splitContainer5.Size = new System.Drawing.Size(290, 328);
            this.splitContainer5.SplitterDistance = 25;
            this.splitContainer5.TabIndex = 1;
            // 
            // labelDictionary
            // 
            this.labelDictionary.AutoSize = true;
            this.labelDictionary.Location = new System.Drawing.Point(7, 1);
            this.labelDictionary.Name = "labelDictionary";
            this.labelDictionary.Size = new System.Drawing.Size(35, 13);
            this.labelDictionary.TabIndex = 0;
            this.labelDictionary.Text = "label1";
            this.labelDictionary.Visible = false;
            // 
            // panelDictionary
            // 
            this.panelDictionary.BackColor = System.Drawing.Color.White;
            this.panelDictionary.Controls.Add(this.textBoxMessaggi);
            this.panelDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDictionary.Location = new System.Drawing.Point(0, 0);
            this.panelDictionary.Name = "panelDictionary";
            this.panelDictionary.Size = new System.Drawing.Size(290, 299);
            this.panelDictionary.TabIndex = 0;
            // 
            // textBoxMessaggi
            // 
            this.textBoxMessaggi.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMessaggi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMessaggi.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBoxMessaggi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMessaggi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxMessaggi.Location = new System.Drawing.Point(0, 0);
            this.textBoxMessaggi.Multiline = true;
            this.textBoxMessaggi.Name = "textBoxMessaggi";
            this.textBoxMessaggi.ReadOnly = true;
            this.textBoxMessaggi.Size = new System.Drawing.Size(290, 299);
            this.textBoxMessaggi.TabIndex = 3;
            this.textBoxMessaggi.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TabLetture);
            this.tabControl1.Controls.Add(this.tabImpostazioni);
            this.tabControl1.Controls.Add(this.tabPREGEO);
            this.tabControl1.Controls.Add(this.tabCalcolo);
            this.tabControl1.Controls.Add(this.tabPageInformazioni);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(620, 529);
            this.tabControl1.TabIndex = 9;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // TabLetture
            // 
            this.TabLetture.Controls.Add(this.splitContainer6);
            this.TabLetture.Location = new System.Drawing.Point(4, 22);
            this.TabLetture.Name = "TabLetture";
            this.TabLetture.Padding = new System.Windows.Forms.Padding(3);
            this.TabLetture.Size = new System.Drawing.Size(612, 503);
            this.TabLetture.TabIndex = 0;
            this.TabLetture.Text = "Letture";
            this.TabLetture.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(3, 3);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer6.Panel1.Controls.Add(this.toolStripTab);
            this.splitContainer6.Size = new System.Drawing.Size(606, 497);
            this.splitContainer6.SplitterDistance = 30;
            this.splitContainer6.TabIndex = 9;
            // 
            // toolStripTab
            // 
            this.toolStripTab.AutoSize = false;
            this.toolStripTab.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopiaLetture,
            this.IncollaLetture,
            this.toolStripSeparator1,
            this.ImpostaPaginaLetture,
            this.AnteprimaDiStampaLetture,
            this.StampaLetture,
            this.toolStripSeparator4,
            this.Personalizza,
            this.toolStripSeparator2,
            this.toolStripDropDownButtonOperazioni,
            this.toolStripSeparator5,
            this.DataCreazione,
            this.toolStripSeparator6,
            this.DataModifica});
            this.toolStripTab.Location = new System.Drawing.Point(0, 0);
            this.toolStripTab.Name = "toolStripTab";
            this.toolStripTab.Size = new System.Drawing.Size(606, 30);
            this.toolStripTab.TabIndex = 8;
            this.toolStripTab.Text = "toolStrip1";
            // 
            // CopiaLetture
            // 
            this.CopiaLetture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CopiaLetture.Enabled = false;
            this.CopiaLetture.Image = ((System.Drawing.Image)(resources.GetObject("CopiaLetture.Image")));
            this.CopiaLetture.ImageTransparentColor = System.Drawing.Color.Black;
            this.CopiaLetture.Name = "CopiaLetture";
            this.CopiaLetture.Size = new System.Drawing.Size(23, 27);
            this.CopiaLetture.Tag = "Copia";
            this.CopiaLetture.Text = "Copia";
            // 
            // IncollaLetture
            // 
            this.IncollaLetture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.IncollaLetture.Enabled = false;
            this.IncollaLetture.Image = ((System.Drawing.Image)(resources.GetObject("IncollaLetture.Image")));
            this.IncollaLetture.ImageTransparentColor = System.Drawing.Color.Black;
            this.IncollaLetture.Name = "IncollaLetture";
            this.IncollaLetture.Size = new System.Drawing.Size(23, 27);
            this.IncollaLetture.Tag = "Incolla";
            this.IncollaLetture.Text = "Incolla";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // ImpostaPaginaLetture
            // 
            this.ImpostaPaginaLetture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ImpostaPaginaLetture.Enabled = false;
            this.ImpostaPaginaLetture.Image = ((System.Drawing.Image)(resources.GetObject("ImpostaPaginaLetture.Image")));
            this.ImpostaPaginaLetture.ImageTransparentColor = System.Drawing.Color.Black;
            this.ImpostaPaginaLetture.Name = "ImpostaPaginaLetture";
            this.ImpostaPaginaLetture.Size = new System.Drawing.Size(23, 27);
            this.ImpostaPaginaLetture.Tag = "Imposta pagina";
            this.ImpostaPaginaLetture.Text = "Imposta pagina";
            // 
            // AnteprimaDiStampaLetture
            // 
            this.AnteprimaDiStampaLetture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AnteprimaDiStampaLetture.Enabled = false;
            this.AnteprimaDiStampaLetture.Image = ((System.Drawing.Image)(resources.GetObject("AnteprimaDiStampaLetture.Image")));
            this.AnteprimaDiStampaLetture.ImageTransparentColor = System.Drawing.Color.Black;
            this.AnteprimaDiStampaLetture.Name = "AnteprimaDiStampaLetture";
            this.AnteprimaDiStampaLetture.Size = new System.Drawing.Size(23, 27);
            this.AnteprimaDiStampaLetture.Tag = "Anteprima di stampa";
            this.AnteprimaDiStampaLetture.Text = "Anteprima di stampa";
            // 
            // StampaLetture
            // 
            this.StampaLetture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.StampaLetture.Enabled = false;
            this.StampaLetture.Image = ((System.Drawing.Image)(resources.GetObject("StampaLetture.Image")));
            this.StampaLetture.ImageTransparentColor = System.Drawing.Color.Black;
            this.StampaLetture.Name = "StampaLetture";
            this.StampaLetture.Size = new System.Drawing.Size(23, 27);
            this.StampaLetture.Tag = "Stampa";
            this.StampaLetture.Text = "Stampa";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 30);
            // 
            // Personalizza
            // 
            this.Personalizza.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Personalizza.Image = ((System.Drawing.Image)(resources.GetObject("Personalizza.Image")));
            this.Personalizza.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Personalizza.Name = "Personalizza";
            this.Personalizza.Size = new System.Drawing.Size(110, 27);
            this.Personalizza.Text = "Impostaz. Colonne";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // toolStripDropDownButtonOperazioni
            // 
            this.toolStripDropDownButtonOperazioni.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonOperazioni.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ricalcoladaquoteassegnate,
            this.eliminaStazioniGPSVuote,
            this.raggruppaStazioniConStessoNome,
            this.GpsStazioniELettureToolStripMenuItem,
            this.toolStripButtonErroriDiRicalcolo,
            this.toolStripButtonTAF,
            this.generaLibretto,
            this.rototraslazione,
            this.proiezioneDal,
            this.proiezioneNel,
            this.aggiungiPuntiNotiDaPregeoToolStripMenuItem,
            this.toolStripButtonAddPNDis,
            this.toolStripButtonMutueDistanze,
            this.toolStripButtonAddPDis,
            this.ordinaPuntiToolStripMenuItem,
            this.aggiungiLetturaDaArchivioPuntiGPSToolStripMenuItem,
            this.aggiungiLettureDaCoordinateGeograficheToolStripMenuItem});
            this.toolStripDropDownButtonOperazioni.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonOperazioni.Image")));
            this.toolStripDropDownButtonOperazioni.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonOperazioni.Name = "toolStripDropDownButtonOperazioni";
            this.toolStripDropDownButtonOperazioni.Size = new System.Drawing.Size(77, 27);
            this.toolStripDropDownButtonOperazioni.Text = "Operazioni";
            // 
            // ricalcoladaquoteassegnate
            // 
            this.ricalcoladaquoteassegnate.Image = global::Quatania.cdrilievo.Properties.Resources.calculator;
            this.ricalcoladaquoteassegnate.Name = "ricalcoladaquoteassegnate";
            this.ricalcoladaquoteassegnate.Size = new System.Drawing.Size(278, 22);
            this.ricalcoladaquoteassegnate.Text = "Ricalcola da quote assegnate";
            this.ricalcoladaquoteassegnate.Click += new System.EventHandler(this.ricalcoladaquoteassegnate_Click);
            // 
            // eliminaStazioniGPSVuote
            // 
            this.eliminaStazioniGPSVuote.Image = global::Quatania.cdrilievo.Properties.Resources.canc;
            this.eliminaStazioniGPSVuote.Name = "eliminaStazioniGPSVuote";
            this.eliminaStazioniGPSVuote.Size = new System.Drawing.Size(278, 22);
            this.eliminaStazioniGPSVuote.Text = "Elimina stazioni Gps vuote";
            this.eliminaStazioniGPSVuote.Click += new System.EventHandler(this.eliminaStazioniGPSVuote_Click);
            // 
            // raggruppaStazioniConStessoNome
            // 
            this.raggruppaStazioniConStessoNome.Image = global::Quatania.cdrilievo.Properties.Resources.raggruppa;
            this.raggruppaStazioniConStessoNome.Name = "raggruppaStazioniConStessoNome";
            this.raggruppaStazioniConStessoNome.Size = new System.Drawing.Size(278, 22);
            this.raggruppaStazioniConStessoNome.Text = "Raggruppa Stazioni Gps uguali";
            this.raggruppaStazioniConStessoNome.Click += new System.EventHandler(this.raggruppaStazioniConStessoNome_Click);
            // 
            // GpsStazioniELettureToolStripMenuItem
            // 
            this.GpsStazioniELettureToolStripMenuItem.Name = "GpsStazioniELettureToolStripMenuItem";
            this.GpsStazioniELettureToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.GpsStazioniELettureToolStripMenuItem.Text = "GPS->Stazioni e Letture";
            this.GpsStazioniELettureToolStripMenuItem.Click += new System.EventHandler(this.gPSStazioniELettureToolStripMenuItem_Click);
            // 
            // toolStripButtonErroriDiRicalcolo
            // 
            this.toolStripButtonErroriDiRicalcolo.Name = "toolStripButtonErroriDiRicalcolo";
            this.toolStripButtonErroriDiRicalcolo.Size = new System.Drawing.Size(278, 22);
            this.toolStripButtonErroriDiRicalcolo.Text = "Errori di calcolo";
            this.toolStripButtonErroriDiRicalcolo.Click += new System.EventHandler(this.toolStripButtonErroriDiRicalcolo_Click);
            // 
            // toolStripButtonTAF
            // 
            this.toolStripButtonTAF.Name = "toolStripButtonTAF";
            this.toolStripButtonTAF.Size = new System.Drawing.Size(278, 22);
            this.toolStripButtonTAF.Text = "Aggiungi Punti Noti dalla TAF";
            this.toolStripButtonTAF.Click += new System.EventHandler(this.toolStripButtonTAF_Click);
            // 
            // generaLibretto
            // 
            this.generaLibretto.Name = "generaLibretto";
            this.generaLibretto.Size = new System.Drawing.Size(278, 22);
            this.generaLibretto.Text = "Genera libretto";
            this.generaLibretto.Click += new System.EventHandler(this.generaLibretto_Click);
            // 
            // rototraslazione
            // 
            this.rototraslazione.Name = "rototraslazione";
            this.rototraslazione.Size = new System.Drawing.Size(278, 22);
            this.rototraslazione.Text = "Rototraslazione";
            this.rototraslazione.Click += new System.EventHandler(this.rototraslazione_Click);
            // 
            // proiezioneDal
            // 
            this.proiezioneDal.Name = "proiezioneDal";
            this.proiezioneDal.Size = new System.Drawing.Size(278, 22);
            this.proiezioneDal.Text = "Proiezione dal rif. 3D alla sfera tan.";
            this.proiezioneDal.Click += new System.EventHandler(this.proiezioneDal_Click);
            // 
            // proiezioneNel
            // 
            this.proiezioneNel.Name = "proiezioneNel";
            this.proiezioneNel.Size = new System.Drawing.Size(278, 22);
            this.proiezioneNel.Text = "Proiezione nel rif. 3D tan. alla sfera";
            this.proiezioneNel.Click += new System.EventHandler(this.proiezioneNel_Click);
            // 
            // aggiungiPuntiNotiDaPregeoToolStripMenuItem
            // 
            this.aggiungiPuntiNotiDaPregeoToolStripMenuItem.Name = "aggiungiPuntiNotiDaPregeoToolStripMenuItem";
            this.aggiungiPuntiNotiDaPregeoToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.aggiungiPuntiNotiDaPregeoToolStripMenuItem.Text = "Aggiungi Punti Noti da Pregeo...";
            this.aggiungiPuntiNotiDaPregeoToolStripMenuItem.Click += new System.EventHandler(this.aggiungiPuntiNotiDaPregeoToolStripMenuItem_Click);
            // 
            // toolStripButtonAddPNDis
            // 
            this.toolStripButtonAddPNDis.Name = "toolStripButtonAddPNDis";
            this.toolStripButtonAddPNDis.Size = new System.Drawing.Size(278, 22);
            this.toolStripButtonAddPNDis.Text = "Aggiungi Punti Noti da Disegno...";
            this.toolStripButtonAddPNDis.Click += new System.EventHandler(this.toolStripButtonAddPNDis_Click);
            // 
            // toolStripButtonMutueDistanze
            // 
            this.toolStripButtonMutueDistanze.Name = "toolStripButtonMutueDistanze";
            this.toolStripButtonMutueDistanze.Size = new System.Drawing.Size(278, 22);
            this.toolStripButtonMutueDistanze.Text = "Mutue distanze";
            this.toolStripButtonMutueDistanze.Click += new System.EventHandler(this.mutueDistanze_Click);
            // 
            // toolStripButtonAddPDis
            // 
            this.toolStripButtonAddPDis.Name = "toolStripButtonAddPDis";
            this.toolStripButtonAddPDis.Size = new System.Drawing.Size(278, 22);
            this.toolStripButtonAddPDis.Text = "Aggiungi Punti da Disegno...";
            this.toolStripButtonAddPDis.Click += new System.EventHandler(this.toolStripButtonAddPDis_Click);
            // 
            // ordinaPuntiToolStripMenuItem
            // 
            this.ordinaPuntiToolStripMenuItem.Name = "ordinaPuntiToolStripMenuItem";
            this.ordinaPuntiToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.ordinaPuntiToolStripMenuItem.Text = "Ordina Punti";
            this.ordinaPuntiToolStripMenuItem.Click += new System.EventHandler(this.ordinaPuntiToolStripMenuItem_Click);
            // 
            // aggiungiLetturaDaArchivioPuntiGPSToolStripMenuItem
            // 
            this.aggiungiLetturaDaArchivioPuntiGPSToolStripMenuItem.Name = "aggiungiLetturaDaArchivioPuntiGPSToolStripMenuItem";
            this.aggiungiLetturaDaArchivioPuntiGPSToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.aggiungiLetturaDaArchivioPuntiGPSToolStripMenuItem.Text = "Aggiungi lettura da Archivio punti GPS";
            this.aggiungiLetturaDaArchivioPuntiGPSToolStripMenuItem.Click += new System.EventHandler(this.aggiungiLettureDaArchivioPuntiGPSToolStripMenuItem_Click);
            // 
            // aggiungiLettureDaCoordinateGeograficheToolStripMenuItem
            // 
            this.aggiungiLettureDaCoordinateGeograficheToolStripMenuItem.Name = "aggiungiLettureDaCoordinateGeograficheToolStripMenuItem";
            this.aggiungiLettureDaCoordinateGeograficheToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.aggiungiLettureDaCoordinateGeograficheToolStripMenuItem.Text = "Aggiungi letture da punti geografici";
            this.aggiungiLettureDaCoordinateGeograficheToolStripMenuItem.Click += new System.EventHandler(this.aggiungiLettureDaCoordinateGeograficheToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 30);
            this.toolStripSeparator5.Visible = false;
            // 
            // DataCreazione
            // 
            this.DataCreazione.Name = "DataCreazione";
            this.DataCreazione.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DataCreazione.Size = new System.Drawing.Size(0, 27);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 30);
            this.toolStripSeparator6.Visible = false;
            // 
            // DataModifica
            // 
            this.DataModifica.Name = "DataModifica";
            this.DataModifica.Size = new System.Drawing.Size(0, 27);
            // 
            // tabImpostazioni
            // 
            this.tabImpostazioni.Controls.Add(this.splitContainer4);
            this.tabImpostazioni.Location = new System.Drawing.Point(4, 22);
            this.tabImpostazioni.Name = "tabImpostazioni";
            this.tabImpostazioni.Padding = new System.Windows.Forms.Padding(3);
            this.tabImpostazioni.Size = new System.Drawing.Size(612, 503);
            this.tabImpostazioni.TabIndex = 1;
            this.tabImpostazioni.Text = "Impostazioni";
            this.tabImpostazioni.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.Location = new System.Drawing.Point(3, 3);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer8);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer9);
            this.splitContainer4.Size = new System.Drawing.Size(606, 497);
            this.splitContainer4.SplitterDistance = 345;
            this.splitContainer4.TabIndex = 0;
            // 
            // splitContainer8
            // 
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer8.IsSplitterFixed = true;
            this.splitContainer8.Location = new System.Drawing.Point(0, 0);
            this.splitContainer8.Name = "splitContainer8";
            this.splitContainer8.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer8.Panel1
            // 
            this.splitContainer8.Panel1.Controls.Add(this.label2);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.panelDatiAmbientali);
            this.splitContainer8.Size = new System.Drawing.Size(345, 497);
            this.splitContainer8.SplitterDistance = 25;
            this.splitContainer8.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Dati ambientali";
            // 
            // panelDatiAmbientali
            // 
            this.panelDatiAmbientali.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDatiAmbientali.Location = new System.Drawing.Point(0, 0);
            this.panelDatiAmbientali.Name = "panelDatiAmbientali";
            this.panelDatiAmbientali.Size = new System.Drawing.Size(345, 468);
            this.panelDatiAmbientali.TabIndex = 0;
            // 
            // splitContainer9
            // 
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer9.IsSplitterFixed = true;
            this.splitContainer9.Location = new System.Drawing.Point(0, 0);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.panelDisegno);
            this.splitContainer9.Size = new System.Drawing.Size(257, 497);
            this.splitContainer9.SplitterDistance = 25;
            this.splitContainer9.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Disegno";
            // 
            // panelDisegno
            // 
            this.panelDisegno.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDisegno.Location = new System.Drawing.Point(0, 0);
            this.panelDisegno.Name = "panelDisegno";
            this.panelDisegno.Size = new System.Drawing.Size(257, 468);
            this.panelDisegno.TabIndex = 0;
            // 
            // tabPREGEO
            // 
            this.tabPREGEO.Controls.Add(this.panelDatiGenPregeo);
            this.tabPREGEO.Location = new System.Drawing.Point(4, 22);
            this.tabPREGEO.Name = "tabPREGEO";
            this.tabPREGEO.Padding = new System.Windows.Forms.Padding(3);
            this.tabPREGEO.Size = new System.Drawing.Size(612, 503);
            this.tabPREGEO.TabIndex = 2;
            this.tabPREGEO.Text = "Pregeo";
            this.tabPREGEO.UseVisualStyleBackColor = true;
            // 
            // panelDatiGenPregeo
            // 
            this.panelDatiGenPregeo.Controls.Add(this.splitContainer11);
            this.panelDatiGenPregeo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDatiGenPregeo.Location = new System.Drawing.Point(3, 3);
            this.panelDatiGenPregeo.Name = "panelDatiGenPregeo";
            this.panelDatiGenPregeo.Size = new System.Drawing.Size(606, 497);
            this.panelDatiGenPregeo.TabIndex = 1;
            // 
            // splitContainer11
            // 
            this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer11.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer11.Location = new System.Drawing.Point(0, 0);
            this.splitContainer11.Name = "splitContainer11";
            this.splitContainer11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer11.Panel1
            // 
            this.splitContainer11.Panel1.Controls.Add(this.PanelDatiPregeoDictionary);
            // 
            // splitContainer11.Panel2
            // 
            this.splitContainer11.Panel2.Controls.Add(this.panelLibrettoDat);
            this.splitContainer11.Size = new System.Drawing.Size(606, 497);
            this.splitContainer11.SplitterDistance = 246;
            this.splitContainer11.TabIndex = 0;
            // 
            // PanelDatiPregeoDictionary
            // 
            this.PanelDatiPregeoDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelDatiPregeoDictionary.Location = new System.Drawing.Point(0, 0);
            this.PanelDatiPregeoDictionary.Name = "PanelDatiPregeoDictionary";
            this.PanelDatiPregeoDictionary.Size = new System.Drawing.Size(606, 246);
            this.PanelDatiPregeoDictionary.TabIndex = 0;
            // 
            // panelLibrettoDat
            // 
            this.panelLibrettoDat.Controls.Add(this.richTextBoxLibrettoDat);
            this.panelLibrettoDat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLibrettoDat.Location = new System.Drawing.Point(0, 0);
            this.panelLibrettoDat.Name = "panelLibrettoDat";
            this.panelLibrettoDat.Size = new System.Drawing.Size(606, 247);
            this.panelLibrettoDat.TabIndex = 0;
            // 
            // richTextBoxLibrettoDat
            // 
            this.richTextBoxLibrettoDat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxLibrettoDat.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.richTextBoxLibrettoDat.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxLibrettoDat.Name = "richTextBoxLibrettoDat";
            this.richTextBoxLibrettoDat.ReadOnly = true;
            this.richTextBoxLibrettoDat.Size = new System.Drawing.Size(606, 247);
            this.richTextBoxLibrettoDat.TabIndex = 0;
            this.richTextBoxLibrettoDat.Text = "";
            // 
            // tabCalcolo
            // 
            this.tabCalcolo.Controls.Add(this.splitContainer10);
            this.tabCalcolo.Controls.Add(this.toolStripCalcolo);
            this.tabCalcolo.Location = new System.Drawing.Point(4, 22);
            this.tabCalcolo.Name = "tabCalcolo";
            this.tabCalcolo.Padding = new System.Windows.Forms.Padding(3);
            this.tabCalcolo.Size = new System.Drawing.Size(612, 503);
            this.tabCalcolo.TabIndex = 5;
            this.tabCalcolo.Text = "Calcolo";
            this.tabCalcolo.UseVisualStyleBackColor = true;
            // 
            // splitContainer10
            // 
            this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer10.Location = new System.Drawing.Point(116, 3);
            this.splitContainer10.Name = "splitContainer10";
            this.splitContainer10.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer10.Panel1
            // 
            this.splitContainer10.Panel1.Controls.Add(this.panelCalcolo);
            // 
            // splitContainer10.Panel2
            // 
            this.splitContainer10.Panel2.Controls.Add(this.buttonCalcola);
            this.splitContainer10.Size = new System.Drawing.Size(493, 497);
            this.splitContainer10.SplitterDistance = 449;
            this.splitContainer10.TabIndex = 0;
            // 
            // panelCalcolo
            // 
            this.panelCalcolo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCalcolo.Location = new System.Drawing.Point(0, 0);
            this.panelCalcolo.Name = "panelCalcolo";
            this.panelCalcolo.Size = new System.Drawing.Size(493, 449);
            this.panelCalcolo.TabIndex = 2;
            // 
            // buttonCalcola
            // 
            this.buttonCalcola.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCalcola.Location = new System.Drawing.Point(70, 10);
            this.buttonCalcola.Name = "buttonCalcola";
            this.buttonCalcola.Size = new System.Drawing.Size(362, 26);
            this.buttonCalcola.TabIndex = 0;
            this.buttonCalcola.Text = "Calcola";
            this.buttonCalcola.UseVisualStyleBackColor = true;
            this.buttonCalcola.Click += new System.EventHandler(this.buttonCalcola_Click);
            // 
            // toolStripCalcolo
            // 
            this.toolStripCalcolo.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStripCalcolo.Enabled = false;
            this.toolStripCalcolo.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripCalcolo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonModalitaCalcolo,
            this.toolStripButtonTipoCalcolo,
            this.toolStripButtonCompensazione,
            this.toolStripButtonOpzioniCalcolo,
            this.toolStripButtonControlloErrori});
            this.toolStripCalcolo.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStripCalcolo.Location = new System.Drawing.Point(3, 3);
            this.toolStripCalcolo.Name = "toolStripCalcolo";
            this.toolStripCalcolo.Size = new System.Drawing.Size(113, 497);
            this.toolStripCalcolo.TabIndex = 1;
            this.toolStripCalcolo.Text = "toolStrip2";
            // 
            // toolStripButtonModalitaCalcolo
            // 
            this.toolStripButtonModalitaCalcolo.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButtonModalitaCalcolo.Image = global::Quatania.cdrilievo.Properties.Resources.toolStripButtonCalcolo;
            this.toolStripButtonModalitaCalcolo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonModalitaCalcolo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonModalitaCalcolo.Name = "toolStripButtonModalitaCalcolo";
            this.toolStripButtonModalitaCalcolo.Size = new System.Drawing.Size(110, 64);
            this.toolStripButtonModalitaCalcolo.Text = "Modalità di calcolo";
            this.toolStripButtonModalitaCalcolo.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonModalitaCalcolo.Click += new System.EventHandler(this.toolStripButtonModalitaCalcolo_Click);
            // 
            // toolStripButtonTipoCalcolo
            // 
            this.toolStripButtonTipoCalcolo.Image = global::Quatania.cdrilievo.Properties.Resources.toolStripButtonCalcolo;
            this.toolStripButtonTipoCalcolo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonTipoCalcolo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTipoCalcolo.Name = "toolStripButtonTipoCalcolo";
            this.toolStripButtonTipoCalcolo.Size = new System.Drawing.Size(110, 64);
            this.toolStripButtonTipoCalcolo.Text = "Tipo di calcolo";
            this.toolStripButtonTipoCalcolo.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonTipoCalcolo.Click += new System.EventHandler(this.toolStripButtonTipoCalcolo_Click);
            // 
            // toolStripButtonCompensazione
            // 
            this.toolStripButtonCompensazione.Image = global::Quatania.cdrilievo.Properties.Resources.toolStripButtonCalcolo;
            this.toolStripButtonCompensazione.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCompensazione.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCompensazione.Name = "toolStripButtonCompensazione";
            this.toolStripButtonCompensazione.Size = new System.Drawing.Size(110, 64);
            this.toolStripButtonCompensazione.Text = "Compensazione";
            this.toolStripButtonCompensazione.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonCompensazione.Click += new System.EventHandler(this.toolStripButtonCompensazione_Click);
            // 
            // toolStripButtonOpzioniCalcolo
            // 
            this.toolStripButtonOpzioniCalcolo.Image = global::Quatania.cdrilievo.Properties.Resources.toolStripButtonCalcolo;
            this.toolStripButtonOpzioniCalcolo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonOpzioniCalcolo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpzioniCalcolo.Name = "toolStripButtonOpzioniCalcolo";
            this.toolStripButtonOpzioniCalcolo.Size = new System.Drawing.Size(110, 64);
            this.toolStripButtonOpzioniCalcolo.Text = "Opzioni di calcolo";
            this.toolStripButtonOpzioniCalcolo.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonOpzioniCalcolo.Click += new System.EventHandler(this.toolStripButtonOpzioniCalcolo_Click);
            // 
            // toolStripButtonControlloErrori
            // 
            this.toolStripButtonControlloErrori.Image = global::Quatania.cdrilievo.Properties.Resources.toolStripButtonCalcolo;
            this.toolStripButtonControlloErrori.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonControlloErrori.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonControlloErrori.Name = "toolStripButtonControlloErrori";
            this.toolStripButtonControlloErrori.Size = new System.Drawing.Size(110, 64);
            this.toolStripButtonControlloErrori.Text = "Controllo errori";
            this.toolStripButtonControlloErrori.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonControlloErrori.Click += new System.EventHandler(this.toolStripButtonControlloErrori_Click);
            // 
            // tabPageInformazioni
            // 
            this.tabPageInformazioni.Controls.Add(this.textBoxInformazioni);
            this.tabPageInformazioni.Location = new System.Drawing.Point(4, 22);
            this.tabPageInformazioni.Name = "tabPageInformazioni";
            this.tabPageInformazioni.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInformazioni.Size = new System.Drawing.Size(612, 503);
            this.tabPageInformazioni.TabIndex = 3;
            this.tabPageInformazioni.Text = "Informazioni";
            this.tabPageInformazioni.UseVisualStyleBackColor = true;
            // 
            // textBoxInformazioni
            // 
            this.textBoxInformazioni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxInformazioni.Location = new System.Drawing.Point(3, 3);
            this.textBoxInformazioni.Multiline = true;
            this.textBoxInformazioni.Name = "textBoxInformazioni";
            this.textBoxInformazioni.ReadOnly = true;
            this.textBoxInformazioni.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInformazioni.Size = new System.Drawing.Size(606, 497);
            this.textBoxInformazioni.TabIndex = 0;
            // 
            // fileName
            // 
            this.fileName.AutoSize = true;
            this.fileName.Location = new System.Drawing.Point(12, 17);
            this.fileName.Name = "fileName";
            this.fileName.Size = new System.Drawing.Size(0, 13);
            this.fileName.TabIndex = 3;
            // 
            // contextMenuRilievi2Level
            // 
            this.contextMenuRilievi2Level.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.elimina2LevelToolStripMenuItem});
            this.contextMenuRilievi2Level.Name = "contextMenuRilievi2Level";
            this.contextMenuRilievi2Level.Size = new System.Drawing.Size(114, 26);
            // 
            // elimina2LevelToolStripMenuItem
            // 
            this.elimina2LevelToolStripMenuItem.Name = "elimina2LevelToolStripMenuItem";
            this.elimina2LevelToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.elimina2LevelToolStripMenuItem.Text = "Elimina";
            this.elimina2LevelToolStripMenuItem.Click += new System.EventHandler(this.elimina2LevelToolStripMenuItem_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // cdrilievoForm
            // 
            this.AcceptButton = this.Ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(914, 611);
            this.Controls.Add(this.splitContainer2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "cdrilievoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rilievo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cdrilievoForm_FormClosing);
            this.Load += new System.EventHandler(this.cdrilievoForm_Load);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel1.PerformLayout();
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.contextMenuRilievi.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.panelDictionary.ResumeLayout(false);
            this.panelDictionary.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.TabLetture.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.toolStripTab.ResumeLayout(false);
            this.toolStripTab.PerformLayout();
            this.tabImpostazioni.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel1.PerformLayout();
            this.splitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).EndInit();
            this.splitContainer8.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel1.PerformLayout();
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.tabPREGEO.ResumeLayout(false);
            this.panelDatiGenPregeo.ResumeLayout(false);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).EndInit();
            this.splitContainer11.ResumeLayout(false);
            this.panelLibrettoDat.ResumeLayout(false);
            this.tabCalcolo.ResumeLayout(false);
            this.tabCalcolo.PerformLayout();
            this.splitContainer10.Panel1.ResumeLayout(false);
            this.splitContainer10.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).EndInit();
            this.splitContainer10.ResumeLayout(false);
            this.toolStripCalcolo.ResumeLayout(false);
            this.toolStripCalcolo.PerformLayout();
            this.tabPageInformazioni.ResumeLayout(false);
            this.tabPageInformazioni.PerformLayout();
            this.contextMenuRilievi2Level.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
