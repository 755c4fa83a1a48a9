using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace TALVIVIO
{
    /// <summary>
    /// Options of the loft through sections: ruled or smooth, the surface normal, and whether the
    /// sections are split by the layers ticked (one loft per layer). OK marks the ticked layers
    /// true in the dictionary given.
    /// </summary>
    public class FormCDLoft : Form
    {
        private SortedDictionary<string, bool> layers;
        private CheckedListBox clb_layers = new CheckedListBox();
        private CheckBox ck_filtro = new CheckBox();
        private CheckBox ck_ruled = new CheckBox();
        private ComboBox cb_normal = new ComboBox();
        private Button b_ok = new Button();
        private Button b_cancel = new Button();

        public FormCDLoft(IDizionarioMgd diz, SortedDictionary<string, bool> _layers)
        {
            layers = _layers;
            Text = diz.TrMsg("Loft per sezioni");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 330);
            ck_ruled.Text = diz.TrMsg("Superficie rigata");
            ck_ruled.SetBounds(8, 8, 284, 20);
            ck_ruled.Checked = true;
            Controls.Add(new Label { Text = diz.TrMsg("Normale"), Location = new Point(8, 39), AutoSize = true });
            cb_normal.SetBounds(90, 36, 202, 21);
            cb_normal.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_normal.Items.AddRange(new[] { "Rigata", "Raccordo morbido", "Sezione iniziale", "Sezione finale", "Sezioni iniziale e finale", "Tutte le sezioni" }.Select(diz.TrMsg).ToArray());
            cb_normal.SelectedIndex = 0;
            ck_filtro.Text = diz.TrMsg("Un loft per layer");
            ck_filtro.SetBounds(8, 64, 284, 20);
            clb_layers.SetBounds(8, 88, 284, 200);
            clb_layers.CheckOnClick = true;
            clb_layers.Items.AddRange(layers.Keys.ToArray());
            clb_layers.Enabled = false;
            ck_filtro.CheckedChanged += (s, e) => clb_layers.Enabled = ck_filtro.Checked;
            b_ok.Text = "OK";
            b_ok.SetBounds(136, 298, 75, 23);
            b_ok.Click += B_ok_Click;
            b_cancel.Text = diz.TrMsg("Annulla");
            b_cancel.DialogResult = DialogResult.Cancel;
            b_cancel.SetBounds(217, 298, 75, 23);
            Controls.AddRange(new Control[] { ck_ruled, cb_normal, ck_filtro, clb_layers, b_ok, b_cancel });
            AcceptButton = b_ok;
            CancelButton = b_cancel;
        }

        private void B_ok_Click(object sender, System.EventArgs e)
        {
            foreach (string lay in clb_layers.CheckedItems)
                layers[lay] = true;
            DialogResult = DialogResult.OK;
        }

        public bool GetRuled() => ck_ruled.Checked;

        public int GetNormal() => cb_normal.SelectedIndex;

        public bool FiltroLayer() => ck_filtro.Checked;
    }
}
