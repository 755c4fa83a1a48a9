using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.CDBIM_Materials
{
    /// <summary>
    /// The material library: one row a material (category, name, description, colour, colour of the
    /// entity, layers separated by ";"). A double click on the colour picks it; the bottom line
    /// names the IDS materials the library lacks. OK refuses rows without a name or naming the same
    /// material twice, else writes the library.
    /// </summary>
    public class FormMaterials : Form
    {
        private readonly CDMaterialManager mgr;
        private readonly IDizionarioMgd diz;
        private readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersWidth = 24 };
        private readonly Label l_ids = new Label { Dock = DockStyle.Bottom, Height = 36 };
        private readonly Button b_add = new Button { Dock = DockStyle.Left };
        private readonly Button b_del = new Button { Dock = DockStyle.Left };
        private readonly Button b_ok = new Button { Text = "OK", Dock = DockStyle.Right };
        private readonly Button b_cancel = new Button { Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };

        public FormMaterials(CDMaterialManager _mgr, IDizionarioMgd _diz)
        {
            mgr = _mgr;
            diz = _diz;
            Text = diz.TrMsg("Gestione materiali");
            Size = new Size(760, 420);
            StartPosition = FormStartPosition.CenterParent;
            b_add.Text = diz.TrMsg("Aggiungi");
            b_del.Text = diz.TrMsg("Elimina");
            b_cancel.Text = diz.TrMsg("Annulla");
            dgv.Columns.Add("cat", diz.TrMsg("Categoria"));
            dgv.Columns.Add("name", diz.TrMsg("Nome"));
            dgv.Columns.Add("desc", diz.TrMsg("Descrizione"));
            dgv.Columns.Add("color", diz.TrMsg("Colore"));
            dgv.Columns.Add(new DataGridViewCheckBoxColumn { Name = "byent", HeaderText = diz.TrMsg("Colore entità") });
            dgv.Columns.Add("layers", diz.TrMsg("Layer"));
            dgv.Columns["color"].ReadOnly = true;
            dgv.Columns["layers"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            foreach (CDMaterial m in mgr.Materials)
                SetColor(dgv.Rows[dgv.Rows.Add(m.Category, m.Name, m.Descriprion, "", m.ColorByEnt, string.Join(";", m.Layers))], Color.FromArgb(m.ColorRED, m.ColorGREEN, m.ColorBLUE));

            dgv.CellDoubleClick += Dgv_CellDoubleClick;
            dgv.CellEndEdit += (s, e) => UpdateIds();
            b_add.Click += (s, e) => SetColor(dgv.Rows[dgv.Rows.Add("", "", "", "", false, "")], Color.White);
            b_del.Click += (s, e) => dgv.SelectedCells.Cast<DataGridViewCell>().Select(t => t.OwningRow).Distinct().ToList().ForEach(t => dgv.Rows.Remove(t));
            b_ok.Click += B_ok_Click;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.AddRange(new Control[] { b_add, b_del, b_cancel, b_ok });
            Controls.Add(dgv);
            Controls.Add(l_ids);
            Controls.Add(buttons);
            CancelButton = b_cancel;
            UpdateIds();
        }

        private static void SetColor(DataGridViewRow r, Color c)
        {
            r.Cells["color"].Value = c.R + "," + c.G + "," + c.B;
            r.Cells["color"].Style.BackColor = c;
        }

        private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dgv.Columns[e.ColumnIndex].Name != "color")
                return;
            using (ColorDialog cd = new ColorDialog { Color = dgv[e.ColumnIndex, e.RowIndex].Style.BackColor })
                if (cd.ShowDialog(this) == DialogResult.OK)
                    SetColor(dgv.Rows[e.RowIndex], cd.Color);
        }

        private void UpdateIds()
        {
            List<string> names = dgv.Rows.Cast<DataGridViewRow>().Select(t => t.Cells["name"].Value as string ?? "").ToList();
            List<string> missing = mgr.GetIdsMaterials().Where(t => !names.Any(n => n.Equals(t, StringComparison.OrdinalIgnoreCase))).ToList();
            l_ids.Text = missing.Count == 0 ? "" : diz.TrMsg("Materiali dell'IDS non presenti") + " (" + mgr.GetIdsName() + "): " + string.Join(", ", missing);
        }

        private void B_ok_Click(object sender, EventArgs e)
        {
            dgv.EndEdit();
            List<CDMaterial> mats = dgv.Rows.Cast<DataGridViewRow>().Select(r =>
            {
                Color c = r.Cells["color"].Style.BackColor;
                return new CDMaterial
                {
                    Category = (r.Cells["cat"].Value as string ?? "").Trim(), Name = (r.Cells["name"].Value as string ?? "").Trim(),
                    Descriprion = r.Cells["desc"].Value as string ?? "", ColorRED = c.R, ColorGREEN = c.G, ColorBLUE = c.B,
                    ColorByEnt = r.Cells["byent"].Value is bool b && b,
                    Layers = (r.Cells["layers"].Value as string ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Trim()).ToList(),
                };
            }).ToList();
            string err = null;
            if (mats.Any(t => t.Name == ""))
                err = "Ogni materiale deve avere un nome!";
            else if (mats.GroupBy(t => t.Category + "|" + t.Name).Any(t => t.Count() > 1))
                err = "Materiale presente due volte nella stessa categoria!";
            if (err != null)
            {
                MessageBox.Show(this, diz.TrMsg(err), "CIVIL Design");
                return;
            }
            mgr.Materials.Clear();
            mgr.Materials.AddRange(mats);
            if (mgr.SaveMaterials() == 0)
            {
                MessageBox.Show(this, mgr.ErrMsg, "CIVIL Design");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
