/*
 * A read-only viewer that shows one time series, curve or transect as a header of text fields, a
 * value grid and an OxyPlot chart side by side. The constructor builds the designer layout first,
 * then picks a mode from the first non-null data object and calls SetTableAndCommon. That method
 * fills the header and grid for the chosen mode and asks ChartManager for the matching plot model.
 * A host may call SetFromCD afterwards to collapse either the whole left side or just the header.
 */
using OxyPlot;
using OxyPlot.WindowsForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;

namespace SwmmEngine
{
    public class UC_TableGraph : UserControl
    {

        #region DEFINE

            /// <summary>
            /// Chosen once in the constructor; it decides which header controls, grid columns and
            /// chart SetTableAndCommon produces.
            /// </summary>
            private enum ViewMode
            {
                Empty = 0,
                TimeSerie = 1,
                Curve = 2,
                Transect = 3
            }

        
        #endregion
        #region INIT
                /// <summary>
                /// Only the object matching myMode is read; the other two may be null.
                /// </summary>
                SwmmTimeSerie swmmTimeSerie;
                SwmmCurve currentCurve;
                SwmmTransect crtTransect;

                ViewMode myMode;
                UdmStrings m_UdmStrings;

                private IContainer components;
                private SplitContainer splitContainerMain;
                private SplitContainer splitContainerTable;
                private TextBox textBoxName;
                private Label labelName;
                private Label labelType;
                private TextBox textBoxDescription;
                private DataGridView dataGridViewValues;
                private PlotView plotView;
                private GroupBox groupBoxTransect;
                private TextBox textBoxCurveType;
                private Label labelCurveType;
                private Label labelRightStation;
                private TextBox textBoxRightRoughness;
                private TextBox textBoxChannelRoughness;
                private TextBox textBoxLeftRoughness;
                private TextBox textBoxRightStation;
                private TextBox textBoxLeftStation;
                private Label labelLeftStation;
                private Label labelLeftRoughness;
                private Label labelRightRoughness;
                private Label labelChannelRoughness;

                /// <summary>
                /// The mode follows the first non-null data object in the order time series, curve,
                /// transect. If a time series and a curve are both passed, only the time series is
                /// shown. If all three are null, the mode stays Empty.
                /// </summary>
                public UC_TableGraph(SwmmTimeSerie b, SwmmCurve e, SwmmTransect l, UdmStrings m)
                {
                    // This must run first, because the later mode setup writes to controls that
                    // this call creates.
                    InitializeComponent();

                    myMode = ViewMode.Empty;

                    swmmTimeSerie = b;
                    currentCurve = e;
                    crtTransect = l;
                    m_UdmStrings = m;

                    if (swmmTimeSerie != null)
                        myMode = ViewMode.TimeSerie;
                    else if (currentCurve != null)
                        myMode = ViewMode.Curve;
                    else if (crtTransect != null)
                        myMode = ViewMode.Transect;

                    SetTableAndCommon();
                }
        #endregion

        #region FUNZIONI UTILI

