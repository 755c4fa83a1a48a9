using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.CDBIM_PQ_Set
{
    /// <summary>
    /// Ticks object types: on OK each entry of the list is replaced by (ticked, name).
    /// </summary>
    public class FormSelectObjs : Form
    {
        private readonly List<Tuple<bool, string>> list;
        private readonly CheckedListBox clb = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public FormSelectObjs(List<Tuple<bool, string>> _list, IDizionarioMgd diz)
        {
            list = _list;
            Text = diz.TrMsg("Seleziona oggetti");
            Size = new Size(320, 420);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            foreach (Tuple<bool, string> t in list)
                clb.Items.Add(t.Item2, t.Item1);
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            ok.Click += (s, e) =>
            {
                for (int i = 0; i < list.Count; i++)
                    list[i] = Tuple.Create(clb.GetItemChecked(i), list[i].Item2);
            };
            Controls.Add(clb);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
