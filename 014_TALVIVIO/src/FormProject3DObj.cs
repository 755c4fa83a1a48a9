using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace TALVIVIO
{
    /// <summary>
    /// Chooses the 3DFACE layers of each alignment (and, in RPM mode, the sewer and water networks
    /// and the culverts) to turn into 3D objects, or, with "Cancella", whose 3D objects to delete.
    /// OK marks the chosen ones used and lists the (alignment internal name, BIM layer) pairs to
    /// delete.
    /// </summary>
    public class FormProject3DObj : Form
    {
        private IDizionarioMgd diz;
        private Model3D m3d;
        private Hydraulics hyd;
        private TreeView tv = new TreeView();
        private RadioButton rb_crea = new RadioButton();
        private RadioButton rb_cancella = new RadioButton();
        private Button b_ok = new Button();
        private Button b_cancel = new Button();

        public bool DeleteObj3D { get; private set; }
        public List<KeyValuePair<string, string>> BIMObj_Checked { get; } = new List<KeyValuePair<string, string>>();

        public FormProject3DObj(IDizionarioMgd _diz, Model3D _m3d, Hydraulics _hyd)
        {
            diz = _diz;
            m3d = _m3d;
            hyd = _hyd;
            Text = diz.TrMsg("Oggetti 3D da modello");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 400);
            tv.SetBounds(8, 8, 324, 320);
            tv.CheckBoxes = true;
            foreach (var tr in m3d.TracNames)
            {
                TreeNode nt = tv.Nodes.Add(tr.Value);
                nt.Tag = tr.Key;
                foreach (string lay in m3d.Elements.Where(t => t.TracInternalName == tr.Key).Select(t => t.Layer).Distinct().OrderBy(t => t))
                    nt.Nodes.Add(lay).Checked = m3d.Elements.Any(t => t.TracInternalName == tr.Key && t.Layer == lay && t.IsUsed);
                nt.Checked = nt.Nodes.Cast<TreeNode>().Any(t => t.Checked);
            }
            if (m3d.RPM)
            {
                Add(diz.TrMsg("Reti fognarie"), hyd.RetiSewer.Select(t => (t.NomeRete, (object)t)));
                Add(diz.TrMsg("Reti acqua"), hyd.RetiAcq.Select(t => (t.NomeRete, (object)t)));
                Add(diz.TrMsg("Tombini idraulici"), hyd.Cultverts.Select(t => (t.Nome, (object)t)));
            }
            tv.ExpandAll();
            tv.AfterCheck += (s, e) => { if (e.Action != TreeViewAction.Unknown) foreach (TreeNode n in e.Node.Nodes) n.Checked = e.Node.Checked; };
            rb_crea.Text = diz.TrMsg("Crea oggetti 3D");
            rb_crea.SetBounds(8, 334, 160, 20);
            rb_crea.Checked = true;
            rb_cancella.Text = diz.TrMsg("Cancella oggetti 3D");
            rb_cancella.SetBounds(172, 334, 160, 20);
            b_ok.Text = "OK";
            b_ok.SetBounds(176, 368, 75, 23);
            b_ok.Click += B_ok_Click;
            b_cancel.Text = diz.TrMsg("Annulla");
            b_cancel.DialogResult = DialogResult.Cancel;
            b_cancel.SetBounds(257, 368, 75, 23);
            Controls.AddRange(new Control[] { tv, rb_crea, rb_cancella, b_ok, b_cancel });
            CancelButton = b_cancel;
        }

        private void Add(string text, IEnumerable<(string, object)> items)
        {
            if (!items.Any())
                return;
            TreeNode n = tv.Nodes.Add(text);
            foreach (var (name, item) in items)
                n.Nodes.Add(name).Tag = item;
        }

        private void B_ok_Click(object sender, System.EventArgs e)
        {
            DeleteObj3D = rb_cancella.Checked;
            BIMObj_Checked.Clear();
            foreach (TreeNode nt in tv.Nodes)
                foreach (TreeNode n in nt.Nodes)
                {
                    if (nt.Tag is string nix)
                    {
                        m3d.Elements.Where(t => t.TracInternalName == nix && t.Layer == n.Text).ToList().ForEach(t => t.IsUsed = n.Checked);
                        if (n.Checked)
                            BIMObj_Checked.Add(new KeyValuePair<string, string>(nix, "BIM_" + n.Text));
                    }
                    else if (n.Tag is Sewer s)
                        s.IsUsed = n.Checked;
                    else if (n.Tag is Acq a)
                        a.IsUsed = n.Checked;
                    else if (n.Tag is Culvert c)
                    {
                        c.IsUsed = n.Checked;
                        if (n.Checked)
                            BIMObj_Checked.Add(new KeyValuePair<string, string>(c.NomeTracciatoAssociato, "CULVERT_" + c.Nome));
                    }
                }
            DialogResult = DialogResult.OK;
        }
    }
}
