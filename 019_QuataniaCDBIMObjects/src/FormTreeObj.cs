using System.Windows.Forms;

namespace Quatania.CDBIM_Objects
{
    /// <summary>
    /// Picker of an object type: the objects tree (UC_TreeObj) in a small window; a click on an
    /// object closes it with OK and SelectedObject set, Esc closes it with Cancel.
    /// </summary>
    public class FormTreeObj : Form
    {
        public BimObj SelectedObject { get; private set; }

        public UC_TreeObj Tree { get; }

        public FormTreeObj(string sending, int context = 0)
        {
            Text = CdObjectsManager.Diz.TrMsg("Tipo oggetto");
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Size = new System.Drawing.Size(300, 420);
            Tree = new UC_TreeObj(sending, context) { Dock = DockStyle.Fill };
            Tree.NodeClickCallBack = (obj, node) =>
            {
                if (obj is BimObj bo)
                {
                    SelectedObject = bo;
                    DialogResult = DialogResult.OK;
                }
            };
            Tree.KeyDownCallBack = (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                    DialogResult = DialogResult.Cancel;
            };
            Controls.Add(Tree);
        }
    }
}
