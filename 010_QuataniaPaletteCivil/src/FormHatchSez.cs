/*
 * Dialog for assigning a hatch pattern, colour, scale and angle to each code of one article style,
 * editing the HatchSez lists held by the HatchManager passed in. The constructor fills the article
 * combo from the manager's dictionary keys, loads the grid for the remembered article, and only
 * then attaches the handlers. Switching article writes the grid into the old article's list before
 * the new one is loaded. Closing with OK writes the grid back and sets the manager's selectedHs to
 * the shown list, which the static Manage routine then saves to disk and applies to the drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quatania.ProjectManager;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;


namespace Quatania.PaletteCivil
{
    public partial class FormHatchSez : Form
    {
        TranslationManager diz;
        HatchManager hm;
        /// <summary>
        /// Preview bitmaps keyed by pattern name; the keys are also the only choices offered in the
        /// pattern combo column.
        /// </summary>
        Dictionary<string,Bitmap> patterns = new Dictionary<string, Bitmap>();
        /// <summary>
        /// Static, so the article last shown is remembered between openings of the dialog; empty
        /// means no article has been chosen yet, and InitGrid and FormClosing then do nothing.
        /// </summary>
        static string curArt = "";

        /// <summary>
        /// Costruttore del form assegnazione retini.
        /// </summary>
        public FormHatchSez(TranslationManager _diz, HatchManager _hm)
        {
            InitializeComponent();

            diz = _diz;
            hm = _hm;

            foreach (string art in hm.Hs.Keys)
            {
                cb_art.Items.Add(art);
            }
            // On the first opening the first article is selected and remembered; later openings
            // show the remembered name again.
            if (cb_art.Items.Count>0)
            {
                if (FormHatchSez.curArt == "")
                {
                    cb_art.SelectedIndex = 0;
                    FormHatchSez.curArt = cb_art.Text;
                }
                else
                {
                    cb_art.Text = FormHatchSez.curArt;
                }
            }

            InitPatterns();
            InitGrid();

            // Handlers are attached after the combo and grid are filled, so the initial selection
            // and cell values call none of them.
            FormClosing += FormHatchSez_FormClosing;
            dgv.CellValueChanged += Dgv_CellValueChanged;
            dgv.CellValidating += Dgv_CellValidating;
            dgv.CellClick += Dgv_CellClick;
            cb_art.SelectedIndexChanged += Cb_art_SelectedIndexChanged;
        }

        private void Dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 4 is the colour button column; the chosen colour is kept only as the cell's
            // back colour, which SaveGrid reads as R, G and B. Header clicks have row index -1 and
            // are ignored.
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                ColorDialog dlg = new ColorDialog();
                dlg.SolidColorOnly = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                    dgv[e.ColumnIndex, e.RowIndex].Style.BackColor = dlg.Color;
            }
        }

        private void Dgv_CellValidating(object sender, 
            DataGridViewCellValidatingEventArgs e)
        {
            // Columns 5 and 6 hold scale and angle; text that doesn't parse as a double under the
            // current culture cancels validation and keeps the user in the cell.
            if (e.ColumnIndex >= 5)
            {
                double val = 0;
                if (!double.TryParse(e.FormattedValue as string, out val))
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void FormHatchSez_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close writes the grid back; Cancel leaves the lists as they stood after
            // the last article switch.
            if (DialogResult == DialogResult.OK && FormHatchSez.curArt != "")
            {
                hm.selectedHs = hm.Hs[FormHatchSez.curArt];
                SaveGrid();
            }
        }

        private void Dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column 2 is the pattern combo; picking a known pattern copies its bitmap into the
            // preview column 3.
            if (e.ColumnIndex==2)
            {
                string pattern = dgv[e.ColumnIndex, e.RowIndex].Value as string;
                if (patterns.ContainsKey(pattern))
                {
                    dgv[3, e.RowIndex].Value = patterns[pattern];
                }
                dgv.Invalidate();
            }
        }

        /// <summary>
        /// A stored pattern whose name is not among these keys is shown with an empty combo cell
        /// and no preview.
        /// </summary>
        private void InitPatterns()
        {
            patterns.Add("ANSI31", Properties.Resources.ansi31);
            patterns.Add("ANSI37", Properties.Resources.ansi37);
            patterns.Add("AR-CONC", Properties.Resources.ar_conc);
            patterns.Add("AR-PARQ1", Properties.Resources.ar_parq1);
            patterns.Add("CLAY", Properties.Resources.clay);
            patterns.Add("DOTS", Properties.Resources.dots);
            patterns.Add("EARTH", Properties.Resources.earth);
            patterns.Add("GOST_GROUND", Properties.Resources.gost_ground);
            patterns.Add("GRASS", Properties.Resources.grass);
            patterns.Add("GRAVEL", Properties.Resources.gravel);
            patterns.Add("HEX", Properties.Resources.hex);
            patterns.Add("JIS_STN_1E", Properties.Resources.jis_stn_1e);
            patterns.Add("NET", Properties.Resources.net);
            patterns.Add("NET3", Properties.Resources.net3);
            patterns.Add("SOLID", Properties.Resources.solid);
            patterns.Add("STEEL", Properties.Resources.steel);
            patterns.Add("TRIANG", Properties.Resources.triang);
        }

        private void InitGrid()
        {
            if (FormHatchSez.curArt=="")
            {
                return;
            }
            dgv.Rows.Clear();
            List<HatchSez> list = hm.Hs[FormHatchSez.curArt];
            // One row per HatchSez in list order, so row i stays paired with list[i]; SaveGrid
            // relies on this index match.
            dgv.RowCount = list.Count;
            (dgv.Columns[2] as DataGridViewComboBoxColumn).DataSource = patterns.Keys.ToList();
            for (int i = 0; i < list.Count; i++)
            {
                dgv[0, i].Value = list[i].Code;
                dgv[1, i].Value = list[i].Desc;
                DataGridViewComboBoxCell cell = dgv[2, i] as 
                    DataGridViewComboBoxCell;
                // Unknown pattern names leave both the combo cell and the preview empty.
                if (patterns.ContainsKey(list[i].Pattern))
                {
                    cell.Value = list[i].Pattern;
                    (dgv[3, i] as DataGridViewImageCell).Value = 
                        patterns[list[i].Pattern];
                }
                dgv[4, i].Style.BackColor = Color.FromArgb(list[i].R,
                    list[i].G, list[i].B);
                // Typing the cell as double makes edited values come back as double, which the
                // casts in SaveGrid expect.
                dgv[5, i].ValueType = typeof(double);
                dgv[5, i].Value = list[i].Scale;
                dgv[6, i].ValueType = typeof(double);
                dgv[6, i].Value = list[i].Angle;
            }
        }

        private void SaveGrid()
        {
            // Copies pattern, scale, angle and colour of each row into the current article's list
            // by index; code and description are not touched.
            List<HatchSez> list = hm.Hs[FormHatchSez.curArt];
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Pattern = (string)dgv[2, i].Value;
                list[i].Scale = (double)dgv[5, i].Value;
                list[i].Angle = (double)dgv[6, i].Value;
                list[i].R = dgv[4, i].Style.BackColor.R;
                list[i].G = dgv[4, i].Style.BackColor.G;
                list[i].B = dgv[4, i].Style.BackColor.B;
            }
        }

        private void Cb_art_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid still shows the previous article here, so it is saved into that article's
            // list before curArt changes and the grid reloads.
            if (FormHatchSez.curArt!="")
            {
                this.SaveGrid();
            }
            FormHatchSez.curArt = cb_art.Text;
            this.InitGrid();
        }
    }
}