                /// <summary>
                /// Builds a new plot model for the current mode; the result replaces
                /// plotView.Model.
                /// </summary>
                ChartManager myChartManager = new ChartManager();
                void SetTableAndCommon()
                {
                    // With nothing to show, the chart panel is collapsed and the method returns
                    // early. The header text boxes then keep their designer state and are not made
                    // read-only.
                    if (myMode == ViewMode.Empty)
                    {
                        splitContainerMain.Panel2Collapsed = true;
                        return;
                    }

                    //Read only fields
                    foreach (Control ctrl in this.splitContainerTable.Panel1.Controls)
                    {
                        // Goes only one level into group boxes, which is enough for the transect
                        // fields. A text box nested deeper would stay editable.
                        if (ctrl is TextBox)
                        {
                            ((TextBox)ctrl).ReadOnly = true;
                        }
                        else if (ctrl is GroupBox)
                        {
                            foreach (Control innerCtrl in ctrl.Controls)
                            {
                                if (innerCtrl is TextBox)
                                {
                                    ((TextBox)innerCtrl).ReadOnly = true;
                                }
                            }
                        }
                    }

                    //Common
                    this.dataGridViewValues.ReadOnly = true;
                    // Giving the grid the standard control colour makes it look like the other
                    // read-only fields.
                    this.dataGridViewValues.BackgroundColor = SystemColors.Control;
                    this.dataGridViewValues.DefaultCellStyle.BackColor = SystemColors.Control;

                    OxyPlot.PlotController PlotController = new OxyPlot.PlotController();

                    // Replaces the view's controller. Left-button drag pans and middle-button drag
                    // zooms to a rectangle.
                    PlotController.BindMouseDown(OxyMouseButton.Left, PlotCommands.PanAt);
                    PlotController.BindMouseDown(OxyMouseButton.Middle, PlotCommands.ZoomRectangle);
                    this.plotView.Controller = PlotController;

                    if (myMode == ViewMode.TimeSerie)
                    {
                        groupBoxTransect.Visible = false;
                        labelCurveType.Visible = textBoxCurveType.Visible = false;
                        labelType.Text = "Time Série";
                        textBoxName.Text = swmmTimeSerie.Name;
                        this.textBoxDescription.Text = swmmTimeSerie.TIMESERIE.Desc;
                        // The splitter distances fit the top panel to the visible header rows.
                        // Name and description end at y=52, so 60 is enough here. The curve type
                        // row at y=58 needs 90. The transect group box at y=58 is 100 high, so it
                        // needs 170.
                        this.splitContainerTable.SplitterDistance = 60;

                        FillTimeSerieTable();
                        this.plotView.Model = myChartManager.GetTimeSerieChart(swmmTimeSerie);
                    }
                    else if (myMode == ViewMode.Curve)
                    {
                        labelCurveType.Visible = textBoxCurveType.Visible = true;
                        groupBoxTransect.Visible = false;
                        this.splitContainerTable.SplitterDistance = 90;

                        this.labelType.Text = "Curve";
                        this.textBoxName.Text = currentCurve.Name;
                        this.textBoxDescription.Text = currentCurve.CURVE.Desc;
                        textBoxCurveType.Text = currentCurve.CURVE.Type;

                        FillCurveTable();
                        this.plotView.Model = myChartManager.GetCurveChart(currentCurve, m_UdmStrings);
                    }
                    else if (myMode == ViewMode.Transect)
                    {
                        labelCurveType.Visible = textBoxCurveType.Visible = false;
                        groupBoxTransect.Visible = true;
                        this.splitContainerTable.SplitterDistance = 170;

                        this.labelType.Text = "Transect";
                        this.textBoxName.Text = crtTransect.Name;
                        this.textBoxDescription.Text = crtTransect.TRANSECT.Desc;
                        this.textBoxLeftStation.Text = crtTransect.TRANSECT.sLeft.ToString();
                        this.textBoxRightStation.Text = crtTransect.TRANSECT.sRight.ToString();
                        this.textBoxLeftRoughness.Text = crtTransect.TRANSECT.nLeft.ToString();
                        this.textBoxRightRoughness.Text = crtTransect.TRANSECT.nRight.ToString();
                        FillTransectTable();
                        this.textBoxChannelRoughness.Text = crtTransect.TRANSECT.nChannel.ToString();

                        this.plotView.Model = myChartManager.GetTransectChart(crtTransect,
                            string.Format("Station ({0})", m_UdmStrings.u_length),
                            string.Format("Height ({0})", m_UdmStrings.u_length));
                    }

                    // Passing false redraws the new model without asking it to update its data.
                    this.plotView.InvalidatePlot(false);
                }

                /// <summary>
                /// Adds one row per value, in collection order, with three columns: date, time and
                /// value. Cells are addressed by index, so the order in which they are assigned has
                /// no effect.
                /// </summary>
                void FillTimeSerieTable()
                {
                    this.dataGridViewValues.ColumnCount = 3;
                    this.dataGridViewValues.Columns[0].HeaderText = "DATE";
                    this.dataGridViewValues.Columns[1].HeaderText = "TIME";
                    this.dataGridViewValues.Columns[2].HeaderText = "VALUE";

                    foreach (TimeSerieValue serieValue in swmmTimeSerie.TIMESERIE.Values)
                    {
                        int rowIndex = this.dataGridViewValues.Rows.Add();
                        this.dataGridViewValues.Rows[rowIndex].Cells[2].Value = serieValue.Value;
                        this.dataGridViewValues.Rows[rowIndex].Cells[0].Value = serieValue.Data;
                        this.dataGridViewValues.Rows[rowIndex].Cells[1].Value = serieValue.Time;
                    }
                }

