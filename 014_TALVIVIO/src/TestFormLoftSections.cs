using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace TALVIVIO
{
    /// <summary>
    /// The sections chosen and the section layers (themes) to loft: OK marks the ticked themes
    /// true in the list given.
    /// </summary>
    public class TestFormLoftSections : Form
    {
        private List<Tuple<string, bool>> themes;
        private CheckedListBox clb_themes = new CheckedListBox();
        private Button b_ok = new Button();
        private Button b_cancel = new Button();

        public TestFormLoftSections(List<ISezioneMgd> sezioni, List<Tuple<string, bool>> _themes, IDizionarioMgd diz)
        {
            themes = _themes;
            Text = diz.TrMsg("Loft da sezioni");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 290);
            List<string> nomi = new List<string>();
            foreach (ISezioneMgd s in sezioni)
            {
                DatoMgd d = new DatoMgd();
                s.getDato((int)ISezioneMgd.SezioneSchema.NOME, d);
                nomi.Add(d.stringa);
            }
            Controls.Add(new Label { Text = diz.TrMsg("Sezioni: ") + string.Join(", ", nomi), Location = new Point(8, 8), Size = new Size(284, 30) });
            Controls.Add(new Label { Text = diz.TrMsg("Layer da lofting"), Location = new Point(8, 42), AutoSize = true });
            clb_themes.SetBounds(8, 60, 284, 190);
            clb_themes.CheckOnClick = true;
            themes.ForEach(t => clb_themes.Items.Add(t.Item1, t.Item2));
            b_ok.Text = "OK";
            b_ok.SetBounds(136, 258, 75, 23);
            b_ok.Click += B_ok_Click;
            b_cancel.Text = diz.TrMsg("Annulla");
            b_cancel.DialogResult = DialogResult.Cancel;
            b_cancel.SetBounds(217, 258, 75, 23);
            Controls.AddRange(new Control[] { clb_themes, b_ok, b_cancel });
            AcceptButton = b_ok;
            CancelButton = b_cancel;
        }

        private void B_ok_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < themes.Count; i++)
                themes[i] = new Tuple<string, bool>(themes[i].Item1, clb_themes.GetItemChecked(i));
            DialogResult = DialogResult.OK;
        }
    }
}
