namespace Quatania.CDPlSez
{
  partial class CDPlSezForm
  {

    /// <summary>
    /// Variabile di progettazione necessaria.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Pulire le risorse in uso.
    /// </summary>
    /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Codice generato da Progettazione Windows Form

    /// <summary>
    /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
    /// il contenuto del metodo con l'editor di codice.
    /// </summary>
    private void InitializeComponent()
    {
      this.Ok = new System.Windows.Forms.Button();
      this.Cancel = new System.Windows.Forms.Button();
      this.Aiuto = new System.Windows.Forms.Button();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.splitContainer2 = new System.Windows.Forms.SplitContainer();
      this.panelTop = new System.Windows.Forms.Panel();
      this.groupBoxAsse = new System.Windows.Forms.GroupBox();
      this.textBoxProgF = new System.Windows.Forms.TextBox();
      this.textBoxProgI = new System.Windows.Forms.TextBox();
      this.textBoxLunghezza = new System.Windows.Forms.TextBox();
      this.textBoxAsse = new System.Windows.Forms.TextBox();
      this.labelProgF = new System.Windows.Forms.Label();
      this.labelLunghezza = new System.Windows.Forms.Label();
      this.labelProI = new System.Windows.Forms.Label();
      this.labelAsse = new System.Windows.Forms.Label();
      this.groupBoxLayerSezioni = new System.Windows.Forms.GroupBox();
      this.checkBoxDuplicaSezioni = new System.Windows.Forms.CheckBox();
      this.buttonSelezionaSezioni = new System.Windows.Forms.Button();
      this.textBoxLayerSezioni = new System.Windows.Forms.TextBox();
      this.labelLayerSezioni = new System.Windows.Forms.Label();
      this.panelGridControl = new System.Windows.Forms.Panel();
      this.toolStripTab = new System.Windows.Forms.ToolStrip();
      this.Copia = new System.Windows.Forms.ToolStripButton();
      this.Incolla = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.ImpostaPagina = new System.Windows.Forms.ToolStripButton();
      this.AnteprimaDiStampa = new System.Windows.Forms.ToolStripButton();
      this.Stampa = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonInserimentoAutomatico = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonSezioniDaProfilo = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonDisegnaNomi = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonImpostaNomi = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonImporta = new System.Windows.Forms.ToolStripButton();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
      this.splitContainer2.Panel1.SuspendLayout();
      this.splitContainer2.Panel2.SuspendLayout();
      this.splitContainer2.SuspendLayout();
      this.panelTop.SuspendLayout();
      this.groupBoxAsse.SuspendLayout();
      this.groupBoxLayerSezioni.SuspendLayout();
      this.toolStripTab.SuspendLayout();
      this.SuspendLayout();
      // 
      // Ok
      // 
      this.Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Ok.Location = new System.Drawing.Point(135, 11);
      this.Ok.Name = "Ok";
      this.Ok.Size = new System.Drawing.Size(121, 23);
      this.Ok.TabIndex = 11;
      this.Ok.Text = "Ok";
      this.Ok.UseVisualStyleBackColor = true;
      // 
      // Cancel
      // 
      this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Cancel.Location = new System.Drawing.Point(266, 11);
      this.Cancel.Name = "Cancel";
      this.Cancel.Size = new System.Drawing.Size(121, 23);
      this.Cancel.TabIndex = 12;
      this.Cancel.Text = "Annulla";
      this.Cancel.UseVisualStyleBackColor = true;
      // 
      // Aiuto
      // 
      this.Aiuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.Aiuto.Location = new System.Drawing.Point(397, 11);
      this.Aiuto.Name = "Aiuto";
      this.Aiuto.Size = new System.Drawing.Size(121, 23);
      this.Aiuto.TabIndex = 13;
      this.Aiuto.Text = "?";
      this.Aiuto.UseVisualStyleBackColor = true;
      this.Aiuto.Click += new System.EventHandler(this.Aiuto_Click);
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.Aiuto);
      this.splitContainer1.Panel2.Controls.Add(this.Ok);
      this.splitContainer1.Panel2.Controls.Add(this.Cancel);
      this.splitContainer1.Size = new System.Drawing.Size(692, 566);
      this.splitContainer1.SplitterDistance = 514;
      this.splitContainer1.TabIndex = 9;
      // 
      // splitContainer2
      // 
      this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer2.Location = new System.Drawing.Point(0, 0);
      this.splitContainer2.Name = "splitContainer2";
      this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer2.Panel1
      // 
      this.splitContainer2.Panel1.Controls.Add(this.panelTop);
      // 
      // splitContainer2.Panel2
      // 
      this.splitContainer2.Panel2.Controls.Add(this.panelGridControl);
      this.splitContainer2.Panel2.Controls.Add(this.toolStripTab);
      this.splitContainer2.Size = new System.Drawing.Size(692, 514);
      this.splitContainer2.SplitterDistance = 94;
      this.splitContainer2.TabIndex = 0;
      // 
      // panelTop
      // 
      this.panelTop.Controls.Add(this.groupBoxAsse);
      this.panelTop.Controls.Add(this.groupBoxLayerSezioni);
      this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelTop.Location = new System.Drawing.Point(0, 0);
      this.panelTop.Name = "panelTop";
      this.panelTop.Size = new System.Drawing.Size(692, 94);
      this.panelTop.TabIndex = 0;
      // 
      // groupBoxAsse
      // 
      this.groupBoxAsse.Controls.Add(this.textBoxProgF);
      this.groupBoxAsse.Controls.Add(this.textBoxProgI);
      this.groupBoxAsse.Controls.Add(this.textBoxLunghezza);
      this.groupBoxAsse.Controls.Add(this.textBoxAsse);
      this.groupBoxAsse.Controls.Add(this.labelProgF);
      this.groupBoxAsse.Controls.Add(this.labelLunghezza);
      this.groupBoxAsse.Controls.Add(this.labelProI);
      this.groupBoxAsse.Controls.Add(this.labelAsse);
      this.groupBoxAsse.Location = new System.Drawing.Point(3, 3);
      this.groupBoxAsse.Name = "groupBoxAsse";
      this.groupBoxAsse.Size = new System.Drawing.Size(440, 83);
      this.groupBoxAsse.TabIndex = 0;
      this.groupBoxAsse.TabStop = false;
      this.groupBoxAsse.Text = "Asse / Elementi asse";
      // 
      // textBoxProgF
      // 
      this.textBoxProgF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxProgF.Location = new System.Drawing.Point(334, 50);
      this.textBoxProgF.Name = "textBoxProgF";
      this.textBoxProgF.ReadOnly = true;
      this.textBoxProgF.Size = new System.Drawing.Size(100, 20);
      this.textBoxProgF.TabIndex = 0;
      this.textBoxProgF.TabStop = false;
      this.textBoxProgF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // textBoxProgI
      // 
      this.textBoxProgI.Location = new System.Drawing.Point(109, 50);
      this.textBoxProgI.Name = "textBoxProgI";
      this.textBoxProgI.ReadOnly = true;
      this.textBoxProgI.Size = new System.Drawing.Size(100, 20);
      this.textBoxProgI.TabIndex = 0;
      this.textBoxProgI.TabStop = false;
      this.textBoxProgI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // textBoxLunghezza
      // 
      this.textBoxLunghezza.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxLunghezza.Location = new System.Drawing.Point(334, 17);
      this.textBoxLunghezza.Name = "textBoxLunghezza";
      this.textBoxLunghezza.ReadOnly = true;
      this.textBoxLunghezza.Size = new System.Drawing.Size(100, 20);
      this.textBoxLunghezza.TabIndex = 0;
      this.textBoxLunghezza.TabStop = false;
      this.textBoxLunghezza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // textBoxAsse
      // 
      this.textBoxAsse.Location = new System.Drawing.Point(109, 17);
      this.textBoxAsse.Name = "textBoxAsse";
      this.textBoxAsse.ReadOnly = true;
      this.textBoxAsse.Size = new System.Drawing.Size(100, 20);
      this.textBoxAsse.TabIndex = 0;
      this.textBoxAsse.TabStop = false;
      this.textBoxAsse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // labelProgF
      // 
      this.labelProgF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelProgF.AutoSize = true;
      this.labelProgF.Location = new System.Drawing.Point(238, 53);
      this.labelProgF.Name = "labelProgF";
      this.labelProgF.Size = new System.Drawing.Size(90, 13);
      this.labelProgF.TabIndex = 3;
      this.labelProgF.Text = "Progressiva finale";
      // 
      // labelLunghezza
      // 
      this.labelLunghezza.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelLunghezza.AutoSize = true;
      this.labelLunghezza.Location = new System.Drawing.Point(238, 20);
      this.labelLunghezza.Name = "labelLunghezza";
      this.labelLunghezza.Size = new System.Drawing.Size(59, 13);
      this.labelLunghezza.TabIndex = 2;
      this.labelLunghezza.Text = "Lunghezza";
      // 
      // labelProI
      // 
      this.labelProI.AutoSize = true;
      this.labelProI.Location = new System.Drawing.Point(6, 53);
      this.labelProI.Name = "labelProI";
      this.labelProI.Size = new System.Drawing.Size(96, 13);
      this.labelProI.TabIndex = 1;
      this.labelProI.Text = "Progressiva iniziale";
      // 
      // labelAsse
      // 
      this.labelAsse.AutoSize = true;
      this.labelAsse.Location = new System.Drawing.Point(6, 20);
      this.labelAsse.Name = "labelAsse";
      this.labelAsse.Size = new System.Drawing.Size(30, 13);
      this.labelAsse.TabIndex = 0;
      this.labelAsse.Text = "Asse";
      // 
      // groupBoxLayerSezioni
      // 
      this.groupBoxLayerSezioni.Controls.Add(this.checkBoxDuplicaSezioni);
      this.groupBoxLayerSezioni.Controls.Add(this.buttonSelezionaSezioni);
      this.groupBoxLayerSezioni.Controls.Add(this.textBoxLayerSezioni);
      this.groupBoxLayerSezioni.Controls.Add(this.labelLayerSezioni);
      this.groupBoxLayerSezioni.Location = new System.Drawing.Point(449, 3);
      this.groupBoxLayerSezioni.Name = "groupBoxLayerSezioni";
      this.groupBoxLayerSezioni.Size = new System.Drawing.Size(230, 83);
      this.groupBoxLayerSezioni.TabIndex = 1;
      this.groupBoxLayerSezioni.TabStop = false;
      this.groupBoxLayerSezioni.Text = "Sezioni";
      // 
      // checkBoxDuplicaSezioni
      // 
      this.checkBoxDuplicaSezioni.AutoSize = true;
      this.checkBoxDuplicaSezioni.Location = new System.Drawing.Point(10, 52);
      this.checkBoxDuplicaSezioni.Name = "checkBoxDuplicaSezioni";
      this.checkBoxDuplicaSezioni.Size = new System.Drawing.Size(97, 17);
      this.checkBoxDuplicaSezioni.TabIndex = 2;
      this.checkBoxDuplicaSezioni.Text = "Duplica sezioni";
      this.checkBoxDuplicaSezioni.UseVisualStyleBackColor = true;
      this.checkBoxDuplicaSezioni.CheckedChanged += new System.EventHandler(this.checkBoxDuplicaSezioni_CheckedChanged);
      // 
      // buttonSelezionaSezioni
      // 
      this.buttonSelezionaSezioni.Location = new System.Drawing.Point(149, 48);
      this.buttonSelezionaSezioni.Name = "buttonSelezionaSezioni";
      this.buttonSelezionaSezioni.Size = new System.Drawing.Size(75, 23);
      this.buttonSelezionaSezioni.TabIndex = 3;
      this.buttonSelezionaSezioni.Text = "Seleziona ...";
      this.buttonSelezionaSezioni.UseVisualStyleBackColor = true;
      this.buttonSelezionaSezioni.Click += new System.EventHandler(this.buttonSelezionaSezioni_Click);
      // 
      // textBoxLayerSezioni
      // 
      this.textBoxLayerSezioni.Location = new System.Drawing.Point(67, 17);
      this.textBoxLayerSezioni.Name = "textBoxLayerSezioni";
      this.textBoxLayerSezioni.Size = new System.Drawing.Size(157, 20);
      this.textBoxLayerSezioni.TabIndex = 1;
      // 
      // labelLayerSezioni
      // 
      this.labelLayerSezioni.AutoSize = true;
      this.labelLayerSezioni.Location = new System.Drawing.Point(7, 19);
      this.labelLayerSezioni.Name = "labelLayerSezioni";
      this.labelLayerSezioni.Size = new System.Drawing.Size(33, 13);
      this.labelLayerSezioni.TabIndex = 0;
      this.labelLayerSezioni.Text = "Layer";
      // 
      // panelGridControl
      // 
      this.panelGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelGridControl.Location = new System.Drawing.Point(0, 25);
      this.panelGridControl.Name = "panelGridControl";
      this.panelGridControl.Size = new System.Drawing.Size(692, 391);
      this.panelGridControl.TabIndex = 0;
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
            this.toolStripButtonInserimentoAutomatico,
            this.toolStripSeparator5,
            this.toolStripButtonSezioniDaProfilo,
            this.toolStripSeparator4,
            this.toolStripButtonDisegnaNomi,
            this.toolStripButtonImpostaNomi,
            this.toolStripSeparator3,
            this.toolStripButtonImporta});
      this.toolStripTab.Location = new System.Drawing.Point(0, 0);
      this.toolStripTab.Name = "toolStripTab";
      this.toolStripTab.Size = new System.Drawing.Size(692, 25);
      this.toolStripTab.TabIndex = 0;
      this.toolStripTab.Text = "toolStrip1";
      // 
      // Copia
      // 
      this.Copia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Copia.Image = global::Quatania.CDPlSez.Properties.Resources.Copia_Image;
      this.Copia.ImageTransparentColor = System.Drawing.Color.Black;
      this.Copia.Name = "Copia";
      this.Copia.Size = new System.Drawing.Size(23, 22);
      this.Copia.Text = "Copia";
      // 
      // Incolla
      // 
      this.Incolla.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Incolla.Image = global::Quatania.CDPlSez.Properties.Resources.Incolla_Image;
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
      this.ImpostaPagina.Image = global::Quatania.CDPlSez.Properties.Resources.ImpostaPagina_Image;
      this.ImpostaPagina.ImageTransparentColor = System.Drawing.Color.Black;
      this.ImpostaPagina.Name = "ImpostaPagina";
      this.ImpostaPagina.Size = new System.Drawing.Size(23, 22);
      this.ImpostaPagina.Text = "Imposta pagina";
      // 
      // AnteprimaDiStampa
      // 
      this.AnteprimaDiStampa.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.AnteprimaDiStampa.Image = global::Quatania.CDPlSez.Properties.Resources.AnteprimaDiStampa_Image;
      this.AnteprimaDiStampa.ImageTransparentColor = System.Drawing.Color.Black;
      this.AnteprimaDiStampa.Name = "AnteprimaDiStampa";
      this.AnteprimaDiStampa.Size = new System.Drawing.Size(23, 22);
      this.AnteprimaDiStampa.Text = "Anteprima di stampa";
      // 
      // Stampa
      // 
      this.Stampa.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Stampa.Image = global::Quatania.CDPlSez.Properties.Resources.Stampa_Image;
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
      // toolStripButtonInserimentoAutomatico
      // 
      this.toolStripButtonInserimentoAutomatico.Image = global::Quatania.CDPlSez.Properties.Resources.addAutomatic;
      this.toolStripButtonInserimentoAutomatico.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonInserimentoAutomatico.Name = "toolStripButtonInserimentoAutomatico";
      this.toolStripButtonInserimentoAutomatico.Size = new System.Drawing.Size(156, 22);
      this.toolStripButtonInserimentoAutomatico.Text = "Inserimento Automatico";
      this.toolStripButtonInserimentoAutomatico.Click += new System.EventHandler(this.buttonInserimentoAutomatico_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripButtonSezioniDaProfilo
      // 
      this.toolStripButtonSezioniDaProfilo.Image = global::Quatania.CDPlSez.Properties.Resources.from;
      this.toolStripButtonSezioniDaProfilo.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonSezioniDaProfilo.Name = "toolStripButtonSezioniDaProfilo";
      this.toolStripButtonSezioniDaProfilo.Size = new System.Drawing.Size(118, 22);
      this.toolStripButtonSezioniDaProfilo.Text = "Sezioni da profilo";
      this.toolStripButtonSezioniDaProfilo.Click += new System.EventHandler(this.buttonSezioniDaProfilo_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripButtonDisegnaNomi
      // 
      this.toolStripButtonDisegnaNomi.CheckOnClick = true;
      this.toolStripButtonDisegnaNomi.Image = global::Quatania.CDPlSez.Properties.Resources.checkbox_full;
      this.toolStripButtonDisegnaNomi.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonDisegnaNomi.Name = "toolStripButtonDisegnaNomi";
      this.toolStripButtonDisegnaNomi.Size = new System.Drawing.Size(102, 22);
      this.toolStripButtonDisegnaNomi.Text = "Disegna Nomi";
      this.toolStripButtonDisegnaNomi.Click += new System.EventHandler(this.toolStripButtonDisegnaNomi_Click);
      // 
      // toolStripButtonImpostaNomi
      // 
      this.toolStripButtonImpostaNomi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonImpostaNomi.Image = global::Quatania.CDPlSez.Properties.Resources.settings;
      this.toolStripButtonImpostaNomi.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonImpostaNomi.Name = "toolStripButtonImpostaNomi";
      this.toolStripButtonImpostaNomi.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonImpostaNomi.Text = "Imposta nomi...";
      this.toolStripButtonImpostaNomi.Click += new System.EventHandler(this.buttonImpostaNomi_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripButtonImporta
      // 
      this.toolStripButtonImporta.Image = global::Quatania.CDPlSez.Properties.Resources.import;
      this.toolStripButtonImporta.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonImporta.Name = "toolStripButtonImporta";
      this.toolStripButtonImporta.Size = new System.Drawing.Size(69, 22);
      this.toolStripButtonImporta.Text = "Importa";
      this.toolStripButtonImporta.Click += new System.EventHandler(this.buttonImporta_Click);
      // 
      // CDPlSezForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(692, 566);
      this.Controls.Add(this.splitContainer1);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(700, 600);
      this.Name = "CDPlSezForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Sezioni";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CDPlSezForm_FormClosing);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.splitContainer2.Panel1.ResumeLayout(false);
      this.splitContainer2.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
      this.splitContainer2.ResumeLayout(false);
      this.panelTop.ResumeLayout(false);
      this.groupBoxAsse.ResumeLayout(false);
      this.groupBoxAsse.PerformLayout();
      this.groupBoxLayerSezioni.ResumeLayout(false);
      this.groupBoxLayerSezioni.PerformLayout();
      this.toolStripTab.ResumeLayout(false);
      this.toolStripTab.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button Ok;
    private System.Windows.Forms.Button Cancel;
    private System.Windows.Forms.Button Aiuto;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.SplitContainer splitContainer2;
    private System.Windows.Forms.Panel panelTop;
    private System.Windows.Forms.GroupBox groupBoxLayerSezioni;
    private System.Windows.Forms.CheckBox checkBoxDuplicaSezioni;
    private System.Windows.Forms.Button buttonSelezionaSezioni;
    private System.Windows.Forms.TextBox textBoxLayerSezioni;
    private System.Windows.Forms.Label labelLayerSezioni;
    private System.Windows.Forms.GroupBox groupBoxAsse;
    private System.Windows.Forms.TextBox textBoxProgF;
    private System.Windows.Forms.TextBox textBoxProgI;
    private System.Windows.Forms.TextBox textBoxLunghezza;
    private System.Windows.Forms.TextBox textBoxAsse;
    private System.Windows.Forms.Label labelProgF;
    private System.Windows.Forms.Label labelLunghezza;
    private System.Windows.Forms.Label labelProI;
    private System.Windows.Forms.Label labelAsse;
    private System.Windows.Forms.ToolStrip toolStripTab;
    private System.Windows.Forms.ToolStripButton Copia;
    private System.Windows.Forms.ToolStripButton Incolla;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton ImpostaPagina;
    private System.Windows.Forms.ToolStripButton AnteprimaDiStampa;
    private System.Windows.Forms.ToolStripButton Stampa;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.Panel panelGridControl;
    private System.Windows.Forms.ToolStripButton toolStripButtonInserimentoAutomatico;
    private System.Windows.Forms.ToolStripButton toolStripButtonDisegnaNomi;
    private System.Windows.Forms.ToolStripButton toolStripButtonImpostaNomi;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripButton toolStripButtonSezioniDaProfilo;
    private System.Windows.Forms.ToolStripButton toolStripButtonImporta;
  }
}
