namespace VerificheMotoUniforme
{
  partial class FormScalaPortate
  {
    private System.ComponentModel.IContainer components = (System.ComponentModel.IContainer) null;
    private ZedGraph.ZedGraphControl zedGraphControl1;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.ToolStripComboBox toolStripComboBoxSez;
    private System.Windows.Forms.ToolStripLabel toolStripLabelSez;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton toolStripButtonSaveGraph;
    private System.Windows.Forms.ColorDialog colorDialog1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton toolStripButtonSetXAxis;
    private System.Windows.Forms.ToolStripButton toolStripButtonSetYAxis;
    private System.Windows.Forms.ToolStripButton toolStripButtonSetSecAxis;
    private System.Windows.Forms.ToolStripButton toolStripButtonIngrandisci3;
    private System.Windows.Forms.ToolStripButton toolStripButtonRimpicciolisci3;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVisualizza;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGriglieVertRight;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAssiScaleAutomatica;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAssiScaleLogentirmica;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCoordDisegno;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCoordDisegnoSEZBase;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAscisseCrescenti;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVisGriglieOrrizontali;
    private System.Windows.Forms.FontDialog fontDialog1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAssiScalatura1a1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImpostaScala;
    private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVisLinee;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVisPunti;

    /// <summary>Clean up any resources being used.</summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    #region Codice generato da Progettazione Windows Form

