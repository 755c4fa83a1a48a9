using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TALVIVIO
{
    /// <summary>
    /// Asks for a text (a name), and with a list of types also for one of them.
    /// </summary>
    public class FormAsk : Form
    {
        private TextBox tb_ask = new TextBox();
        private ComboBox cb_combo = new ComboBox();
        private Button b_ok = new Button();
        private Button b_cancel = new Button();

        public FormAsk(string title, string label) : this(title, label, null, null)
        {
        }

        public FormAsk(string title, string label, string labelCombo, List<string> items)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, items == null ? 70 : 98);
            Controls.Add(new Label { Text = label, Location = new Point(8, 11), AutoSize = true });
            tb_ask.SetBounds(90, 8, 222, 20);
            Controls.Add(tb_ask);
            if (items != null)
            {
                Controls.Add(new Label { Text = labelCombo, Location = new Point(8, 39), AutoSize = true });
                cb_combo.SetBounds(90, 36, 222, 21);
                cb_combo.DropDownStyle = ComboBoxStyle.DropDownList;
                cb_combo.Items.AddRange(items.ToArray());
                if (cb_combo.Items.Count > 0)
                    cb_combo.SelectedIndex = 0;
                Controls.Add(cb_combo);
            }
            b_ok.Text = "OK";
            b_ok.DialogResult = DialogResult.OK;
            b_ok.SetBounds(156, ClientSize.Height - 30, 75, 23);
            b_cancel.Text = "Annulla";
            b_cancel.DialogResult = DialogResult.Cancel;
            b_cancel.SetBounds(237, ClientSize.Height - 30, 75, 23);
            Controls.Add(b_ok);
            Controls.Add(b_cancel);
            AcceptButton = b_ok;
            CancelButton = b_cancel;
        }

        public string getAskText() => tb_ask.Text;

        public void setAskText(string text) => tb_ask.Text = text;

        public string getComboSelectedText() => cb_combo.Text;

        public void setComboSelectedText(string text) => cb_combo.SelectedItem = text;
    }
}