                void FillCurveTable()
                {
                    this.dataGridViewValues.ColumnCount = 2;

                    string xAxesLabel = string.Empty;
                    string yAxesLabel = string.Empty;

                    // GetLabels writes both header strings through the ref parameters, using the
                    // unit strings. Both start as empty strings in case nothing is written.
                    currentCurve.GetLabels(ref xAxesLabel, ref yAxesLabel, m_UdmStrings);

                    this.dataGridViewValues.Columns[0].HeaderText = xAxesLabel;
                    this.dataGridViewValues.Columns[1].HeaderText = yAxesLabel;

                    // Each coordinate becomes one row, X in column 0 and Y in column 1, in the
                    // order the curve stores them.
                    foreach (Coord coord in currentCurve.CURVE.Coords)
                    {
                        int rowIndex = this.dataGridViewValues.Rows.Add();
                        this.dataGridViewValues.Rows[rowIndex].Cells[0].Value = coord.X;
                        this.dataGridViewValues.Rows[rowIndex].Cells[1].Value = coord.Y;
                    }
                }

                void FillTransectTable()
                {
                    this.dataGridViewValues.ColumnCount = 2;
                    this.dataGridViewValues.Columns[0].HeaderText = string.Format("Station", m_UdmStrings.u_length);
                    this.dataGridViewValues.Columns[1].HeaderText = string.Format("Height", m_UdmStrings.u_length);

                    // Transect coordinates fill the same two-column layout as a curve: station in
                    // column 0, height in column 1.
                    foreach (Coord coord in crtTransect.TRANSECT.Coords)
                    {
                        int rowIndex = this.dataGridViewValues.Rows.Add();
                        this.dataGridViewValues.Rows[rowIndex].Cells[0].Value = coord.X;
                        this.dataGridViewValues.Rows[rowIndex].Cells[1].Value = coord.Y;
                    }
                }

                /// <summary>
                /// When onlyPlot is true, the whole left side is collapsed, so the chart takes the
                /// full width. When it is false, only the header panel is hidden, leaving the grid
                /// above the chart.
                /// </summary>
                public void SetFromCD(bool onlyPlot)
                {
                    if (onlyPlot)
                    {
                        splitContainerMain.Panel1Collapsed = true;
                    }
                    else
                    {
                        splitContainerTable.Panel1Collapsed = true;
                    }
                }
                    
             
        #endregion



        #region EVENTI


                /// <summary>
                /// Disposes the designer component container only on an explicit dispose. The base
                /// call then releases the control and its children.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                    if (disposing)
                    {
                        if (this.components != null)
                        {
                            this.components.Dispose();
                        }
                    }
                    base.Dispose(disposing);
                }

        #endregion

        #region DESIGNER

