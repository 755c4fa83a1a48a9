namespace Quatania.PaletteHyd
{
    partial class CDPaletteAcq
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

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.toolStripUp = new System.Windows.Forms.ToolStrip();
            this.tsb_close = new System.Windows.Forms.ToolStripButton();
            this.l_rete = new System.Windows.Forms.ToolStripLabel();
            this.tsb_getsioneReti = new System.Windows.Forms.ToolStripButton();
            this.gbGestione = new System.Windows.Forms.GroupBox();
            this.b_setmat = new System.Windows.Forms.Button();
            this.b_pat = new System.Windows.Forms.Button();
            this.b_Mat = new System.Windows.Forms.Button();
            this.gbCalcolo = new System.Windows.Forms.GroupBox();
            this.b_calc = new System.Windows.Forms.Button();
            this.b_view = new System.Windows.Forms.Button();
            this.b_settings = new System.Windows.Forms.Button();
            this.gbDisegno = new System.Windows.Forms.GroupBox();
            this.b_scale = new System.Windows.Forms.Button();
            this.b_quotapro = new System.Windows.Forms.Button();
            this.b_disprof = new System.Windows.Forms.Button();
            this.b_piezo = new System.Windows.Forms.Button();
            this.b_table = new System.Windows.Forms.Button();
            this.b_pzz = new System.Windows.Forms.Button();
            this.b_prof = new System.Windows.Forms.Button();
            this.b_3D = new System.Windows.Forms.Button();
            this.gbIO = new System.Windows.Forms.GroupBox();
            this.b_expinp = new System.Windows.Forms.Button();
            this.b_imprpt = new System.Windows.Forms.Button();
            this.b_impinp = new System.Windows.Forms.Button();
            this.cms_pzz = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_arporet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_geporet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_pzzmod = new System.Windows.Forms.ToolStripMenuItem();
            this.pGrid = new PropertyGridEx.PropertyGridEx();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsb_junc = new System.Windows.Forms.ToolStripButton();
            this.tsb_resv = new System.Windows.Forms.ToolStripButton();
            this.tsb_tank = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsb_pipe = new System.Windows.Forms.ToolStripButton();
            this.tsb_valv = new System.Windows.Forms.ToolStripButton();
            this.tsb_pump = new System.Windows.Forms.ToolStripButton();
            this.tsb_edit = new System.Windows.Forms.ToolStripButton();
            this.sc1 = new System.Windows.Forms.SplitContainer();
            this.toolStripUp.SuspendLayout();
            this.gbGestione.SuspendLayout();
            this.gbCalcolo.SuspendLayout();
            this.gbDisegno.SuspendLayout();
            this.gbIO.SuspendLayout();
            this.cms_pzz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sc1)).BeginInit();
            this.sc1.Panel1.SuspendLayout();
            this.sc1.Panel2.SuspendLayout();
            this.sc1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripUp
            // 
            this.toolStripUp.BackColor = System.Drawing.Color.LightBlue;
            this.toolStripUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_close,
            this.l_rete,
            this.tsb_getsioneReti});
            this.toolStripUp.Location = new System.Drawing.Point(0, 0);
            this.toolStripUp.Name = "toolStripUp";
            this.toolStripUp.Size = new System.Drawing.Size(300, 25);
            this.toolStripUp.TabIndex = 1;
            this.toolStripUp.Text = "toolStrip1";
            // 
            // tsb_close
            // 
            this.tsb_close.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_close.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_close.Image = global::Quatania.PaletteHyd.Properties.Resources.close;
            this.tsb_close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_close.Name = "tsb_close";
            this.tsb_close.Size = new System.Drawing.Size(23, 22);
            this.tsb_close.Text = "Chiudi";
            // 
            // l_rete
            // 
            this.l_rete.ForeColor = System.Drawing.Color.Blue;
            this.l_rete.Name = "l_rete";
            this.l_rete.Size = new System.Drawing.Size(33, 22);
            this.l_rete.Text = "Rete:";
            // 
            // tsb_getsioneReti
            // 
            this.tsb_getsioneReti.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_getsioneReti.Image = global::Quatania.PaletteHyd.Properties.Resources.settings;
            this.tsb_getsioneReti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_getsioneReti.Name = "tsb_getsioneReti";
            this.tsb_getsioneReti.Size = new System.Drawing.Size(93, 22);
            this.tsb_getsioneReti.Text = "Gestione reti";
            // 
            // gbGestione
            // 
            this.gbGestione.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbGestione.Controls.Add(this.b_setmat);
            this.gbGestione.Controls.Add(this.b_pat);
            this.gbGestione.Controls.Add(this.b_Mat);
            this.gbGestione.Location = new System.Drawing.Point(5, 3);
            this.gbGestione.Name = "gbGestione";
            this.gbGestione.Size = new System.Drawing.Size(292, 56);
            this.gbGestione.TabIndex = 4;
            this.gbGestione.TabStop = false;
            this.gbGestione.Text = "Gestione";
            // 
            // b_setmat
            // 
            this.b_setmat.BackColor = System.Drawing.Color.LightCyan;
            this.b_setmat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_setmat.ForeColor = System.Drawing.Color.Black;
            this.b_setmat.Image = global::Quatania.PaletteHyd.Properties.Resources.cdsetmat;
            this.b_setmat.Location = new System.Drawing.Point(92, 19);
            this.b_setmat.Name = "b_setmat";
            this.b_setmat.Size = new System.Drawing.Size(32, 30);
            this.b_setmat.TabIndex = 0;
            this.b_setmat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_setmat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_setmat.UseVisualStyleBackColor = false;
            // 
            // b_pat
            // 
            this.b_pat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.b_pat.BackColor = System.Drawing.Color.LightCyan;
            this.b_pat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_pat.ForeColor = System.Drawing.Color.Black;
            this.b_pat.Image = global::Quatania.PaletteHyd.Properties.Resources.cdmatepa;
            this.b_pat.Location = new System.Drawing.Point(130, 19);
            this.b_pat.Name = "b_pat";
            this.b_pat.Size = new System.Drawing.Size(155, 30);
            this.b_pat.TabIndex = 0;
            this.b_pat.Text = "Patterns e Curve";
            this.b_pat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_pat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_pat.UseVisualStyleBackColor = false;
            // 
            // b_Mat
            // 
            this.b_Mat.BackColor = System.Drawing.Color.LightCyan;
            this.b_Mat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_Mat.ForeColor = System.Drawing.Color.Black;
            this.b_Mat.Image = global::Quatania.PaletteHyd.Properties.Resources.cdmatepa;
            this.b_Mat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.b_Mat.Location = new System.Drawing.Point(6, 19);
            this.b_Mat.Name = "b_Mat";
            this.b_Mat.Size = new System.Drawing.Size(80, 30);
            this.b_Mat.TabIndex = 0;
            this.b_Mat.Text = "Materiali";
            this.b_Mat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_Mat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_Mat.UseVisualStyleBackColor = false;
            // 
            // gbCalcolo
            // 
            this.gbCalcolo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbCalcolo.Controls.Add(this.b_calc);
            this.gbCalcolo.Controls.Add(this.b_view);
            this.gbCalcolo.Controls.Add(this.b_settings);
            this.gbCalcolo.Location = new System.Drawing.Point(5, 65);
            this.gbCalcolo.Name = "gbCalcolo";
            this.gbCalcolo.Size = new System.Drawing.Size(292, 97);
            this.gbCalcolo.TabIndex = 5;
            this.gbCalcolo.TabStop = false;
            this.gbCalcolo.Text = "Calcolo";
            // 
            // b_calc
            // 
            this.b_calc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.b_calc.BackColor = System.Drawing.Color.LightBlue;
            this.b_calc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_calc.ForeColor = System.Drawing.Color.Black;
            this.b_calc.Image = global::Quatania.PaletteHyd.Properties.Resources.run16;
            this.b_calc.Location = new System.Drawing.Point(6, 55);
            this.b_calc.Name = "b_calc";
            this.b_calc.Size = new System.Drawing.Size(280, 30);
            this.b_calc.TabIndex = 0;
            this.b_calc.Text = "CALCOLA RETE";
            this.b_calc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_calc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_calc.UseVisualStyleBackColor = false;
            // 
            // b_view
            // 
            this.b_view.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.b_view.BackColor = System.Drawing.Color.LightCyan;
            this.b_view.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_view.ForeColor = System.Drawing.Color.Black;
            this.b_view.Image = global::Quatania.PaletteHyd.Properties.Resources.epares;
            this.b_view.Location = new System.Drawing.Point(130, 19);
            this.b_view.Name = "b_view";
            this.b_view.Size = new System.Drawing.Size(155, 30);
            this.b_view.TabIndex = 0;
            this.b_view.Text = "Visualizza risultati";
            this.b_view.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_view.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_view.UseVisualStyleBackColor = false;
            // 
            // b_settings
            // 
            this.b_settings.BackColor = System.Drawing.Color.LightCyan;
            this.b_settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_settings.ForeColor = System.Drawing.Color.Black;
            this.b_settings.Image = global::Quatania.PaletteHyd.Properties.Resources.epacalc;
            this.b_settings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.b_settings.Location = new System.Drawing.Point(6, 19);
            this.b_settings.Name = "b_settings";
            this.b_settings.Size = new System.Drawing.Size(118, 30);
            this.b_settings.TabIndex = 0;
            this.b_settings.Text = "Impostazioni";
            this.b_settings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_settings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_settings.UseVisualStyleBackColor = false;
            // 
            // gbDisegno
            // 
            this.gbDisegno.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbDisegno.Controls.Add(this.b_scale);
            this.gbDisegno.Controls.Add(this.b_quotapro);
            this.gbDisegno.Controls.Add(this.b_disprof);
            this.gbDisegno.Controls.Add(this.b_piezo);
            this.gbDisegno.Controls.Add(this.b_table);
            this.gbDisegno.Controls.Add(this.b_pzz);
            this.gbDisegno.Controls.Add(this.b_prof);
            this.gbDisegno.Controls.Add(this.b_3D);
            this.gbDisegno.Location = new System.Drawing.Point(3, 167);
            this.gbDisegno.Name = "gbDisegno";
            this.gbDisegno.Size = new System.Drawing.Size(292, 91);
            this.gbDisegno.TabIndex = 6;
            this.gbDisegno.TabStop = false;
            this.gbDisegno.Text = "Disegno";
            // 
            // b_scale
            // 
            this.b_scale.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.b_scale.BackColor = System.Drawing.Color.LightCyan;
            this.b_scale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_scale.ForeColor = System.Drawing.Color.Black;
            this.b_scale.Image = global::Quatania.PaletteHyd.Properties.Resources.epascale;
            this.b_scale.Location = new System.Drawing.Point(247, 19);
            this.b_scale.Name = "b_scale";
            this.b_scale.Size = new System.Drawing.Size(39, 30);
            this.b_scale.TabIndex = 0;
            this.b_scale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_scale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_scale.UseVisualStyleBackColor = false;
            // 
            // b_quotapro
            // 
            this.b_quotapro.BackColor = System.Drawing.Color.LightCyan;
            this.b_quotapro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_quotapro.ForeColor = System.Drawing.Color.Black;
            this.b_quotapro.Image = global::Quatania.PaletteHyd.Properties.Resources.QUOTAPRO;
            this.b_quotapro.Location = new System.Drawing.Point(165, 55);
            this.b_quotapro.Name = "b_quotapro";
            this.b_quotapro.Size = new System.Drawing.Size(30, 30);
            this.b_quotapro.TabIndex = 0;
            this.b_quotapro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_quotapro.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_quotapro.UseVisualStyleBackColor = false;
            // 
            // b_disprof
            // 
            this.b_disprof.BackColor = System.Drawing.Color.LightCyan;
            this.b_disprof.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_disprof.ForeColor = System.Drawing.Color.Black;
            this.b_disprof.Image = global::Quatania.PaletteHyd.Properties.Resources.DISPROF;
            this.b_disprof.Location = new System.Drawing.Point(128, 55);
            this.b_disprof.Name = "b_disprof";
            this.b_disprof.Size = new System.Drawing.Size(30, 30);
            this.b_disprof.TabIndex = 0;
            this.b_disprof.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_disprof.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_disprof.UseVisualStyleBackColor = false;
            // 
            // b_piezo
            // 
            this.b_piezo.BackColor = System.Drawing.Color.LightCyan;
            this.b_piezo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_piezo.ForeColor = System.Drawing.Color.Black;
            this.b_piezo.Location = new System.Drawing.Point(128, 19);
            this.b_piezo.Name = "b_piezo";
            this.b_piezo.Size = new System.Drawing.Size(67, 30);
            this.b_piezo.TabIndex = 0;
            this.b_piezo.Text = "Carichi 3D";
            this.b_piezo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_piezo.UseVisualStyleBackColor = false;
            // 
            // b_table
            // 
            this.b_table.BackColor = System.Drawing.Color.LightCyan;
            this.b_table.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_table.ForeColor = System.Drawing.Color.Black;
            this.b_table.Image = global::Quatania.PaletteHyd.Properties.Resources.epatables;
            this.b_table.Location = new System.Drawing.Point(201, 19);
            this.b_table.Name = "b_table";
            this.b_table.Size = new System.Drawing.Size(40, 30);
            this.b_table.TabIndex = 0;
            this.b_table.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_table.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_table.UseVisualStyleBackColor = false;
            // 
            // b_pzz
            // 
            this.b_pzz.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.b_pzz.BackColor = System.Drawing.Color.LightCyan;
            this.b_pzz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_pzz.ForeColor = System.Drawing.Color.Black;
            this.b_pzz.Image = global::Quatania.PaletteHyd.Properties.Resources.cdpzzpmod;
            this.b_pzz.Location = new System.Drawing.Point(201, 55);
            this.b_pzz.Name = "b_pzz";
            this.b_pzz.Size = new System.Drawing.Size(85, 30);
            this.b_pzz.TabIndex = 0;
            this.b_pzz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_pzz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_pzz.UseVisualStyleBackColor = false;
            // 
            // b_prof
            // 
            this.b_prof.BackColor = System.Drawing.Color.LightCyan;
            this.b_prof.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_prof.ForeColor = System.Drawing.Color.Black;
            this.b_prof.Image = global::Quatania.PaletteHyd.Properties.Resources.cdepaprof;
            this.b_prof.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.b_prof.Location = new System.Drawing.Point(6, 55);
            this.b_prof.Name = "b_prof";
            this.b_prof.Size = new System.Drawing.Size(118, 30);
            this.b_prof.TabIndex = 0;
            this.b_prof.Text = "Estrai profilo";
            this.b_prof.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_prof.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_prof.UseVisualStyleBackColor = false;
            // 
            // b_3D
            // 
            this.b_3D.BackColor = System.Drawing.Color.LightCyan;
            this.b_3D.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_3D.ForeColor = System.Drawing.Color.Black;
            this.b_3D.Image = global::Quatania.PaletteHyd.Properties.Resources.epapiezo;
            this.b_3D.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.b_3D.Location = new System.Drawing.Point(6, 19);
            this.b_3D.Name = "b_3D";
            this.b_3D.Size = new System.Drawing.Size(118, 30);
            this.b_3D.TabIndex = 0;
            this.b_3D.Text = "3D Rete";
            this.b_3D.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_3D.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_3D.UseVisualStyleBackColor = false;
            // 
            // gbIO
            // 
            this.gbIO.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbIO.Controls.Add(this.b_expinp);
            this.gbIO.Controls.Add(this.b_imprpt);
            this.gbIO.Controls.Add(this.b_impinp);
            this.gbIO.Location = new System.Drawing.Point(3, 264);
            this.gbIO.Name = "gbIO";
            this.gbIO.Size = new System.Drawing.Size(292, 91);
            this.gbIO.TabIndex = 6;
            this.gbIO.TabStop = false;
            this.gbIO.Text = "Importa/Esporta";
            // 
            // b_expinp
            // 
            this.b_expinp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.b_expinp.BackColor = System.Drawing.Color.LightCyan;
            this.b_expinp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_expinp.ForeColor = System.Drawing.Color.Black;
            this.b_expinp.Image = global::Quatania.PaletteHyd.Properties.Resources.expinp;
            this.b_expinp.Location = new System.Drawing.Point(6, 55);
            this.b_expinp.Name = "b_expinp";
            this.b_expinp.Size = new System.Drawing.Size(280, 30);
            this.b_expinp.TabIndex = 0;
            this.b_expinp.Text = "Esporta INP";
            this.b_expinp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_expinp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_expinp.UseVisualStyleBackColor = false;
            // 
            // b_imprpt
            // 
            this.b_imprpt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.b_imprpt.BackColor = System.Drawing.Color.LightCyan;
            this.b_imprpt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_imprpt.ForeColor = System.Drawing.Color.Black;
            this.b_imprpt.Image = global::Quatania.PaletteHyd.Properties.Resources.imprpt;
            this.b_imprpt.Location = new System.Drawing.Point(130, 19);
            this.b_imprpt.Name = "b_imprpt";
            this.b_imprpt.Size = new System.Drawing.Size(156, 30);
            this.b_imprpt.TabIndex = 0;
            this.b_imprpt.Text = "Importa RPT";
            this.b_imprpt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_imprpt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_imprpt.UseVisualStyleBackColor = false;
            // 
            // b_impinp
            // 
            this.b_impinp.BackColor = System.Drawing.Color.LightCyan;
            this.b_impinp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_impinp.ForeColor = System.Drawing.Color.Black;
            this.b_impinp.Image = global::Quatania.PaletteHyd.Properties.Resources.impinp;
            this.b_impinp.Location = new System.Drawing.Point(6, 19);
            this.b_impinp.Name = "b_impinp";
            this.b_impinp.Size = new System.Drawing.Size(118, 30);
            this.b_impinp.TabIndex = 0;
            this.b_impinp.Text = "Importa INP";
            this.b_impinp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_impinp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_impinp.UseVisualStyleBackColor = false;
            // 
            // cms_pzz
            // 
            this.cms_pzz.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_arporet,
            this.tsmi_geporet,
            this.tsmi_pzzmod});
            this.cms_pzz.Name = "cms_pzz";
            this.cms_pzz.Size = new System.Drawing.Size(217, 70);
            // 
            // tsmi_arporet
            // 
            this.tsmi_arporet.Name = "tsmi_arporet";
            this.tsmi_arporet.Size = new System.Drawing.Size(216, 22);
            this.tsmi_arporet.Text = "Archivio pozzetti";
            // 
            // tsmi_geporet
            // 
            this.tsmi_geporet.Name = "tsmi_geporet";
            this.tsmi_geporet.Size = new System.Drawing.Size(216, 22);
            this.tsmi_geporet.Text = "Gestione pozzetti profilo";
            // 
            // tsmi_pzzmod
            // 
            this.tsmi_pzzmod.Name = "tsmi_pzzmod";
            this.tsmi_pzzmod.Size = new System.Drawing.Size(216, 22);
            this.tsmi_pzzmod.Text = "Pozzetti profilo -> Modello";
            // 
            // pGrid
            // 
            this.pGrid.BackColor = System.Drawing.Color.LightCyan;
            this.pGrid.CanShowVisualStyleGlyphs = false;
            this.pGrid.CategorySplitterColor = System.Drawing.Color.AliceBlue;
            // 
            // 
            // 
            this.pGrid.DocCommentDescription.AutoEllipsis = true;
            this.pGrid.DocCommentDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.pGrid.DocCommentDescription.Location = new System.Drawing.Point(3, 18);
            this.pGrid.DocCommentDescription.Name = "";
            this.pGrid.DocCommentDescription.Size = new System.Drawing.Size(0, 37);
            this.pGrid.DocCommentDescription.TabIndex = 1;
            this.pGrid.DocCommentImage = null;
            // 
            // 
            // 
            this.pGrid.DocCommentTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pGrid.DocCommentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.pGrid.DocCommentTitle.Location = new System.Drawing.Point(3, 3);
            this.pGrid.DocCommentTitle.Name = "";
            this.pGrid.DocCommentTitle.Size = new System.Drawing.Size(0, 15);
            this.pGrid.DocCommentTitle.TabIndex = 0;
            this.pGrid.DocCommentTitle.UseMnemonic = false;
            this.pGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGrid.HelpVisible = false;
            this.pGrid.Location = new System.Drawing.Point(0, 0);
            this.pGrid.Name = "pGrid";
            this.pGrid.Size = new System.Drawing.Size(300, 300);
            this.pGrid.TabIndex = 7;
            // 
            // 
            // 
            this.pGrid.ToolStrip.AccessibleName = "Property Grid";
            this.pGrid.ToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.pGrid.ToolStrip.AllowMerge = false;
            this.pGrid.ToolStrip.AutoSize = false;
            this.pGrid.ToolStrip.BackColor = System.Drawing.Color.LightCyan;
            this.pGrid.ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.pGrid.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.pGrid.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsb_junc,
            this.tsb_resv,
            this.tsb_tank,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.tsb_pipe,
            this.tsb_valv,
            this.tsb_pump,
            this.tsb_edit});
            this.pGrid.ToolStrip.Location = new System.Drawing.Point(0, 1);
            this.pGrid.ToolStrip.Name = "";
            this.pGrid.ToolStrip.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.pGrid.ToolStrip.Size = new System.Drawing.Size(300, 25);
            this.pGrid.ToolStrip.TabIndex = 1;
            this.pGrid.ToolStrip.TabStop = true;
            this.pGrid.ToolStrip.Text = "PropertyGridToolBar";
            this.pGrid.ViewBackColor = System.Drawing.Color.AliceBlue;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(33, 22);
            this.toolStripLabel1.Text = "Nodi";
            // 
            // tsb_junc
            // 
            this.tsb_junc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_junc.Image = global::Quatania.PaletteHyd.Properties.Resources.epa_junc;
            this.tsb_junc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_junc.Name = "tsb_junc";
            this.tsb_junc.Size = new System.Drawing.Size(23, 22);
            this.tsb_junc.Text = "Nodo";
            // 
            // tsb_resv
            // 
            this.tsb_resv.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_resv.Image = global::Quatania.PaletteHyd.Properties.Resources.epa_resv;
            this.tsb_resv.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_resv.Name = "tsb_resv";
            this.tsb_resv.Size = new System.Drawing.Size(23, 22);
            this.tsb_resv.Text = "Resv";
            // 
            // tsb_tank
            // 
            this.tsb_tank.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_tank.Image = global::Quatania.PaletteHyd.Properties.Resources.epa_tank;
            this.tsb_tank.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_tank.Name = "tsb_tank";
            this.tsb_tank.Size = new System.Drawing.Size(23, 22);
            this.tsb_tank.Text = "Tank";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(34, 22);
            this.toolStripLabel2.Text = "Rami";
            // 
            // tsb_pipe
            // 
            this.tsb_pipe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_pipe.Image = global::Quatania.PaletteHyd.Properties.Resources.epa_pipe;
            this.tsb_pipe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_pipe.Name = "tsb_pipe";
            this.tsb_pipe.Size = new System.Drawing.Size(23, 22);
            this.tsb_pipe.Text = "Pipe";
            // 
            // tsb_valv
            // 
            this.tsb_valv.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_valv.Image = global::Quatania.PaletteHyd.Properties.Resources.epa_valv;
            this.tsb_valv.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_valv.Name = "tsb_valv";
            this.tsb_valv.Size = new System.Drawing.Size(23, 22);
            this.tsb_valv.Text = "Valve";
            // 
            // tsb_pump
            // 
            this.tsb_pump.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_pump.Image = global::Quatania.PaletteHyd.Properties.Resources.epa_pump;
            this.tsb_pump.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_pump.Name = "tsb_pump";
            this.tsb_pump.Size = new System.Drawing.Size(23, 20);
            this.tsb_pump.Text = "Pump";
            // 
            // tsb_edit
            // 
            this.tsb_edit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_edit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_edit.Image = global::Quatania.PaletteHyd.Properties.Resources.cdmodepa;
            this.tsb_edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_edit.Name = "tsb_edit";
            this.tsb_edit.Size = new System.Drawing.Size(23, 20);
            this.tsb_edit.Text = "Edita elemento rete";
            // 
            // sc1
            // 
            this.sc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc1.Location = new System.Drawing.Point(0, 25);
            this.sc1.Name = "sc1";
            this.sc1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sc1.Panel1
            // 
            this.sc1.Panel1.Controls.Add(this.pGrid);
            // 
            // sc1.Panel2
            // 
            this.sc1.Panel2.AutoScroll = true;
            this.sc1.Panel2.Controls.Add(this.gbGestione);
            this.sc1.Panel2.Controls.Add(this.gbIO);
            this.sc1.Panel2.Controls.Add(this.gbCalcolo);
            this.sc1.Panel2.Controls.Add(this.gbDisegno);
            this.sc1.Size = new System.Drawing.Size(300, 665);
            this.sc1.SplitterDistance = 300;
            this.sc1.TabIndex = 8;
            // 
            // CDPaletteAcq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.sc1);
            this.Controls.Add(this.toolStripUp);
            this.Name = "CDPaletteAcq";
            this.Size = new System.Drawing.Size(300, 690);
            this.toolStripUp.ResumeLayout(false);
            this.toolStripUp.PerformLayout();
            this.gbGestione.ResumeLayout(false);
            this.gbCalcolo.ResumeLayout(false);
            this.gbDisegno.ResumeLayout(false);
            this.gbIO.ResumeLayout(false);
            this.cms_pzz.ResumeLayout(false);
            this.sc1.Panel1.ResumeLayout(false);
            this.sc1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sc1)).EndInit();
            this.sc1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripUp;
        private System.Windows.Forms.ToolStripButton tsb_close;
        private System.Windows.Forms.ToolStripLabel l_rete;
        private System.Windows.Forms.GroupBox gbGestione;
        private System.Windows.Forms.GroupBox gbCalcolo;
        private System.Windows.Forms.GroupBox gbDisegno;
        private System.Windows.Forms.GroupBox gbIO;
        private System.Windows.Forms.Button b_calc;
        private System.Windows.Forms.Button b_view;
        private System.Windows.Forms.Button b_settings;
        private System.Windows.Forms.Button b_expinp;
        private System.Windows.Forms.Button b_imprpt;
        private System.Windows.Forms.Button b_impinp;
        private System.Windows.Forms.Button b_setmat;
        private System.Windows.Forms.Button b_pat;
        private System.Windows.Forms.Button b_Mat;
        private System.Windows.Forms.Button b_scale;
        private System.Windows.Forms.Button b_table;
        private System.Windows.Forms.Button b_pzz;
        private System.Windows.Forms.Button b_prof;
        private System.Windows.Forms.Button b_3D;
        private System.Windows.Forms.Button b_quotapro;
        private System.Windows.Forms.Button b_disprof;
        private System.Windows.Forms.ToolStripButton tsb_getsioneReti;
        private System.Windows.Forms.ContextMenuStrip cms_pzz;
        private System.Windows.Forms.ToolStripMenuItem tsmi_arporet;
        private System.Windows.Forms.ToolStripMenuItem tsmi_geporet;
        private System.Windows.Forms.ToolStripMenuItem tsmi_pzzmod;
        private PropertyGridEx.PropertyGridEx pGrid;
        private System.Windows.Forms.ToolStripButton tsb_edit;
        private System.Windows.Forms.SplitContainer sc1;
        private System.Windows.Forms.ToolStripButton tsb_junc;
        private System.Windows.Forms.ToolStripButton tsb_resv;
        private System.Windows.Forms.ToolStripButton tsb_tank;
        private System.Windows.Forms.ToolStripButton tsb_pipe;
        private System.Windows.Forms.ToolStripButton tsb_valv;
        private System.Windows.Forms.ToolStripButton tsb_pump;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.Button b_piezo;
    }
}
