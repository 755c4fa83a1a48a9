using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace CDIFCApp
{
    /// <summary>
    /// Filter of an IFC import: the element types the native reader found (the unticked ones are
    /// removed from the import on OK) and what to import of them.
    /// </summary>
    public class FormIfcElementImportFilter : Form
    {
        private CheckedListBox clb = new CheckedListBox();
        private CheckBox ck_prop = new CheckBox(), ck_geom = new CheckBox(), ck_new = new CheckBox();
        private ComboBox cb_rep = new ComboBox();
        private Label l_count = new Label(), l_rep = new Label();
        private Button b_ok = new Button(), b_cancel = new Button();

        public bool IsExistProp => ck_prop.Checked;
        public bool IsExistGeom => ck_geom.Checked;
        public bool IsNew => ck_new.Checked;
        /// <summary>0: 3D solids - 1: meshes</summary>
        public int _3DRepresentationType => cb_rep.SelectedIndex;

        public FormIfcElementImportFilter(List<Tuple<bool, string>> elements, IDizionarioMgd diz)
        {
            Text = diz.TrMsg("Filtro importazione IFC");
            ClientSize = new System.Drawing.Size(360, 400);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;

            clb.SetBounds(10, 10, 340, 200);
            clb.CheckOnClick = true;
            foreach (Tuple<bool, string> el in elements)
                clb.Items.Add(el.Item2, el.Item1);

            int exists = 0, news = 0;
            CDIFCApp.unmanagedGetIfcElementsCount(ref exists, ref news);
            l_count.SetBounds(10, 215, 340, 20);
            l_count.Text = diz.TrMsg("Elementi esistenti: ") + exists + "   " + diz.TrMsg("Nuovi elementi: ") + news;
            ck_prop.SetBounds(10, 240, 340, 20);
            ck_prop.Text = diz.TrMsg("Importa le proprietà degli elementi esistenti");
            ck_geom.SetBounds(10, 262, 340, 20);
            ck_geom.Text = diz.TrMsg("Importa la geometria degli elementi esistenti");
            ck_new.SetBounds(10, 284, 340, 20);
            ck_new.Text = diz.TrMsg("Importa i nuovi elementi");
            ck_prop.Checked = ck_new.Checked = true;
            l_rep.SetBounds(10, 314, 150, 20);
            l_rep.Text = diz.TrMsg("Rappresentazione 3D");
            cb_rep.SetBounds(160, 311, 190, 21);
            cb_rep.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_rep.Items.AddRange(new object[] { diz.TrMsg("Solidi 3D"), diz.TrMsg("Mesh") });
            cb_rep.SelectedIndex = 0;

            b_ok.SetBounds(194, 365, 75, 23);
            b_ok.Text = "OK";
            b_ok.DialogResult = DialogResult.OK;
            b_cancel.SetBounds(275, 365, 75, 23);
            b_cancel.Text = diz.TrMsg("Annulla");
            b_cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = b_ok;
            CancelButton = b_cancel;
            Controls.AddRange(new Control[] { clb, l_count, ck_prop, ck_geom, ck_new, l_rep, cb_rep, b_ok, b_cancel });
            FormClosing += FormIfcElementImportFilter_FormClosing;
        }

        private void FormIfcElementImportFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // From the last, so the indexes of the types still to remove don't shift.
            if (DialogResult == DialogResult.OK)
                for (int i = clb.Items.Count - 1; i >= 0; i--)
                    if (!clb.GetItemChecked(i))
                        CDIFCApp.unmanagedRemoveIfcImpElementName(i);
        }
    }
}
