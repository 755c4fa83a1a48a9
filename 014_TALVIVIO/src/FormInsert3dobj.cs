using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace TALVIVIO
{
    /// <summary>
    /// The library object to insert and how: at picked points (0), on the points or blocks chosen
    /// (1), on the survey points whose attribute PUNTO0/5/6 names the object's ID (2), or a special
    /// object, sleepers or turnouts (3). An object's ID is edited in place and saved at once.
    /// </summary>
    public class FormInsert3dobj : Form
    {
        private IDizionarioMgd diz;
        private PointObjects pointObjs;
        private ListView lv_objs = new ListView();
        private ListView lv_special = new ListView();
        private RadioButton[] rb_mode = new RadioButton[4];
        private ComboBox cb_find = new ComboBox();
        private Button b_ok = new Button();
        private Button b_cancel = new Button();

        public string SelectedObjKey { get; private set; } = "";
        public SinglePointObject SelectedSpecialObj { get; private set; }

        public FormInsert3dobj(IDizionarioMgd _diz, PointObjects _pointObjs)
        {
            diz = _diz;
            pointObjs = _pointObjs;
            Text = diz.TrMsg("Inserimento oggetti 3D");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 420);
            lv_objs.SetBounds(8, 8, 444, 180);
            lv_special.SetBounds(8, 196, 444, 90);
            foreach (ListView lv in new[] { lv_objs, lv_special })
            {
                lv.View = View.Details;
                lv.FullRowSelect = true;
                lv.HideSelection = false;
                lv.MultiSelect = false;
                lv.Columns.Add(diz.TrMsg(lv == lv_objs ? "ID" : "Tipo"), 150);
                lv.Columns.Add(diz.TrMsg("Cartella"), 140);
                lv.Columns.Add(diz.TrMsg("Oggetto"), 140);
            }
            lv_objs.LabelEdit = true;
            foreach (var kv in pointObjs.Objs)
                lv_objs.Items.Add(new ListViewItem(new[] { kv.Key, kv.Value.DwgFolderName, kv.Value.BlkName }) { Tag = kv.Key });
            foreach (SinglePointObject spo in pointObjs.SpecialObjs)
                lv_special.Items.Add(new ListViewItem(new[] { spo.SpecialType.ToString(), spo.DwgFolderName, spo.BlkName == "" ? System.IO.Path.GetFileName(spo.DwgFileName) : spo.BlkName }) { Tag = spo });
            lv_objs.AfterLabelEdit += Lv_objs_AfterLabelEdit;
            string[] modes = { "Su punti indicati", "Su punti o blocchi selezionati", "Su punti di piano quotato (ID in attributo)", "Oggetto speciale (traversine, scambi)" };
            for (int i = 0; i < 4; i++)
            {
                rb_mode[i] = new RadioButton { Text = diz.TrMsg(modes[i]), Location = new Point(8, 294 + 22 * i), Size = new Size(300, 20) };
                Controls.Add(rb_mode[i]);
            }
            rb_mode[0].Checked = true;
            cb_find.SetBounds(312, 338, 140, 21);
            cb_find.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_find.Items.AddRange(new[] { "PUNTO0", "PUNTO5", "PUNTO6" });
            cb_find.SelectedIndex = 0;
            b_ok.Text = "OK";
            b_ok.SetBounds(296, 390, 75, 23);
            b_ok.Click += B_ok_Click;
            b_cancel.Text = diz.TrMsg("Annulla");
            b_cancel.DialogResult = DialogResult.Cancel;
            b_cancel.SetBounds(377, 390, 75, 23);
            Controls.AddRange(new Control[] { lv_objs, lv_special, cb_find, b_ok, b_cancel });
            CancelButton = b_cancel;
        }

        /// <summary>A new ID replaces the old one when no other object has it, and the IDs are saved.</summary>
        private void Lv_objs_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            string previous = (string)lv_objs.Items[e.Item].Tag;
            if (e.Label == null || !pointObjs.isValidId(e.Label, previous))
            {
                e.CancelEdit = true;
                return;
            }
            lv_objs.Items[e.Item].Tag = e.Label;
            pointObjs.WriteSettings();
        }

        private void B_ok_Click(object sender, System.EventArgs e)
        {
            int mode = GetImportMode();
            if (mode == 3)
            {
                SelectedSpecialObj = lv_special.SelectedItems.Count > 0 ? (SinglePointObject)lv_special.SelectedItems[0].Tag : null;
                if (SelectedSpecialObj == null)
                    return;
            }
            else if (mode != 2)
            {
                SelectedObjKey = lv_objs.SelectedItems.Count > 0 ? (string)lv_objs.SelectedItems[0].Tag : "";
                if (SelectedObjKey == "")
                    return;
            }
            DialogResult = DialogResult.OK;
        }

        public int GetImportMode() => rb_mode.ToList().FindIndex(t => t.Checked);

        /// <summary>The attribute holding the object's ID: 0, 5 or 6 (PUNTO0, PUNTO5, PUNTO6).</summary>
        public int GetWhereToFind() => new[] { 0, 5, 6 }[cb_find.SelectedIndex];
    }
}
