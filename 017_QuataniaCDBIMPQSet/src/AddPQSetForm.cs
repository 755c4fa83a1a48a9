using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.CDBIM_PQ_Set
{
    /// <summary>
    /// Adds (isNew) or edits a custom property set (psList given) or quantity set (qsList given):
    /// its name and its rows of name and type. On OK a new set is added to the list, an edited one
    /// is changed in place, its values kept for the names that remain.
    /// </summary>
    public class AddPQSetForm : Form
    {
        private static readonly string[] quantityTypes = { "Q_LENGTH", "Q_AREA", "Q_VOLUME", "Q_WEIGHT", "Q_COUNT", "CD_LENGTH", "CD_AREA", "CD_VOLUME" };
        private readonly List<PropertySet> psList;
        private readonly List<QuantitySet> qsList;
        private readonly IDizionarioMgd diz;
        private readonly bool isNew;
        private PropertySet ps;
        private QuantitySet qs;
        private readonly TextBox tb_name = new TextBox { Dock = DockStyle.Top };
        private readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, RowHeadersWidth = 24 };
        private readonly Button b_ok = new Button { Text = "OK", Dock = DockStyle.Bottom };

        public AddPQSetForm(List<PropertySet> _psList, List<QuantitySet> _qsList, IDizionarioMgd _diz, bool _isNew, PropertySet selPs = null, QuantitySet selQs = null)
        {
            psList = _psList;
            qsList = _qsList;
            diz = _diz;
            isNew = _isNew;
            ps = selPs;
            qs = selQs;
            Text = diz.TrMsg(psList != null ? "Property Set" : "Quantity Set");
            Size = new Size(420, 360);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "name", HeaderText = diz.TrMsg("Nome"), AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            DataGridViewComboBoxColumn type = new DataGridViewComboBoxColumn { Name = "type", HeaderText = diz.TrMsg("Tipo"), Width = 180 };
            type.Items.AddRange(psList != null ? PQ_Manager.PropertyInfos.Select(t => (object)t.TypeName).ToArray() : quantityTypes);
            dgv.Columns.Add(type);

            Dictionary<string, string> defs = ps?.Properties ?? qs?.Quantities;
            if (!isNew && defs != null)
            {
                tb_name.Text = ps?.Name ?? qs.Name;
                foreach (KeyValuePair<string, string> d in defs)
                {
                    string t = d.Value == "Double" ? "IfcReal" : d.Value;
                    if (!type.Items.Contains(t))
                        type.Items.Add(t);
                    dgv.Rows.Add(d.Key, t);
                }
            }
            b_ok.Click += B_ok_Click;
            Controls.Add(dgv);
            Controls.Add(tb_name);
            Controls.Add(new Label { Text = diz.TrMsg("Nome gruppo"), Dock = DockStyle.Top, Height = 18 });
            Controls.Add(b_ok);
        }

        public PropertySet GetPsAdded() => ps;
        public QuantitySet GetQsAdded() => qs;
        public PropertySet GetPsEdited() => ps;
        public QuantitySet GetQsEdited() => qs;

        private void B_ok_Click(object sender, System.EventArgs e)
        {
            dgv.EndEdit();
            string name = tb_name.Text.Trim();
            var rows = dgv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => new { Name = (r.Cells[0].Value as string ?? "").Trim(), Type = r.Cells[1].Value as string ?? "" }).ToList();
            IEnumerable<string> others = psList != null ? psList.Where(t => t != ps).Select(t => t.Name) : qsList.Where(t => t != qs).Select(t => t.Name);
            string err = null;
            if (name == "")
                err = "Inserire il nome del gruppo!";
            else if (others.Contains(name))
                err = "Nome del gruppo già presente!";
            else if (rows.Count == 0)
                err = "Inserire almeno un dato!";
            else if (rows.Any(t => t.Name == "" || t.Type == ""))
                err = "Ogni dato deve avere nome e tipo!";
            else if (rows.Select(t => t.Name).Distinct().Count() != rows.Count)
                err = "Nomi dei dati duplicati!";
            if (err != null)
            {
                MessageBox.Show(this, diz.TrMsg(err), "CIVIL Design");
                return;
            }

            Dictionary<string, string> defs = rows.ToDictionary(t => t.Name, t => t.Type);
            if (psList != null)
            {
                if (isNew)
                    psList.Add(ps = new PropertySet());
                Dictionary<string, PropertyValue> old = ps.Values;
                ps.Name = name;
                ps.IsCustom = true;
                ps.Properties = defs;
                ps.Values = defs.ToDictionary(t => t.Key, t => old.ContainsKey(t.Key) ? old[t.Key] : new PropertyValue { Type = PQ_Manager.GetPropertyType(t.Value) });
            }
            else
            {
                if (isNew)
                    qsList.Add(qs = new QuantitySet());
                Dictionary<string, QuantityValue> old = qs.Values;
                qs.Name = name;
                qs.IsCustom = true;
                qs.Quantities = defs;
                qs.Values = defs.ToDictionary(t => t.Key, t => old.ContainsKey(t.Key) ? old[t.Key] : new QuantityValue());
            }
            DialogResult = DialogResult.OK;
        }
    }
}
