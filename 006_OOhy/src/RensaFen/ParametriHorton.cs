/*
 * Shows a dialog that computes Horton ratios per order. A four-column input grid holds, for each
 * order from 1 to OrdineMax, the element count, mean length and mean area, and a results grid
 * shows the ratios and their means. The input grid is filled from the public lists N, L_M and S_M
 * through setDataToForm, from the clipboard, or from CAD entities picked in
 * b_selectStrhaler_Click, which groups their extended data by order. The calculate button
 * validates the grid, reloads the three lists from it, calls CalcolaParametriHorton and fills the
 * results; accept then closes with OK. OrdineMax must be set before InizializzaForm or
 * setDataToForm shapes the grids.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;

using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace RensaFen
{
    public class ParametriHorton : Form
    {
        /// <summary>
        /// Dictionary that translates each visible string; the Italian text is passed as the lookup
        /// key.
        /// </summary>
        private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("RensaFen.dll");

        /// <summary>
        /// Main window handle of the host process, captured in ParametriHorton_Load; the three
        /// user32 wrappers below act on it, so Load must have run before they are used.
        /// </summary>
        private IntPtr _CADWindowHandle;

        /// <summary>
        /// Used to enable the host window while the user picks entities and to disable it again
        /// afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        private static extern IntPtr SetActiveWindow(
            IntPtr hwnd
         );

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        private static extern IntPtr SetFocus(
			IntPtr hwnd
		);

        /// <summary>
        /// Culture-independent format used for counts and for the ratio values shown in the
        /// results.
        /// </summary>
        public NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
        /// <summary>
        /// Per-order inputs where index 0 holds order 1: N is the element count, L_M the mean
        /// length and S_M the mean area.
        /// </summary>
        public List<int> N = new List<int>();
        public List<double> L_M = new List<double>();
        public List<double> S_M = new List<double>();
            
        /// <summary>
        /// Ratios filled by CalcolaParametriHorton: RB gets one entry per count except the last,
        /// and RL and RA get one per order after the first.
        /// </summary>
        List<double> RB = new List<double>();
        List<double> RA = new List<double>();
        List<double> RL = new List<double>();

        private List<HortonElement> ListHortonEl;
        
        /// <summary>
        /// Arithmetic means of RB, RL and RA, shown in the labels after a calculation.
        /// </summary>
        private double rb_m;

        public double RB_m
        {
            get { return rb_m; }
            set { rb_m = value; }
        }
        private double ra_m;

        public double RA_m
        {
            get { return ra_m; }
            set { ra_m = value; }
        }
        private double rl_m;

        public double RL_m
        {
            get { return rl_m; }
            set { rl_m = value; }
        }
        /// <summary>
        /// Number of orders; it sets the input grid to that many rows and the results grid to one
        /// fewer.
        /// </summary>
        private int ordineMax;

        public int OrdineMax
        {
            get { return ordineMax; }
            set { ordineMax = value; }
        }
        
        /// <summary>
        /// Sum of the lengths of the highest-order elements found by a CAD selection, each
        /// multiplied by 1000; reset to 0 on every selection.
        /// </summary>
        private double lungAstaOrdineMax;

		public double LungAstaOrdineMax
        {
			get { return lungAstaOrdineMax; }
			set { lungAstaOrdineMax = value; }
		}

        /// <summary>
        /// Calling form. It and its own Form_chiamante are hidden during CAD selection, so both
        /// must be set before the select button is used.
        /// </summary>
        public ParametriNash Form_chiamante;

        private System.ComponentModel.IContainer components;
        private DataGridView dataGridViewHorton;
        private DataGridViewTextBoxColumn ordine;
        private DataGridViewTextBoxColumn N_elem;
        private DataGridViewTextBoxColumn L_m;
        private DataGridViewTextBoxColumn S_m;
        private Button b_CalcHortonParam;
        private DataGridView dataGridViewResults;
        private Label l_arrow;
        private Label l_RBm;
        private Label l_RLm;
        private Label l_RAm;
        private DataGridViewTextBoxColumn ordineResRb;
        private DataGridViewTextBoxColumn RB_col;
        private DataGridViewTextBoxColumn ordineResRLRA;
        private DataGridViewTextBoxColumn RL_col;
        private DataGridViewTextBoxColumn RA_col;
        private ContextMenuStrip contextMenuStripHorton;
        private ToolStripMenuItem toolStripMenuItemCopia;
        private ToolStripMenuItem toolStripMenuItemIncolla;
        private ContextMenuStrip contextMenuStripResults;
        private ToolStripMenuItem toolStripMenuItemCopia2;
        private Button b_accetta;
        private Button b_selectStrhaler;

        public ParametriHorton()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the designer texts serve as translation
            // keys.
            traduciStringhe();
        }
        
        #region metodi di utility - traduzione textbox
        /// <summary>
        /// Traduce in lingua tutte le stringhe visibili nel progetto
        /// </summary>
        void traduciStringhe()
        {
            //titolo form
            this.Text = _diz.TrMsg("Parametri di Horton");

            //pulsanti
            b_accetta.Text = _diz.TrMsg(b_accetta.Text);
            b_CalcHortonParam.Text = _diz.TrMsg(b_CalcHortonParam.Text);
            b_selectStrhaler.Text = _diz.TrMsg(b_selectStrhaler.Text);
            
            //labels
            l_arrow.Text = _diz.TrMsg(l_arrow.Text);
            L_m.HeaderText = _diz.TrMsg(L_m.HeaderText);
            l_RAm.Text = _diz.TrMsg(l_RAm.Text);
            l_RBm.Text = _diz.TrMsg(l_RBm.Text);
            l_RLm.Text = _diz.TrMsg(l_RLm.Text);
            N_elem.HeaderText = _diz.TrMsg(N_elem.HeaderText);
            ordine.HeaderText = _diz.TrMsg(ordine.HeaderText);
            ordineResRb.HeaderText = _diz.TrMsg(ordineResRb.HeaderText);
            ordineResRLRA.HeaderText = _diz.TrMsg(ordineResRLRA.HeaderText);
            RA_col.HeaderText = _diz.TrMsg(RA_col.HeaderText);
            RB_col.HeaderText = _diz.TrMsg(RB_col.HeaderText);
            RL_col.HeaderText = _diz.TrMsg(RL_col.HeaderText);
            S_m.HeaderText = _diz.TrMsg(S_m.HeaderText);
            
            //tooltip menu contestuale tabelle dati e risultati
            toolStripMenuItemCopia.Text = _diz.TrMsg(toolStripMenuItemCopia.Text);
            toolStripMenuItemCopia2.Text = _diz.TrMsg(toolStripMenuItemCopia2.Text);
            toolStripMenuItemIncolla.Text = _diz.TrMsg(toolStripMenuItemIncolla.Text);
        }
        #endregion metodi di utility - traduzione textbox
        
        /// <summary>
        /// Rebuilds both grids for the current ordineMax. Passing 1 also empties N, L_M and S_M;
        /// any other value keeps them. ordineMax must be at least 1 because the results grid gets
        /// ordineMax - 1 rows. With ordineMax 4, the input grid shows orders 1 to 4 and the results
        /// grid has three rows.
        /// </summary>
        public void InizializzaForm(int azzeraStrutture)
        {
            if (azzeraStrutture == 1)
            {
                N.Clear();
                L_M.Clear();
                S_M.Clear();
            }
            dataGridViewHorton.Rows.Clear();
            dataGridViewResults.Rows.Clear();
            
            if (dataGridViewHorton.RowCount != 0)
            {
                for (int j = 0; j < dataGridViewHorton.RowCount; j++)
                {
                    dataGridViewHorton.Rows.RemoveAt(j);
                }
            }
            b_accetta.Visible = false;
            // Rows start empty except for the order column, which the loop below fills with 1 to
            // ordineMax.
            dataGridViewHorton.RowCount = ordineMax;
            for (int i = 0; i < dataGridViewHorton.RowCount; i++)
            {
                int ord = i + 1;
                dataGridViewHorton[0, i].Value = ord.ToString();
            }
            // The order column is read-only and greyed, and selCell also keeps it out of
            // selections.
            dataGridViewHorton.Columns[0].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
            for (int a = 0; a < dataGridViewHorton.Columns.Count; a++)
            {
                dataGridViewHorton.Columns[a].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridViewHorton.Columns[a].Resizable = DataGridViewTriState.False;
            }
            //pulizia griglia risultati
            if (dataGridViewResults.RowCount != 0)
            {
                for (int f = 0; f < dataGridViewResults.RowCount; f++)
                {
                    dataGridViewResults.Rows.RemoveAt(f);
                }
            }
            // Row i pairs order i+1 for RB with order i+2 for RL and RA, which is why there is one
            // row fewer than orders.
            dataGridViewResults.RowCount = ordineMax - 1;
            for (int i = 0; i < dataGridViewResults.Columns.Count; i++)
            {
                dataGridViewResults.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridViewResults.Columns[i].Resizable = DataGridViewTriState.False;
                // Columns 0 and 2 hold order numbers and are greyed; the ratio columns get red
                // text.
                if(i==0 || i==2)
                    dataGridViewResults.Columns[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                else
                    dataGridViewResults.Columns[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
            }
            l_arrow.Text = "";
            l_RBm.Text = "";
            l_RLm.Text = "";
            l_RAm.Text = "";
        }

        /// <summary>
        /// Shows N, L_M and S_M in columns 1 to 3 of a freshly initialized grid, with row i taking
        /// entry i, so no list may be longer than ordineMax. Counts use the provider format, and
        /// lengths and areas use the current culture with format F.
        /// </summary>
        public void setDataToForm()
        {
            InizializzaForm(0);
            if (N != null)
            {
                for (int i = 0; i < N.Count; i++)
                {
                    dataGridViewHorton[1, i].Value = N[i].ToString("D", provider);
                }
            }
            if (L_M != null)
            {
                for (int i = 0; i < L_M.Count; i++)
                {
                    dataGridViewHorton[2, i].Value = L_M[i].ToString("F", CultureInfo.CurrentCulture);
                }
            }
            if (S_M != null)
            {
                for (int i = 0; i < S_M.Count; i++)
                {
                    dataGridViewHorton[3, i].Value = S_M[i].ToString("F", CultureInfo.CurrentCulture);
                }
            }

        }
        /// <summary>
        /// Resets the labels, hides accept and empties both grids without touching the data lists;
        /// the grids have no rows until InizializzaForm runs again.
        /// </summary>
        public void pulisciDialog()
        {
            l_arrow.Text = "";
            l_RBm.Text = "";
            l_RLm.Text = "";
            l_RAm.Text = "";
            b_accetta.Visible = false;
            dataGridViewHorton.Rows.Clear();
            int cont = dataGridViewHorton.Rows.Count;
            for (int i = 0; i < cont; i++)
            {
                DataGridViewRow dr = dataGridViewHorton.Rows[i];
                dataGridViewHorton.Rows.Remove(dr);
            }
            dataGridViewResults.Rows.Clear();
            for (int i = 0; i < cont; i++)
            {
                DataGridViewRow dr = dataGridViewResults.Rows[i];
                dataGridViewResults.Rows.Remove(dr);
            }
        }


        /// <summary>
        /// Ctrl+C copies the selection, Ctrl+V pastes tab-separated clipboard text at the current
        /// cell, and Delete removes selected rows or blanks selected cells. The grid is validated
        /// after every key.
        /// </summary>
        void dataGridViewHorton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                Clipboard.SetDataObject(dataGridViewHorton.GetClipboardContent());
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                // Each line becomes a row and each tab-separated field a cell, starting at the
                // current cell. A paste that starts in the order column is ignored.
                string[] lines = Clipboard.GetText().Split('\n');

                int rowStart = dataGridViewHorton.CurrentCell.RowIndex;
                int colStart = dataGridViewHorton.CurrentCell.ColumnIndex;
                if (colStart == 0)
                    return;

                // Too many lines only trigger a warning; the row check in the loop then drops the
                // lines past the last row.
                if (lines.Length > dataGridViewHorton.Rows.Count)
                {
                    MessageBox.Show(_diz.TrMsg("Dimensione dei dati non compatibile con la griglia!"));
                }


                foreach (string line in lines)
                {
                    // An empty line, such as the one left by a trailing newline, ends the paste.
                    if (rowStart >= dataGridViewHorton.RowCount || line.Length <= 0)
                        break;

                    string[] cells = line.Split('\t');

                    for (int i = 0; i < cells.GetLength(0); ++i)
                    {
                        if (colStart + i >= dataGridViewHorton.ColumnCount)
                        {
                            break;
                        }
                        // Each field is converted to the target cell's value type, and a field
                        // that cannot be converted makes Convert.ChangeType throw.
                        dataGridViewHorton[colStart + i, rowStart].Value =
                            Convert.ChangeType(cells[i], dataGridViewHorton[colStart + i, rowStart].ValueType);

                    }
                    rowStart++;

                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // When whole rows are selected, the order values of the unselected rows are kept,
                // leaving out the last row. The grid is then cleared and rebuilt with two extra
                // rows; the kept orders are written from the second row on and the other cells
                // stay empty.
                if (dataGridViewHorton.SelectedRows.Count != 0)
                {
                    List<string> ordine_ = new List<string>();
                    foreach (DataGridViewRow row in dataGridViewHorton.Rows)
                    {
                        int index = row.Index;
                        if (index != dataGridViewHorton.Rows.Count - 1)
                        {
                            int checkDel = 0;
                            foreach (DataGridViewRow row1 in dataGridViewHorton.SelectedRows)
                            {
                                if (row == row1)
                                    checkDel++;
                            }

                            if (checkDel == 0)
                                ordine_.Add(dataGridViewHorton.Rows[index].Cells[0].Value.ToString());
                        }
                    }
                    dataGridViewHorton.Rows.Clear();
                    if (ordine_.Count != 0)
                    {
                        dataGridViewHorton.RowCount = ordine_.Count + 2;
                        for (int i = 0; i < ordine_.Count; i++)
                        {
                            dataGridViewHorton.Rows[i + 1].Cells[0].Value = ordine_[i];
                        }
                    }

                }
                else
                {
                    // Without a row selection, only the selected cells are blanked, and the check
                    // below rejects the grid until they are refilled.
                    foreach (var cell in dataGridViewHorton.SelectedCells)
                    {
                        ((DataGridViewCell)cell).Value = "";
                    }
                }
            }
            controlladataGridViewHorton();
        }


        /// <summary>
        /// Returns true only if every cell of the four columns holds text that parses: the order
        /// column as an integer and the others as double in the current culture. A null or empty
        /// cell is set to the empty string and makes the method return false at once, with no
        /// message. A parse error shows the exception message and returns false.
        /// </summary>
        bool controlladataGridViewHorton()
        {
            bool checkstring = false;
            for (int i = 0; i < dataGridViewHorton.RowCount; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (dataGridViewHorton[j, i].Value == null || dataGridViewHorton[j, i].Value.ToString() == "")
                    {
                        dataGridViewHorton[j, i].Value = "";
                        checkstring = true;
                    }
                    if (!checkstring)
                    {
                        try
                        {
                            if (j != 0)
                                Convert.ToDouble(dataGridViewHorton[j, i].Value.ToString());
                            else
                                Convert.ToInt32(dataGridViewHorton[j, i].Value.ToString());
                        }
                        catch (Exception ecc)
                        {
                            MessageBox.Show(ecc.Message);
                            return false;
                        }

                        checkstring = false;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// After validation succeeds, the lists are rebuilt from the grid, so grid edits replace
        /// any earlier values. Counts are read as double and then converted to int; for example,
        /// 12.0 becomes 12.
        /// </summary>
        void b_CalcHortonParam_Click(object sender, EventArgs e)
        {
            if (controlladataGridViewHorton())
            {
                N.Clear();
                L_M.Clear();
                S_M.Clear();
                int n = 0;
                double l = 0;
                for (int i = 0; i < dataGridViewHorton.RowCount; i++)
                {
                    n = Convert.ToInt32(Convert.ToDouble(dataGridViewHorton[1,i].Value));
                    N.Add(n);
                    l = Convert.ToDouble(dataGridViewHorton[2,i].Value);
                    L_M.Add(l);
                    l = Convert.ToDouble(dataGridViewHorton[3,i].Value);
                    S_M.Add(l);
                }
                // The results loop below reads RB, RL and RA at indices 0 to ordineMax - 2. Each
                // list has that many entries when the grid has ordineMax rows.
                CalcolaParametriHorton();
                l_arrow.Text = "----->";
                l_arrow.Font = new Font(l_arrow.Font, FontStyle.Bold);
                l_RBm.Text = _diz.TrMsg("RB(medio) = ") + RB_m.ToString("F", provider);
                l_RLm.Text = _diz.TrMsg("RL(medio) = ") + RL_m.ToString("F", provider);
                l_RAm.Text = _diz.TrMsg("RA(medio) = ") + RA_m.ToString("F", provider);
                l_RBm.ForeColor = System.Drawing.Color.Red;
                l_RLm.ForeColor = System.Drawing.Color.Red;
                l_RAm.ForeColor = System.Drawing.Color.Red;
                for (int i = 0; i < dataGridViewResults.RowCount; i++)
                {
                    dataGridViewResults[0, i].Value = i + 1;
                    dataGridViewResults[1, i].Value = RB[i].ToString("F",provider);
                    dataGridViewResults[2, i].Value = i + 2;
                    dataGridViewResults[3, i].Value = RL[i].ToString("F", provider);
                    dataGridViewResults[4, i].Value = RA[i].ToString("F", provider);
                }
                // Accept becomes available only after a successful calculation.
                b_accetta.Visible = true;
            }
        }
        /// <summary>
        /// RB[i] is the (ordineMax - (i + 1))-th root of N[i]. RL and RA take the i-th root of the
        /// value at order i+1 divided by the value at order 1. Example with ordineMax 3, N = 9, 3,
        /// 1 and L_M = 1, 2, 4: RB = 3, 3 and RL = 2, 2, so RB_m = 3 and RL_m = 2.
        /// </summary>
        void CalcolaParametriHorton()
        {
            RB.Clear();
            RL.Clear();
            RA.Clear();
            RB_m = 0;
            RL_m = 0;
            RA_m = 0;
            double temp = 0;
            for (int i = 0; i < N.Count - 1; i++)
            {
                temp = Math.Pow((double)N[i], (double)1/(double)(ordineMax-(i+1)));
                RB.Add(temp);
            }
            double tempL = 0;
            for (int i = 1; i < L_M.Count; i++)
            {
                tempL = Math.Pow(L_M[i] / L_M[0], (double)1 / (double)i);
                RL.Add(tempL);
            }
            double tempA = 0;
            for (int i = 1; i < S_M.Count; i++)
            {
                tempA = Math.Pow(S_M[i] / S_M[0], (double)1 / (double)i);
                RA.Add(tempA);
            }
            // Each mean is built term by term as value divided by count, so 3 and 3 add up as 1.5
            // + 1.5 = 3.
            for (int i = 0; i < RB.Count; i++)
            {
                RB_m = RB_m + (RB[i]/(double)RB.Count);
            }
            for (int i = 0; i < RL.Count; i++)
            {
                RL_m = RL_m + (RL[i] / (double)RL.Count);
            }
            for (int i = 0; i < RB.Count; i++)
            {
                RA_m = RA_m + (RA[i] / (double)RA.Count);
            }
        }
        /// <summary>
        /// Stops order-column cells from staying selected, so copying and cell blanking never
        /// include them.
        /// </summary>
        void selCell(object sender, DataGridViewCellStateChangedEventArgs e)
		{
            if (e.Cell.ColumnIndex==0)
                e.Cell.Selected = false;
		}
        /// <summary>
        /// Does the same for the two order columns of the results grid, so copying it yields only
        /// ratio columns.
        /// </summary>
        void selCell2(object sender, DataGridViewCellStateChangedEventArgs e)
		{
            int index = e.Cell.ColumnIndex;
            if (index==0 || index ==2)
                e.Cell.Selected = false;
		}
        void toolStripMenuItemCopia_Click(object sender, EventArgs e)
		{
            Clipboard.SetDataObject(dataGridViewHorton.GetClipboardContent());
		}
        /// <summary>
        /// Uses the same paste logic as Ctrl+V in dataGridViewHorton_KeyDown, but no validation
        /// runs afterwards.
        /// </summary>
        void toolStripMenuItemIncolla_Click(object sender, EventArgs e)
		{
            string[] lines = Clipboard.GetText().Split('\n');
            
            int rowStart = dataGridViewHorton.CurrentCell.RowIndex;
            int colStart = dataGridViewHorton.CurrentCell.ColumnIndex;
            if (colStart == 0)
                return;
                
                if (lines.Length > dataGridViewHorton.Rows.Count)
                {
                    MessageBox.Show(_diz.TrMsg("Dimensione dei dati non compatibile con la griglia!"));
                }


                foreach (string line in lines)
                {
                    if (rowStart >= dataGridViewHorton.RowCount || line.Length <= 0)
                        break;
                    
                    string[] cells = line.Split('\t');
                    for (int i = 0; i < cells.GetLength(0); ++i)
                    {
                        if (colStart + i >= dataGridViewHorton.ColumnCount)
                        {
                            break;
                        }
                        dataGridViewHorton[colStart + i, rowStart].Value =
                            Convert.ChangeType(cells[i], dataGridViewHorton[colStart + i, rowStart].ValueType);
                        
                    }
                    rowStart++;
                    
                }
        }
        void toolStripMenuItemCopia2_Click(object sender, EventArgs e)
		{
            Clipboard.SetDataObject(dataGridViewResults.GetClipboardContent());
		}
        /// <summary>
        /// Closes the dialog with DialogResult OK, which is set on the button in
        /// InitializeComponent.
        /// </summary>
        void b_accetta_Click(object sender, EventArgs e)
		{
            Close();
		}
        /// <summary>
        /// Lets the user pick CAD entities whose extended data belong to the application name in
        /// the filter. It then turns them into per-order counts, mean lengths and mean areas and
        /// shows these in the input grid.
        /// </summary>
        void b_selectStrhaler_Click(object sender, EventArgs e)
        {
            IEntityUtilsMgd selObj = CADFactory.GetEntityUtils();
            CADDatoArrayMgd sele = new CADDatoArrayMgd();
            new CADDatoArrayMgd();
            Point3DMgd point = new Point3DMgd();
            CADDatoArrayMgd filter = new CADDatoArrayMgd();
            filter.Add((int)CADConst.DXFXDataType.T_XD_APPLICATION, "CD-C_STRAHLER");
            // The host window is enabled, activated and focused, and all three dialogs are hidden
            // so the user can select in the drawing. These steps are reversed once SSGetEntity
            // returns.
            _EnableMainWindow(true);
            _SetActiveMainWindow();
            this.Visible = false;
            Form_chiamante.Visible = false;
            Form_chiamante.Form_chiamante.Visible = false;
            _SetFocusMainWindow();
            int selEnt = selObj.SSGetEntity(sele, null, null, null, filter, 10000);
            this.Visible = true;
            Form_chiamante.Visible = true;
            Form_chiamante.Form_chiamante.Visible = true;
            _EnableMainWindow(false);
            // Only a return value of 1 from SSGetEntity is treated as a successful selection.
            if (selEnt == 1)
            {
                ListHortonEl = new System.Collections.Generic.List<HortonElement>();
                for (int i = 0; i < sele.GetCount(); i++)
                {
                    IEntityIDMgd ent_id = sele[i].GetEntityID();
                    if (ent_id != null)
                    {
                        CADDatoArrayMgd xdata = new CADDatoArrayMgd();
                        if (ent_id.GetXData(xdata) == 1)
                        {
                            if (xdata.GetCount() != 0)
                            {
                                // pos locates the application-name string in the extended data,
                                // and the next three items are read as order, length and area. If
                                // the name is absent, pos stays 0 and the items after the first
                                // are read.
                                int pos = 0;
                                for (int a = 0; a < xdata.GetCount(); a++)
                                {
                                    if (xdata[a].TipoFisico == (int)CADDato.DXFRawType.STRING && xdata[a].GetStringa() == "CD-C_STRAHLER")
                                    {
                                        pos = a;
                                        break;
                                    }
                                }
                                HortonElement hortEl = new HortonElement();
                                hortEl.Ordine = xdata[pos + 1].GetIntero();
                                hortEl.Lung = xdata[pos + 2].GetDouble();
                                hortEl.Area = xdata[pos + 3].GetDouble();
                                ListHortonEl.Add(hortEl);
                            }
                        }
                    }
                }
                // Elements are grouped by order from 1 to maxOrdine. Each order with at least one
                // element adds its count, mean length and mean area; an order with none adds
                // nothing, so later orders shift to lower indices. Example: lengths 2 and 4 at
                // order 1 give N = 2 and L_M = 3.
                N.Clear();
                L_M.Clear();
                S_M.Clear();
                int maxOrdine = H_el_FindMaxOrdine();
                LungAstaOrdineMax = 0;
                for (int i = 0; i < maxOrdine; i++)
                {
                    int N_ = 0;
                    double Lung = 0;
                    double Area = 0;
                    foreach (HortonElement actEl in ListHortonEl)
                    {
                        if (actEl.Ordine == i + 1)
                        {
                            N_++;
                            Lung = Lung + actEl.Lung;
                            Area = Area + actEl.Area;
                            if (actEl.Ordine == maxOrdine)
                                LungAstaOrdineMax = LungAstaOrdineMax + actEl.Lung * 1000;
                        }
                    }
                    if (N_ != 0)
                    {
                        N.Add(N_);
                        L_M.Add(Lung / N_);
                        S_M.Add(Area / N_);
                    }
                }
                // maxOrdine of 0 means no element carried usable data, and this is reported as a
                // failed selection.
                if (maxOrdine != 0)
                {
                    ordineMax = maxOrdine;
                    setDataToForm();
                }
                else
                    MessageBox.Show(_diz.TrMsg("Selezione non riuscita!"));
            }
            else
                MessageBox.Show(_diz.TrMsg("Selezione non riuscita!"));
        }
        /// <summary>
        /// Returns the highest order in ListHortonEl, or 0 when the list is empty. ListHortonEl is
        /// created only by a selection.
        /// </summary>
        public int H_el_FindMaxOrdine()
        {
            int ret = 0;
            foreach (HortonElement actEl in ListHortonEl)
            {
                if (actEl.Ordine > ret)
                    ret = actEl.Ordine;

            }
            return ret;
        }
        void _EnableMainWindow(bool enable)
        {
            EnableWindow(_CADWindowHandle, enable);
        }

        void _SetActiveMainWindow()
        {
            SetActiveWindow(_CADWindowHandle);
        }

        void _SetFocusMainWindow()
        {
            SetFocus(_CADWindowHandle);
        }
        /// <summary>
        /// Captures the host process main window handle for the user32 wrappers.
        /// </summary>
        void ParametriHorton_Load(object sender, EventArgs e)
        {
            _CADWindowHandle = Process.GetCurrentProcess().MainWindowHandle;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the input grid is docked at the top with four columns, the read-only
        /// results grid at the bottom with five, and context menus handle copy and paste. All event
        /// handlers are wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerStyleHorton = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyleHorton = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyleResults = new DataGridViewCellStyle();
            this.dataGridViewHorton = new DataGridView();
            this.ordine = new DataGridViewTextBoxColumn();
            this.N_elem = new DataGridViewTextBoxColumn();
            this.L_m = new DataGridViewTextBoxColumn();
            this.S_m = new DataGridViewTextBoxColumn();
            this.contextMenuStripHorton = new ContextMenuStrip(this.components);
            this.toolStripMenuItemCopia = new ToolStripMenuItem();
            this.toolStripMenuItemIncolla = new ToolStripMenuItem();
            this.b_CalcHortonParam = new Button();
            this.dataGridViewResults = new DataGridView();
            this.ordineResRb = new DataGridViewTextBoxColumn();
            this.RB_col = new DataGridViewTextBoxColumn();
            this.ordineResRLRA = new DataGridViewTextBoxColumn();
            this.RL_col = new DataGridViewTextBoxColumn();
            this.RA_col = new DataGridViewTextBoxColumn();
            this.contextMenuStripResults = new ContextMenuStrip(this.components);
            this.toolStripMenuItemCopia2 = new ToolStripMenuItem();
            this.l_arrow = new Label();
            this.l_RBm = new Label();
            this.l_RLm = new Label();
            this.l_RAm = new Label();
            this.b_accetta = new Button();
            this.b_selectStrhaler = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHorton)).BeginInit();
            this.contextMenuStripHorton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResults)).BeginInit();
            this.contextMenuStripResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewHorton
            // 
            this.dataGridViewHorton.AllowUserToAddRows = false;
            this.dataGridViewHorton.AllowUserToDeleteRows = false;
            headerStyleHorton.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyleHorton.BackColor = SystemColors.Control;
            headerStyleHorton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyleHorton.ForeColor = SystemColors.WindowText;
            headerStyleHorton.SelectionBackColor = SystemColors.Highlight;
            headerStyleHorton.SelectionForeColor = SystemColors.HighlightText;
            headerStyleHorton.WrapMode = DataGridViewTriState.True;
            this.dataGridViewHorton.ColumnHeadersDefaultCellStyle = headerStyleHorton;
            this.dataGridViewHorton.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHorton.Columns.AddRange(new DataGridViewColumn[] {
                this.ordine,
                this.N_elem,
                this.L_m,
                this.S_m});
            this.dataGridViewHorton.ContextMenuStrip = this.contextMenuStripHorton;
            this.dataGridViewHorton.Dock = DockStyle.Top;
            this.dataGridViewHorton.Location = new Point(0, 0);
            this.dataGridViewHorton.Name = "dataGridViewHorton";
            rowHeaderStyleHorton.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyleHorton.BackColor = SystemColors.Control;
            rowHeaderStyleHorton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyleHorton.ForeColor = SystemColors.WindowText;
            rowHeaderStyleHorton.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyleHorton.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyleHorton.WrapMode = DataGridViewTriState.True;
            this.dataGridViewHorton.RowHeadersDefaultCellStyle = rowHeaderStyleHorton;
            this.dataGridViewHorton.RowHeadersVisible = false;
            this.dataGridViewHorton.RowHeadersWidth = 6;
            this.dataGridViewHorton.Size = new Size(505, 190);
            this.dataGridViewHorton.TabIndex = 0;
            this.dataGridViewHorton.CellStateChanged += new DataGridViewCellStateChangedEventHandler(this.selCell);
            this.dataGridViewHorton.KeyDown += new KeyEventHandler(this.dataGridViewHorton_KeyDown);
            // 
            // ordine
            // 
            this.ordine.HeaderText = "Ordine";
            this.ordine.Name = "ordine";
            this.ordine.ReadOnly = true;
            this.ordine.Width = 125;
            // 
            // N_elem
            // 
            this.N_elem.HeaderText = "Numero Aste";
            this.N_elem.Name = "N_elem";
            this.N_elem.Width = 125;
            // 
            // L_m
            // 
            this.L_m.HeaderText = "Lunghezza Media [km]";
            this.L_m.Name = "L_m";
            this.L_m.Width = 125;
            // 
            // S_m
            // 
            this.S_m.HeaderText = "Superficie Media [kmq]";
            this.S_m.Name = "S_m";
            this.S_m.Width = 125;
            // 
            // contextMenuStripHorton
            // 
            this.contextMenuStripHorton.Items.AddRange(new ToolStripItem[] {
                this.toolStripMenuItemCopia,
                this.toolStripMenuItemIncolla});
            this.contextMenuStripHorton.Name = "contextMenuStripHorton";
            this.contextMenuStripHorton.Size = new Size(110, 48);
            // 
            // toolStripMenuItemCopia
            // 
            this.toolStripMenuItemCopia.Name = "toolStripMenuItemCopia";
            this.toolStripMenuItemCopia.Size = new Size(109, 22);
            this.toolStripMenuItemCopia.Text = "Copia";
            this.toolStripMenuItemCopia.Click += new EventHandler(this.toolStripMenuItemCopia_Click);
            // 
            // toolStripMenuItemIncolla
            // 
            this.toolStripMenuItemIncolla.Name = "toolStripMenuItemIncolla";
            this.toolStripMenuItemIncolla.Size = new Size(109, 22);
            this.toolStripMenuItemIncolla.Text = "Incolla";
            this.toolStripMenuItemIncolla.Click += new EventHandler(this.toolStripMenuItemIncolla_Click);
            // 
            // b_CalcHortonParam
            // 
            this.b_CalcHortonParam.Location = new Point(116, 196);
            this.b_CalcHortonParam.Name = "b_CalcHortonParam";
            this.b_CalcHortonParam.Size = new Size(136, 51);
            this.b_CalcHortonParam.TabIndex = 1;
            this.b_CalcHortonParam.Text = "CALCOLA PARAMETRI\r\nDI HORTON";
            this.b_CalcHortonParam.UseVisualStyleBackColor = true;
            this.b_CalcHortonParam.Click += new EventHandler(this.b_CalcHortonParam_Click);
            // 
            // dataGridViewResults
            // 
            this.dataGridViewResults.AllowUserToAddRows = false;
            this.dataGridViewResults.AllowUserToDeleteRows = false;
            headerStyleResults.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyleResults.BackColor = SystemColors.Control;
            headerStyleResults.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyleResults.ForeColor = SystemColors.WindowText;
            headerStyleResults.SelectionBackColor = SystemColors.Highlight;
            headerStyleResults.SelectionForeColor = SystemColors.HighlightText;
            headerStyleResults.WrapMode = DataGridViewTriState.True;
            this.dataGridViewResults.ColumnHeadersDefaultCellStyle = headerStyleResults;
            this.dataGridViewResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewResults.Columns.AddRange(new DataGridViewColumn[] {
                this.ordineResRb,
                this.RB_col,
                this.ordineResRLRA,
                this.RL_col,
                this.RA_col});
            this.dataGridViewResults.ContextMenuStrip = this.contextMenuStripResults;
            this.dataGridViewResults.Dock = DockStyle.Bottom;
            this.dataGridViewResults.Location = new Point(0, 253);
            this.dataGridViewResults.Name = "dataGridViewResults";
            this.dataGridViewResults.ReadOnly = true;
            this.dataGridViewResults.RowHeadersVisible = false;
            this.dataGridViewResults.RowHeadersWidth = 6;
            this.dataGridViewResults.Size = new Size(505, 158);
            this.dataGridViewResults.TabIndex = 2;
            this.dataGridViewResults.CellStateChanged += new DataGridViewCellStateChangedEventHandler(this.selCell2);
            // 
            // ordineResRb
            // 
            this.ordineResRb.HeaderText = "Ordine (RB)";
            this.ordineResRb.Name = "ordineResRb";
            this.ordineResRb.ReadOnly = true;
            // 
            // RB_col
            // 
            this.RB_col.HeaderText = "Rapporto di biforcazione (RB)";
            this.RB_col.Name = "RB_col";
            this.RB_col.ReadOnly = true;
            // 
            // ordineResRLRA
            // 
            this.ordineResRLRA.HeaderText = "Ordine (RL,RA)";
            this.ordineResRLRA.Name = "ordineResRLRA";
            this.ordineResRLRA.ReadOnly = true;
            // 
            // RL_col
            // 
            this.RL_col.HeaderText = "Rapporto delle lunghezze (RL)";
            this.RL_col.Name = "RL_col";
            this.RL_col.ReadOnly = true;
            // 
            // RA_col
            // 
            this.RA_col.HeaderText = "Rapporto delle aree (RA)";
            this.RA_col.Name = "RA_col";
            this.RA_col.ReadOnly = true;
            // 
            // contextMenuStripResults
            // 
            this.contextMenuStripResults.Items.AddRange(new ToolStripItem[] {
                this.toolStripMenuItemCopia2});
            this.contextMenuStripResults.Name = "contextMenuStripResults";
            this.contextMenuStripResults.Size = new Size(106, 26);
            // 
            // toolStripMenuItemCopia2
            // 
            this.toolStripMenuItemCopia2.Name = "toolStripMenuItemCopia2";
            this.toolStripMenuItemCopia2.Size = new Size(105, 22);
            this.toolStripMenuItemCopia2.Text = "Copia";
            this.toolStripMenuItemCopia2.Click += new EventHandler(this.toolStripMenuItemCopia2_Click);
            // 
            // l_arrow
            // 
            this.l_arrow.AutoSize = true;
            this.l_arrow.Location = new Point(259, 215);
            this.l_arrow.Name = "l_arrow";
            this.l_arrow.Size = new Size(41, 13);
            this.l_arrow.TabIndex = 3;
            this.l_arrow.Text = "l_arrow";
            // 
            // l_RBm
            // 
            this.l_RBm.AutoSize = true;
            this.l_RBm.Location = new Point(305, 196);
            this.l_RBm.Name = "l_RBm";
            this.l_RBm.Size = new Size(38, 13);
            this.l_RBm.TabIndex = 3;
            this.l_RBm.Text = "l_RBm";
            // 
            // l_RLm
            // 
            this.l_RLm.AutoSize = true;
            this.l_RLm.Location = new Point(305, 215);
            this.l_RLm.Name = "l_RLm";
            this.l_RLm.Size = new Size(37, 13);
            this.l_RLm.TabIndex = 3;
            this.l_RLm.Text = "l_RLm";
            // 
            // l_RAm
            // 
            this.l_RAm.AutoSize = true;
            this.l_RAm.Location = new Point(305, 234);
            this.l_RAm.Name = "l_RAm";
            this.l_RAm.Size = new Size(38, 13);
            this.l_RAm.TabIndex = 3;
            this.l_RAm.Text = "l_RAm";
            // 
            // b_accetta
            // 
            this.b_accetta.DialogResult = DialogResult.OK;
            this.b_accetta.Location = new Point(452, 210);
            this.b_accetta.Name = "b_accetta";
            this.b_accetta.Size = new Size(52, 23);
            this.b_accetta.TabIndex = 6;
            this.b_accetta.Text = "Accetta";
            this.b_accetta.UseVisualStyleBackColor = true;
            this.b_accetta.Click += new EventHandler(this.b_accetta_Click);
            // 
            // b_selectStrhaler
            // 
            this.b_selectStrhaler.Location = new Point(5, 196);
            this.b_selectStrhaler.Name = "b_selectStrhaler";
            this.b_selectStrhaler.Size = new Size(105, 51);
            this.b_selectStrhaler.TabIndex = 7;
            this.b_selectStrhaler.Text = "SELEZIONA\r\nORDINAMENTO\r\nSTRAHLER...";
            this.b_selectStrhaler.UseVisualStyleBackColor = true;
            this.b_selectStrhaler.Click += new EventHandler(this.b_selectStrhaler_Click);
            // 
            // ParametriHorton
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(505, 411);
            this.Controls.Add(this.b_selectStrhaler);
            this.Controls.Add(this.l_RAm);
            this.Controls.Add(this.l_RLm);
            this.Controls.Add(this.b_accetta);
            this.Controls.Add(this.l_RBm);
            this.Controls.Add(this.l_arrow);
            this.Controls.Add(this.dataGridViewResults);
            this.Controls.Add(this.b_CalcHortonParam);
            this.Controls.Add(this.dataGridViewHorton);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "ParametriHorton";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Parametri di Horton";
            this.Load += new EventHandler(this.ParametriHorton_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHorton)).EndInit();
            this.contextMenuStripHorton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResults)).EndInit();
            this.contextMenuStripResults.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
