using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;

namespace TALVIVIO
{
    /// <summary>
    /// The space a longitudinal space interferes with (one of the names offered; the empty one
    /// clears it) and the kind of the interference. With internal names, the internal name of the
    /// chosen one is kept.
    /// </summary>
    public class FormSpacesInterfere : Form
    {
        private List<string> names;
        private List<string> internalNames;
        private CDLongitudinalSpace ls;
        private ComboBox cb_space = new ComboBox();
        private TextBox tb_type = new TextBox();
        private Button b_ok = new Button();
        private Button b_cancel = new Button();

        public FormSpacesInterfere(IDizionarioMgd diz, List<string> _names, List<string> _internalNames, CDLongitudinalSpace _ls)
        {
            names = _names;
            internalNames = _internalNames;
            ls = _ls;
            Text = diz.TrMsg("Interferenza") + " - " + ls.Name;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 98);
            Controls.Add(new Label { Text = diz.TrMsg("Spazio"), Location = new Point(8, 11), AutoSize = true });
            Controls.Add(new Label { Text = diz.TrMsg("Tipo"), Location = new Point(8, 39), AutoSize = true });
            cb_space.SetBounds(80, 8, 212, 21);
            cb_space.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_space.Items.AddRange(names.ToArray());
            int i = (internalNames ?? names).IndexOf(ls.SpaceInterfereRelating);
            cb_space.SelectedIndex = i < 0 ? 0 : i;
            tb_type.SetBounds(80, 36, 212, 20);
            tb_type.Text = ls.InterferenceType;
            b_ok.Text = "OK";
            b_ok.SetBounds(136, 68, 75, 23);
            b_ok.Click += B_ok_Click;
            b_cancel.Text = diz.TrMsg("Annulla");
            b_cancel.DialogResult = DialogResult.Cancel;
            b_cancel.SetBounds(217, 68, 75, 23);
            Controls.AddRange(new Control[] { cb_space, tb_type, b_ok, b_cancel });
            AcceptButton = b_ok;
            CancelButton = b_cancel;
        }

        private void B_ok_Click(object sender, System.EventArgs e)
        {
            string space = (internalNames ?? names)[cb_space.SelectedIndex];
            ls.SpaceInterfereRelating = space;
            ls.InterferenceType = space == "" ? "" : tb_type.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
