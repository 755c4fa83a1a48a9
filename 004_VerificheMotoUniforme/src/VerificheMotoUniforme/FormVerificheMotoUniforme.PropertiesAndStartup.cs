/*
 * Holds the form's public property wrappers, its constructor, and its startup and settings
 * handlers. The constructor creates the translator, parameter set, simulation and number format.
 * After InitializeComponent has built the controls, it relabels the navigation tree, fills the
 * tool combo box and shapes the two-column data grid. OnFormLoad stores an external window handle,
 * and the three small window helpers pass that handle on, so they depend on the load having run.
 * OnSettingsClick passes the parameter set through a modal dialog and copies its Steps into the
 * number format's decimal digits.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using ZedGraph;
using Idraulica;
using Quatania.GenericDatoMgd;

namespace VerificheMotoUniforme
{
    public partial class FormVerificheMotoUniforme : Form
    {
        /// <summary>
        /// Passes straight through to drawCad with no checks; the point and integer properties
        /// below follow the same plain get/set pattern.
        /// </summary>
        public bool DisegnoCAD
        {
            get
            {
                return this.drawCad;
            }
            set
            {
                this.drawCad = value;
            }
        }

        /// <summary>
        /// Pt1_tirante and Pt2_tirante read and write originPoint3D and targetPoint3D; Ptir1 and
        /// Ptir2 map to currentPoint and anchorPoint.
        /// </summary>
        public Point3DMgd Pt1_tirante
        {
            get
            {
                return this.originPoint3D;
            }
            set
            {
                this.originPoint3D = value;
            }
        }

        public Point3DMgd Pt2_tirante
        {
            get
            {
                return this.targetPoint3D;
            }
            set
            {
                this.targetPoint3D = value;
            }
        }

        public sp_coords Ptir1
        {
            get
            {
                return this.currentPoint;
            }
            set
            {
                this.currentPoint = value;
            }
        }

        public sp_coords Ptir2
        {
            get
            {
                return this.anchorPoint;
            }
            set
            {
                this.anchorPoint = value;
            }
        }

        public int FormulaTCattiva
        {
            get
            {
                return this.ads;
            }
            set
            {
                this.ads = value;
            }
        }

        public FormVerificheMotoUniforme()
        {
            // Must be created before InitializeComponent returns, because every label set
            // afterwards goes through this translator.
            this.translator = Quatania.CDTranslatorMgd.IDizionarioFactoryMgd.getFactory().getDizionario("TCKJK");

            this.settings = new ParameterSet();
            this.calcResults = new Simulation();

            // A new NumberFormatInfo is culture-independent and starts with two decimal digits
            // until OnSettingsClick replaces that count with Steps.
            this.numberFormat = new System.Globalization.NumberFormatInfo();
            // Convert.ToInt16(3.0) yields 3, which is stored into ads through the property.
            this.FormulaTCattiva = Convert.ToInt16(3.0);

            this.InitializeComponent();

            // Runs only after InitializeComponent, since the tree is created there; the root needs
            // at least eight child nodes, or this indexing throws ArgumentOutOfRangeException.
            this.navigationTree.Nodes[0].Text = this.translator.TrMsg(this.navigationTree.Nodes[0].Name);
            this.navigationTree.Nodes[0].Nodes[0].Text = this.translator.TrMsg(this.navigationTree.Nodes[0].Nodes[0].Name);
            this.navigationTree.Nodes[0].Nodes[1].Text = this.translator.TrMsg(this.navigationTree.Nodes[0].Nodes[1].Name);
            this.navigationTree.Nodes[0].Nodes[2].Text = this.translator.TrMsg(this.navigationTree.Nodes[0].Nodes[2].Name);
            this.navigationTree.Nodes[0].Nodes[3].Text = this.translator.TrMsg(this.navigationTree.Nodes[0].Nodes[3].Name);
            this.navigationTree.Nodes[0].Nodes[4].Text = this.translator.TrMsg(this.navigationTree.Nodes[0].Nodes[4].Name);
            this.navigationTree.Nodes[0].Nodes[5].Text = this.translator.TrMsg(this.navigationTree.Nodes[0].Nodes[5].Name);
            this.navigationTree.Nodes[0].Nodes[6].Text = this.translator.TrMsg(this.navigationTree.Nodes[0].Nodes[6].Name);
            this.navigationTree.Nodes[0].Nodes[7].Text = this.translator.TrMsg(this.navigationTree.Nodes[0].Nodes[7].Name);

            // Ten entries are added in key order, so combo index 0 holds the text for key "68" and
            // index 9 holds the text for key "77".
            this.toolComboBox.Items.Add(this.translator.TrMsg("68"));
            this.toolComboBox.Items.Add(this.translator.TrMsg("69"));
            this.toolComboBox.Items.Add(this.translator.TrMsg("70"));
            this.toolComboBox.Items.Add(this.translator.TrMsg("71"));
            this.toolComboBox.Items.Add(this.translator.TrMsg("72"));
            this.toolComboBox.Items.Add(this.translator.TrMsg("73"));
            this.toolComboBox.Items.Add(this.translator.TrMsg("74"));
            this.toolComboBox.Items.Add(this.translator.TrMsg("75"));
            this.toolComboBox.Items.Add(this.translator.TrMsg("76"));
            this.toolComboBox.Items.Add(this.translator.TrMsg("77"));
            this.ApplyLocalizedTexts();

            // Sets two rows; the grid's first two columns must already exist, because columns 0
            // and 1 are configured below.
            this.DataGrid.RowCount = 2;
            this.DataGrid.AllowUserToResizeColumns = false;
            this.DataGrid.EnableHeadersVisualStyles = false;

            this.OptionCheckBox.Enabled = true;
            // Convert.ToInt16(1.0) is 1, so the check box starts checked.
            this.OptionCheckBox.Checked = Convert.ToInt16(1.0) != 0;

            this.DataGrid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
            this.DataGrid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.DataGrid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(this.DataGrid.Font, System.Drawing.FontStyle.Bold);
            this.DataGrid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.DataGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.DataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.DataGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;

            this.DataGrid.Columns[0].Name = " ";
            this.DataGrid.Columns[0].ValueType = typeof(string);
            this.DataGrid.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.DataGrid.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DataGrid.Columns[1].Name = "t [s]";
            this.DataGrid.Columns[1].ValueType = typeof(string);
            this.DataGrid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.DataGrid.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Called after the column setup so the numbering applies to the finished grid.
            AutoNumberRowsForGridView(this.DataGrid);

            this.navigationTree.Nodes[0].Text = this.translator.TrMsg(this.navigationTree.Nodes[0].Name);
            // Unlike the fixed indices above, this loop covers every child of the root, however
            // many there are.
            foreach (TreeNode node in this.navigationTree.Nodes[0].Nodes)
            {
                node.Text = this.translator.TrMsg(node.Name);
            }
        }

        private void SetFormEnabled(bool enabled)
        {
            // Uses the handle stored by OnFormLoad; before the load runs, the field still holds
            // its default value.
            EnableWindow(this.windowHandle, enabled);
        }

        private void ActivateOwnerWindow()
        {
            SetActiveWindow(this.windowHandle);
        }

        private void FocusOwnerWindow()
        {
            SetFocus(this.windowHandle);
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Every later call to the three window helpers uses this handle.
            this.windowHandle = Mix.Context.GetMixAcadHWND();
        }

        private void OnSettingsClick(object sender, EventArgs e)
        {
            FormImpostazioni form = new FormImpostazioni();
            form.Settings = this.settings;
            form.ImpostaForm();
            // Modal; the settings are read back below whatever the dialog result is.
            form.ShowDialog();
            this.settings = form.Settings;
            // NumberDecimalDigits accepts 0 to 99 and throws ArgumentOutOfRangeException
            // otherwise; for example, Steps = 4 formats numbers with four decimals.
            this.numberFormat.NumberDecimalDigits = this.settings.Steps;
        }

        private void OnFormShown(object sender, EventArgs e)
        {
            // Brings this form to the foreground once it first appears.
            this.Activate();
        }
    }
}