                /// <summary>
                /// Layout and initialisation of the split containers, group box and grid are
                /// suspended while properties are set, then resumed at the end. This applies all
                /// the sizes in one pass. The transect group box is disabled here, so its fields
                /// appear greyed out. splitContainerMain keeps Panel1 fixed, so a resize changes
                /// only the chart's width and the table keeps its 380 pixels.
                /// </summary>
                private void InitializeComponent()
                {
                    this.splitContainerMain = new SplitContainer();
                    this.splitContainerTable = new SplitContainer();
                    this.labelCurveType = new Label();
                    this.textBoxName = new TextBox();
                    this.labelName = new Label();
                    this.labelType = new Label();
                    this.dataGridViewValues = new DataGridView();
                    this.textBoxCurveType = new TextBox();
                    this.textBoxDescription = new TextBox();
                    this.groupBoxTransect = new GroupBox();
                    this.textBoxChannelRoughness = new TextBox();
                    this.textBoxRightRoughness = new TextBox();
                    this.textBoxRightStation = new TextBox();
                    this.textBoxLeftStation = new TextBox();
                    this.labelLeftStation = new Label();
                    this.textBoxLeftRoughness = new TextBox();
                    this.labelRightStation = new Label();
                    this.labelLeftRoughness = new Label();
                    this.labelRightRoughness = new Label();
                    this.labelChannelRoughness = new Label();
                    this.plotView = new PlotView();
                    ((ISupportInitialize)(this.splitContainerMain)).BeginInit();
                    this.splitContainerMain.Panel1.SuspendLayout();
                    this.splitContainerMain.Panel2.SuspendLayout();
                    this.splitContainerMain.SuspendLayout();
                    ((ISupportInitialize)(this.splitContainerTable)).BeginInit();
                    this.splitContainerTable.Panel1.SuspendLayout();
                    this.splitContainerTable.Panel2.SuspendLayout();
                    this.splitContainerTable.SuspendLayout();
                    this.groupBoxTransect.SuspendLayout();
                    ((ISupportInitialize)(this.dataGridViewValues)).BeginInit();
                    this.SuspendLayout();
                    // 
                    // splitContainerMain
                    // 
                    this.splitContainerMain.BorderStyle = BorderStyle.FixedSingle;
                    this.splitContainerMain.Dock = DockStyle.Fill;
                    this.splitContainerMain.FixedPanel = FixedPanel.Panel1;
                    this.splitContainerMain.Location = new Point(0, 0);
                    this.splitContainerMain.Name = "splitContainerMain";
                    // 
                    // splitContainerMain.Panel1
                    // 
                    this.splitContainerMain.Panel1.Controls.Add(this.splitContainerTable);
                    // 
                    // splitContainerMain.Panel2
                    // 
                    this.splitContainerMain.Panel2.Controls.Add(this.plotView);
                    this.splitContainerMain.Size = new Size(800, 500);
                    this.splitContainerMain.SplitterDistance = 380;
                    this.splitContainerMain.SplitterWidth = 2;
                    this.splitContainerMain.TabIndex = 0;
                    // 
                    // splitContainerTable
                    // 
                    this.splitContainerTable.Dock = DockStyle.Fill;
                    this.splitContainerTable.FixedPanel = FixedPanel.Panel1;
                    this.splitContainerTable.Location = new Point(0, 0);
                    this.splitContainerTable.Name = "splitContainerTable";
                    this.splitContainerTable.Orientation = Orientation.Horizontal;
                    // 
                    // splitContainerTable.Panel1
                    // 
                    this.splitContainerTable.Panel1.Controls.Add(this.groupBoxTransect);
                    this.splitContainerTable.Panel1.Controls.Add(this.textBoxCurveType);
                    this.splitContainerTable.Panel1.Controls.Add(this.labelCurveType);
                    this.splitContainerTable.Panel1.Controls.Add(this.textBoxName);
                    this.splitContainerTable.Panel1.Controls.Add(this.labelName);
                    this.splitContainerTable.Panel1.Controls.Add(this.labelType);
                    this.splitContainerTable.Panel1.Controls.Add(this.textBoxDescription);
                    // 
                    // splitContainerTable.Panel2
                    // 
                    this.splitContainerTable.Panel2.Controls.Add(this.dataGridViewValues);
                    this.splitContainerTable.Panel2.Padding = new Padding(3);
                    this.splitContainerTable.Size = new Size(378, 498);
                    this.splitContainerTable.SplitterDistance = 170;
                    this.splitContainerTable.TabIndex = 1;
                    // 
                    // labelCurveType
                    // 
                    this.labelCurveType.AutoSize = true;
                    this.labelCurveType.Location = new Point(6, 61);
                    this.labelCurveType.Name = "labelCurveType";
                    this.labelCurveType.Size = new Size(31, 13);
                    this.labelCurveType.TabIndex = 0;
                    this.labelCurveType.Text = "Type";
                    // 
                    // textBoxName
                    // 
                    this.textBoxName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                    this.textBoxName.Location = new Point(80, 6);
                    this.textBoxName.Name = "textBoxName";
                    this.textBoxName.Size = new Size(290, 20);
                    this.textBoxName.TabIndex = 0;
                    this.textBoxName.TextAlign = HorizontalAlignment.Center;
                    // 
                    // labelName
                    // 
                    this.labelName.AutoSize = true;
                    this.labelName.Location = new Point(6, 9);
                    this.labelName.Name = "labelName";
                    this.labelName.Size = new Size(35, 13);
                    this.labelName.TabIndex = 0;
                    this.labelName.Text = "Name";
                    // 
                    // labelType
                    // 
                    this.labelType.AutoSize = true;
                    this.labelType.Location = new Point(6, 35);
                    this.labelType.Name = "labelType";
                    this.labelType.Size = new Size(60, 13);
                    this.labelType.TabIndex = 0;
                    this.labelType.Text = "Time Série";
                    // 
                    // dataGridViewValues
                    // 
                    this.dataGridViewValues.AllowUserToAddRows = false;
                    this.dataGridViewValues.AllowUserToDeleteRows = false;
                    this.dataGridViewValues.AllowUserToResizeRows = false;
                    this.dataGridViewValues.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                    this.dataGridViewValues.Dock = DockStyle.Fill;
                    this.dataGridViewValues.Location = new Point(3, 3);
                    this.dataGridViewValues.Name = "dataGridViewValues";
                    this.dataGridViewValues.ReadOnly = true;
                    this.dataGridViewValues.RowHeadersVisible = false;
                    this.dataGridViewValues.Size = new Size(372, 318);
                    this.dataGridViewValues.TabIndex = 0;
                    // 
                    // textBoxCurveType
                    // 
                    this.textBoxCurveType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                    this.textBoxCurveType.Location = new Point(80, 58);
                    this.textBoxCurveType.Name = "textBoxCurveType";
                    this.textBoxCurveType.Size = new Size(290, 20);
                    this.textBoxCurveType.TabIndex = 2;
                    this.textBoxCurveType.TextAlign = HorizontalAlignment.Center;
                    // 
                    // textBoxDescription
                    // 
                    this.textBoxDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                    this.textBoxDescription.Location = new Point(80, 32);
                    this.textBoxDescription.Name = "textBoxDescription";
                    this.textBoxDescription.Size = new Size(290, 20);
                    this.textBoxDescription.TabIndex = 1;
                    this.textBoxDescription.TextAlign = HorizontalAlignment.Center;
                    // 
                    // groupBoxTransect
                    // 
                    this.groupBoxTransect.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                    this.groupBoxTransect.Controls.Add(this.textBoxChannelRoughness);
                    this.groupBoxTransect.Controls.Add(this.textBoxRightRoughness);
                    this.groupBoxTransect.Controls.Add(this.textBoxRightStation);
                    this.groupBoxTransect.Controls.Add(this.textBoxLeftStation);
                    this.groupBoxTransect.Controls.Add(this.labelLeftStation);
                    this.groupBoxTransect.Controls.Add(this.textBoxLeftRoughness);
                    this.groupBoxTransect.Controls.Add(this.labelRightStation);
                    this.groupBoxTransect.Controls.Add(this.labelLeftRoughness);
                    this.groupBoxTransect.Controls.Add(this.labelRightRoughness);
                    this.groupBoxTransect.Controls.Add(this.labelChannelRoughness);
                    this.groupBoxTransect.Location = new Point(6, 58);
                    this.groupBoxTransect.Name = "groupBoxTransect";
                    this.groupBoxTransect.Size = new Size(364, 100);
                    this.groupBoxTransect.TabIndex = 2;
                    this.groupBoxTransect.Enabled = false;
                    this.groupBoxTransect.Text = "Transect";
                    // 
                    // labelRightStation
                    // 
                    this.labelRightStation.AutoSize = true;
                    this.labelRightStation.Location = new Point(186, 22);
                    this.labelRightStation.Name = "labelRightStation";
                    this.labelRightStation.Size = new Size(67, 13);
                    this.labelRightStation.TabIndex = 0;
                    this.labelRightStation.Text = "Right station";
                    // 
                    // textBoxChannelRoughness
                    // 
                    this.textBoxChannelRoughness.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
                    this.textBoxChannelRoughness.Location = new Point(100, 71);
                    this.textBoxChannelRoughness.Name = "textBoxChannelRoughness";
                    this.textBoxChannelRoughness.Size = new Size(70, 20);
                    this.textBoxChannelRoughness.TabIndex = 5;
                    this.textBoxChannelRoughness.TextAlign = HorizontalAlignment.Center;
                    // 
                    // textBoxRightRoughness
                    // 
                    this.textBoxRightRoughness.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
                    this.textBoxRightRoughness.Location = new Point(280, 45);
                    this.textBoxRightRoughness.Name = "textBoxRightRoughness";
                    this.textBoxRightRoughness.Size = new Size(70, 20);
                    this.textBoxRightRoughness.TabIndex = 4;
                    this.textBoxRightRoughness.TextAlign = HorizontalAlignment.Center;
                    // 
                    // textBoxLeftStation
                    // 
                    this.textBoxLeftStation.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
                    this.textBoxLeftStation.Location = new Point(100, 19);
                    this.textBoxLeftStation.Name = "textBoxLeftStation";
                    this.textBoxLeftStation.Size = new Size(70, 20);
                    this.textBoxLeftStation.TabIndex = 1;
                    this.textBoxLeftStation.TextAlign = HorizontalAlignment.Center;
                    // 
                    // textBoxRightStation
                    // 
                    this.textBoxRightStation.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
                    this.textBoxRightStation.Location = new Point(280, 19);
                    this.textBoxRightStation.Name = "textBoxRightStation";
                    this.textBoxRightStation.Size = new Size(70, 20);
                    this.textBoxRightStation.TabIndex = 2;
                    this.textBoxRightStation.TextAlign = HorizontalAlignment.Center;
                    // 
                    // labelLeftStation
                    // 
                    this.labelLeftStation.AutoSize = true;
                    this.labelLeftStation.Location = new Point(6, 22);
                    this.labelLeftStation.Name = "labelLeftStation";
                    this.labelLeftStation.Size = new Size(60, 13);
                    this.labelLeftStation.TabIndex = 0;
                    this.labelLeftStation.Text = "Left station";
                    // 
                    // textBoxLeftRoughness
                    // 
                    this.textBoxLeftRoughness.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
                    this.textBoxLeftRoughness.Location = new Point(100, 45);
                    this.textBoxLeftRoughness.Name = "textBoxLeftRoughness";
                    this.textBoxLeftRoughness.Size = new Size(70, 20);
                    this.textBoxLeftRoughness.TabIndex = 3;
                    this.textBoxLeftRoughness.TextAlign = HorizontalAlignment.Center;
                    // 
                    // labelLeftRoughness
                    // 
                    this.labelLeftRoughness.AutoSize = true;
                    this.labelLeftRoughness.Location = new Point(6, 48);
                    this.labelLeftRoughness.Name = "labelLeftRoughness";
                    this.labelLeftRoughness.Size = new Size(36, 13);
                    this.labelLeftRoughness.TabIndex = 0;
                    this.labelLeftRoughness.Text = "Left n";
                    // 
                    // labelRightRoughness
                    // 
                    this.labelRightRoughness.AutoSize = true;
                    this.labelRightRoughness.Location = new Point(186, 48);
                    this.labelRightRoughness.Name = "labelRightRoughness";
                    this.labelRightRoughness.Size = new Size(43, 13);
                    this.labelRightRoughness.TabIndex = 0;
                    this.labelRightRoughness.Text = "Right n";
                    // 
                    // labelChannelRoughness
                    // 
                    this.labelChannelRoughness.AutoSize = true;
                    this.labelChannelRoughness.Location = new Point(6, 74);
                    this.labelChannelRoughness.Name = "labelChannelRoughness";
                    this.labelChannelRoughness.Size = new Size(57, 13);
                    this.labelChannelRoughness.TabIndex = 0;
                    this.labelChannelRoughness.Text = "Channel n";
                    // 
                    // plotView
                    // 
                    this.plotView.Dock = DockStyle.Fill;
                    this.plotView.Location = new Point(0, 0);
                    this.plotView.Name = "plotView";
                    this.plotView.PanCursor = Cursors.Hand;
                    this.plotView.Size = new Size(416, 498);
                    this.plotView.TabIndex = 0;
                    this.plotView.Text = "plotView";
                    this.plotView.ZoomHorizontalCursor = Cursors.SizeWE;
                    this.plotView.ZoomRectangleCursor = Cursors.SizeNWSE;
                    this.plotView.ZoomVerticalCursor = Cursors.SizeNS;
                    // 
                    // UC_TableGraph
                    // 
                    this.AutoScaleDimensions = new SizeF(6F, 13F);
                    this.AutoScaleMode = AutoScaleMode.Font;
                    this.Controls.Add(this.splitContainerMain);
                    this.Name = "UC_TableGraph";
                    this.Size = new Size(800, 500);
                    this.splitContainerMain.Panel1.ResumeLayout(false);
                    this.splitContainerMain.Panel2.ResumeLayout(false);
                    ((ISupportInitialize)(this.splitContainerMain)).EndInit();
                    this.splitContainerMain.ResumeLayout(false);
                    this.splitContainerTable.Panel1.ResumeLayout(false);
                    this.splitContainerTable.Panel1.PerformLayout();
                    this.splitContainerTable.Panel2.ResumeLayout(false);
                    ((ISupportInitialize)(this.splitContainerTable)).EndInit();
                    this.splitContainerTable.ResumeLayout(false);
                    this.groupBoxTransect.ResumeLayout(false);
                    this.groupBoxTransect.PerformLayout();
                    ((ISupportInitialize)(this.dataGridViewValues)).EndInit();
                    this.ResumeLayout(false);
                }

        #endregion


    }
}