    /// <summary>
    /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
    /// il contenuto del metodo con l'editor di codice.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (FormScalaPortate));
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripComboBoxSez = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripLabelSez = new System.Windows.Forms.ToolStripLabel();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonSetXAxis = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSetYAxis = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSetSecAxis = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonIngrandisci3 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonRimpicciolisci3 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSaveGraph = new System.Windows.Forms.ToolStripButton();
      this.colorDialog1 = new System.Windows.Forms.ColorDialog();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
      this.toolStripMenuItemVisualizza = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemGriglieVertRight = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItemAssiScaleAutomatica = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemAssiScalatura1a1 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemAssiScaleLogentirmica = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemImpostaScala = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemCoordDisegno = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemCoordDisegnoSEZBase = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemAscisseCrescenti = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemVisGriglieOrrizontali = new System.Windows.Forms.ToolStripMenuItem();
      this.fontDialog1 = new System.Windows.Forms.FontDialog();
      this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
      this.toolStripMenuItemVisLinee = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemVisPunti = new System.Windows.Forms.ToolStripMenuItem();
      this.tableLayoutPanel1.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
      this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control) this.zedGraphControl1, 0, 1);
      this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control) this.toolStrip1, 0, 0);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(1086, 555);
      this.tableLayoutPanel1.TabIndex = 2;
      // 
      // zedGraphControl1
      // 
      this.zedGraphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.zedGraphControl1.Location = new System.Drawing.Point(3, 33);
      this.zedGraphControl1.Name = "zedGraphControl1";
      this.zedGraphControl1.ScrollGrace = 0.0;
      this.zedGraphControl1.ScrollMaxX = 0.0;
      this.zedGraphControl1.ScrollMaxY = 0.0;
      this.zedGraphControl1.ScrollMaxY2 = 0.0;
      this.zedGraphControl1.ScrollMinX = 0.0;
      this.zedGraphControl1.ScrollMinY = 0.0;
      this.zedGraphControl1.ScrollMinY2 = 0.0;
      this.zedGraphControl1.Size = new System.Drawing.Size(1080, 519);
      this.zedGraphControl1.TabIndex = 0;
      // 
      // toolStrip1
      // 
      this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[15]
      {
        (System.Windows.Forms.ToolStripItem) this.toolStripSplitButton1,
        (System.Windows.Forms.ToolStripItem) this.toolStripLabelSez,
        (System.Windows.Forms.ToolStripItem) this.toolStripComboBoxSez,
        (System.Windows.Forms.ToolStripItem) this.toolStripSeparator1,
        (System.Windows.Forms.ToolStripItem) this.toolStripButtonSetXAxis,
        (System.Windows.Forms.ToolStripItem) this.toolStripButtonSetYAxis,
        (System.Windows.Forms.ToolStripItem) this.toolStripButtonPrint,
        (System.Windows.Forms.ToolStripItem) this.toolStripSeparator2,
        (System.Windows.Forms.ToolStripItem) this.toolStripButtonSetSecAxis,
        (System.Windows.Forms.ToolStripItem) this.toolStripButtonIngrandisci3,
        (System.Windows.Forms.ToolStripItem) this.toolStripButtonSaveGraph,
        (System.Windows.Forms.ToolStripItem) this.toolStripSeparator3,
        (System.Windows.Forms.ToolStripItem) this.toolStripDropDownButton1,
        (System.Windows.Forms.ToolStripItem) this.toolStripSeparator4,
        (System.Windows.Forms.ToolStripItem) this.toolStripButtonRimpicciolisci3
      });
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(1080, 27);
      this.toolStrip1.TabIndex = 1;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // toolStripComboBoxSez
      // 
      this.toolStripComboBoxSez.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.toolStripComboBoxSez.Name = "toolStripComboBoxSez";
      this.toolStripComboBoxSez.Size = new System.Drawing.Size(370, 23);
      this.toolStripComboBoxSez.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxSez_SelectedIndexChanged);
      // 
      // toolStripLabelSez
      // 
      this.toolStripLabelSez.Name = "toolStripLabelSez";
      this.toolStripLabelSez.Size = new System.Drawing.Size(170, 24);
      this.toolStripLabelSez.Text = "Sezioni di verifica presenti";
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
      // 
      // toolStripButtonSetXAxis
      // 
      this.toolStripButtonSetXAxis.BackColor = System.Drawing.Color.LightSteelBlue;
      this.toolStripButtonSetXAxis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripButtonSetXAxis.Image = (System.Drawing.Image) resources.GetObject("toolStripButtonSetXAxis.Image");
      this.toolStripButtonSetXAxis.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.toolStripButtonSetXAxis.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
      this.toolStripButtonSetXAxis.Name = "toolStripButtonSetXAxis";
      this.toolStripButtonSetXAxis.Size = new System.Drawing.Size(101, 24);
      this.toolStripButtonSetXAxis.Text = "Scala altezze idrometriche";
      this.toolStripButtonSetXAxis.Click += new System.EventHandler(this.toolStripButtonSetXAxis_Click);
      // 
      // toolStripButtonSetYAxis
      // 
      this.toolStripButtonSetYAxis.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
      this.toolStripButtonSetYAxis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripButtonSetYAxis.Image = (System.Drawing.Image) resources.GetObject("toolStripButtonSetYAxis.Image");
      this.toolStripButtonSetYAxis.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.toolStripButtonSetYAxis.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
      this.toolStripButtonSetYAxis.Name = "toolStripButtonSetYAxis";
      this.toolStripButtonSetYAxis.Size = new System.Drawing.Size(78, 24);
      this.toolStripButtonSetYAxis.Text = "Scala portate";
      this.toolStripButtonSetYAxis.Click += new System.EventHandler(this.toolStripButtonSetYAxis_Click);
      // 
      // toolStripButtonSetSecAxis
      // 
      this.toolStripButtonSetSecAxis.BackColor = System.Drawing.Color.LightSteelBlue;
      this.toolStripButtonSetSecAxis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripButtonSetSecAxis.Image = (System.Drawing.Image) resources.GetObject("toolStripButtonSetSecAxis.Image");
      this.toolStripButtonSetSecAxis.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.toolStripButtonSetSecAxis.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
      this.toolStripButtonSetSecAxis.Name = "toolStripButtonSetSecAxis";
      this.toolStripButtonSetSecAxis.Size = new System.Drawing.Size(67, 24);
      this.toolStripButtonSetSecAxis.Text = "Scala altezze";
      this.toolStripButtonSetSecAxis.Click += new System.EventHandler(this.toolStripButtonSetSecAxis_Click);
      // 
      // toolStripButtonPrint
      // 
      this.toolStripButtonPrint.BackColor = System.Drawing.Color.LightGreen;
      this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripButtonPrint.Image = (System.Drawing.Image) resources.GetObject("toolStripButtonPrint.Image");
      this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.toolStripButtonPrint.Name = "toolStripButtonPrint";
      this.toolStripButtonPrint.Size = new System.Drawing.Size(82, 24);
      this.toolStripButtonPrint.Text = "Stampa tutto";
      this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStripButtonPrint_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
      // 
      // toolStripButtonIngrandisci3
      // 
      this.toolStripButtonIngrandisci3.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
      this.toolStripButtonIngrandisci3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripButtonIngrandisci3.Image = (System.Drawing.Image) resources.GetObject("toolStripButtonIngrandisci3.Image");
      this.toolStripButtonIngrandisci3.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.toolStripButtonIngrandisci3.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
      this.toolStripButtonIngrandisci3.Name = "toolStripButtonIngrandisci3";
      this.toolStripButtonIngrandisci3.Size = new System.Drawing.Size(81, 24);
      this.toolStripButtonIngrandisci3.Text = "Ingrandisci +";
      this.toolStripButtonIngrandisci3.Click += new System.EventHandler(this.toolStripButtonSetSecAxis_Click);
      // 
      // toolStripButtonRimpicciolisci3
      // 
      this.toolStripButtonRimpicciolisci3.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
      this.toolStripButtonRimpicciolisci3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripButtonRimpicciolisci3.Image = (System.Drawing.Image) resources.GetObject("toolStripButtonRimpicciolisci3.Image");
      this.toolStripButtonRimpicciolisci3.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.toolStripButtonRimpicciolisci3.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
      this.toolStripButtonRimpicciolisci3.Name = "toolStripButtonRimpicciolisci3";
      this.toolStripButtonRimpicciolisci3.Size = new System.Drawing.Size(90, 24);
      this.toolStripButtonRimpicciolisci3.Text = "Rimpicciolisci -";
      this.toolStripButtonRimpicciolisci3.Click += new System.EventHandler(this.toolStripButtonIngrandisci3_Click);
      // 
      // toolStripButtonSaveGraph
      // 
      this.toolStripButtonSaveGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripButtonSaveGraph.Image = (System.Drawing.Image) resources.GetObject("toolStripButtonSaveGraph.Image");
      this.toolStripButtonSaveGraph.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.toolStripButtonSaveGraph.Name = "toolStripButtonSaveGraph";
      this.toolStripButtonSaveGraph.Size = new System.Drawing.Size(109, 24);
      this.toolStripButtonSaveGraph.Text = "Salva grafico come";
      this.toolStripButtonSaveGraph.Click += new System.EventHandler(this.toolStripButtonSaveGraph_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
      // 
      // toolStripDropDownButton1
      // 
      this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[10]
      {
        (System.Windows.Forms.ToolStripItem) this.toolStripMenuItemVisualizza,
        (System.Windows.Forms.ToolStripItem) this.toolStripMenuItemGriglieVertRight,
        (System.Windows.Forms.ToolStripItem) this.toolStripMenuItemAssiScaleAutomatica,
        (System.Windows.Forms.ToolStripItem) this.toolStripMenuItemAssiScaleLogentirmica,
        (System.Windows.Forms.ToolStripItem) this.toolStripMenuItemCoordDisegno,
        (System.Windows.Forms.ToolStripItem) this.toolStripMenuItemCoordDisegnoSEZBase,
        (System.Windows.Forms.ToolStripItem) this.toolStripMenuItemAscisseCrescenti,
        (System.Windows.Forms.ToolStripItem) this.toolStripMenuItemVisGriglieOrrizontali,
        (System.Windows.Forms.ToolStripItem) this.toolStripMenuItemAssiScalatura1a1,
        (System.Windows.Forms.ToolStripItem) this.toolStripMenuItemImpostaScala
      });
      this.toolStripDropDownButton1.Image = (System.Drawing.Image) resources.GetObject("toolStripDropDownButton1.Image");
      this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
      this.toolStripDropDownButton1.Size = new System.Drawing.Size(81, 24);
      this.toolStripDropDownButton1.Text = "Impostazioni";
      // 
      // toolStripMenuItemVisualizza
      // 
      this.toolStripMenuItemVisualizza.Name = "toolStripMenuItemVisualizza";
      this.toolStripMenuItemVisualizza.Size = new System.Drawing.Size(308, 22);
      this.toolStripMenuItemVisualizza.Text = "Visualizza";
      this.toolStripMenuItemVisualizza.Click += new System.EventHandler(this.toolStripMenuItemVisualizza_Click);
      // 
      // toolStripMenuItemGriglieVertRight
      // 
      this.toolStripMenuItemGriglieVertRight.Name = "toolStripMenuItemGriglieVertRight";
      this.toolStripMenuItemGriglieVertRight.Size = new System.Drawing.Size(308, 22);
      this.toolStripMenuItemGriglieVertRight.Text = "Griglie verticali Secondo Asse Y";
      this.toolStripMenuItemGriglieVertRight.Click += new System.EventHandler(this.toolStripMenuItemGriglieVertRight_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(305, 27);
      // 
      // toolStripMenuItemAssiScaleAutomatica
      // 
      this.toolStripMenuItemAssiScaleAutomatica.Name = "toolStripMenuItemAssiScaleAutomatica";
      this.toolStripMenuItemAssiScaleAutomatica.Size = new System.Drawing.Size(308, 22);
      this.toolStripMenuItemAssiScaleAutomatica.Text = "Assi autoscalati";
      this.toolStripMenuItemAssiScaleAutomatica.Click += new System.EventHandler(this.toolStripMenuItemAssiScaleAutomatica_Click);
      // 
      // toolStripMenuItemAssiScalatura1a1
      // 
      this.toolStripMenuItemAssiScalatura1a1.Name = "toolStripMenuItemAssiScalatura1a1";
      this.toolStripMenuItemAssiScalatura1a1.Size = new System.Drawing.Size(308, 22);
      this.toolStripMenuItemAssiScalatura1a1.Text = "Scalatura in Asse Lineare";
      this.toolStripMenuItemAssiScalatura1a1.Click += new System.EventHandler(this.toolStripMenuItemAssiScalatura1a1_Click);
      // 
      // toolStripMenuItemAssiScaleLogentirmica
      // 
      this.toolStripMenuItemAssiScaleLogentirmica.Name = "toolStripMenuItemAssiScaleLogentirmica";
      this.toolStripMenuItemAssiScaleLogentirmica.Size = new System.Drawing.Size(308, 22);
      this.toolStripMenuItemAssiScaleLogentirmica.Text = "Scalatura in Asse Logaritmico";
      this.toolStripMenuItemAssiScaleLogentirmica.Click += new System.EventHandler(this.toolStripMenuItemAssiScaleLogentirmica_Click);
      // 
      // toolStripMenuItemImpostaScala
      // 
      this.toolStripMenuItemImpostaScala.Name = "toolStripMenuItemImpostaScala";
      this.toolStripMenuItemImpostaScala.Size = new System.Drawing.Size(308, 22);
      this.toolStripMenuItemImpostaScala.Text = "Imposta scala...";
      this.toolStripMenuItemImpostaScala.Click += new System.EventHandler(this.toolStripMenuItemImpostaScala_Click);
      // 
      // toolStripMenuItemCoordDisegno
      // 
      this.toolStripMenuItemCoordDisegno.Name = "toolStripMenuItemCoordDisegno";
      this.toolStripMenuItemCoordDisegno.Size = new System.Drawing.Size(308, 22);
      this.toolStripMenuItemCoordDisegno.Text = "Coordinate di disegno";
      this.toolStripMenuItemCoordDisegno.Click += new System.EventHandler(this.toolStripMenuItemCoordDisegno_Click);
      // 
      // toolStripMenuItemCoordDisegnoSEZBase
      // 
      this.toolStripMenuItemCoordDisegnoSEZBase.Name = "toolStripMenuItemCoordDisegnoSEZBase";
      this.toolStripMenuItemCoordDisegnoSEZBase.Size = new System.Drawing.Size(308, 22);
      this.toolStripMenuItemCoordDisegnoSEZBase.Text = "Sezione base";
      this.toolStripMenuItemCoordDisegnoSEZBase.Click += new System.EventHandler(this.toolStripMenuItemCoordDisegnoSEZBase_Click);
      // 
      // toolStripMenuItemAscisseCrescenti
      // 
      this.toolStripMenuItemAscisseCrescenti.Name = "toolStripMenuItemAscisseCrescenti";
      this.toolStripMenuItemAscisseCrescenti.Size = new System.Drawing.Size(308, 22);
      this.toolStripMenuItemAscisseCrescenti.Text = "Ascisse crescenti";
      this.toolStripMenuItemAscisseCrescenti.Click += new System.EventHandler(this.toolStripMenuItemAscisseCrescenti_Click);
      // 
      // toolStripMenuItemVisGriglieOrrizontali
      // 
      this.toolStripMenuItemVisGriglieOrrizontali.Name = "toolStripMenuItemVisGriglieOrrizontali";
      this.toolStripMenuItemVisGriglieOrrizontali.Size = new System.Drawing.Size(308, 22);
      this.toolStripMenuItemVisGriglieOrrizontali.Text = "Visualizza griglie orizontali";
      this.toolStripMenuItemVisGriglieOrrizontali.Click += new System.EventHandler(this.toolStripMenuItemVisGriglieOrrizontali_Click);
      // 
      // fontDialog1
      // 
      this.fontDialog1.ShowColor = true;
      // 
      // toolStripSplitButton1
      // 
      this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[2]
      {
        (System.Windows.Forms.ToolStripItem) this.toolStripMenuItemVisLinee,
        (System.Windows.Forms.ToolStripItem) this.toolStripMenuItemVisPunti
      });
      this.toolStripSplitButton1.Image = (System.Drawing.Image) resources.GetObject("toolStripSplitButton1.Image");
      this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.toolStripSplitButton1.Name = "toolStripSplitButton1";
      this.toolStripSplitButton1.Size = new System.Drawing.Size(128, 24);
      this.toolStripSplitButton1.Text = "Modifica visuale";
      // 
      // toolStripMenuItemVisLinee
      // 
      this.toolStripMenuItemVisLinee.Checked = true;
      this.toolStripMenuItemVisLinee.CheckOnClick = true;
      this.toolStripMenuItemVisLinee.CheckState = System.Windows.Forms.CheckState.Checked;
      this.toolStripMenuItemVisLinee.Name = "toolStripMenuItemVisLinee";
      this.toolStripMenuItemVisLinee.Size = new System.Drawing.Size(193, 22);
      this.toolStripMenuItemVisLinee.Text = "Visualizza linee";
      this.toolStripMenuItemVisLinee.Click += new System.EventHandler(this.toolStripMenuItemVisLinee_Click);
      // 
      // toolStripMenuItemVisPunti
      // 
      this.toolStripMenuItemVisPunti.Checked = true;
      this.toolStripMenuItemVisPunti.CheckOnClick = true;
      this.toolStripMenuItemVisPunti.CheckState = System.Windows.Forms.CheckState.Checked;
      this.toolStripMenuItemVisPunti.Name = "toolStripMenuItemVisPunti";
      this.toolStripMenuItemVisPunti.Size = new System.Drawing.Size(193, 22);
      this.toolStripMenuItemVisPunti.Text = "Visualizza punti";
      this.toolStripMenuItemVisPunti.Click += new System.EventHandler(this.toolStripMenuItemVisPunti_Click);
      // 
      // FormScalaPortate
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(1086, 555);
      this.Controls.Add((System.Windows.Forms.Control) this.tableLayoutPanel1);
      this.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Scala delle Portate allo stato Uniforme";
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
