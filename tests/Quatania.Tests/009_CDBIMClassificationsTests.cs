using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CDBIM_Classifications;
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;
using Xunit;

namespace Quatania.Tests
{
    /// <summary>The dialog "Gestione classificazioni oggetti" (009) on a copy of the support scenario.</summary>
    [Collection("CDPath")]
    public class CDBIMClassificationsTests
    {
        internal static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        internal static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>The dialog shown, with the scenario's classifications loaded and CDStrade chosen.</summary>
        static FormClassificationManager ShownOnCDStrade()
        {
            var mgr = new CdClassificationManager("CDBIM");
            mgr.LoadClassifications(true);
            var f = new FormClassificationManager(mgr, IDizionarioFactoryMgd.getFactory().getDizionario("Quatania.CDBIM_Classifications.dll"));
            f.Show();
            Get<ComboBox>(f, "cb_class").SelectedIndex = 1;
            return f;
        }

        /// <summary>Answers the next modal window the program opens (as the user would) from a timer of the UI loop.</summary>
        internal static void Answer<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().LastOrDefault(t => t.Modal);
                if (f == null)
                    return;
                timer.Stop();
                act(f);
            };
            timer.Start();
        }

        [Fact]
        public void Dialog_ShowsTheCodeTree_FindsCodes_AndSavesANewStyleWithDraggedCodes()
        {
            string cd = CDBIMObjectsTests.CopyScenario();
            string fld = Path.Combine(cd, "CDBIM", "ObjClassifications", "CDStrade");
            using (new CDPathSetting(cd))
            {
                CADFactory.GetTableUtils().AddLayer(out _, "BIM_FOGNA", null, null);
                var mgr = new CdClassificationManager("CDBIM");
                Assert.Equal(1, mgr.LoadClassifications(true));
                var f = new FormClassificationManager(mgr, IDizionarioFactoryMgd.getFactory().getDizionario("Quatania.CDBIM_Classifications.dll"));
                f.Show();
                var cbClass = Get<ComboBox>(f, "cb_class");
                var tv = Get<TreeView>(f, "tv_class");
                var lv = Get<CustomListView.ListViewEx>(f, "lv_stile");
                cbClass.SelectedIndex = 1;
                Assert.Equal(new[] { "10.00 - Sovrastruttura", "20.00 - Idraulica" }, tv.Nodes.Cast<TreeNode>().Select(t => t.Text));
                Assert.Equal("10.10.01 - Strato di usura", tv.Nodes[0].Nodes[0].Nodes[0].Text);
                Assert.Equal(new[] { "10.10.01", "20.10" }, lv.Items.Cast<ListViewItem>().Select(t => t.Text));
                Assert.Equal("Usura", lv.Items[0].SubItems[2].Text);

                Get<ToolStripTextBox>(f, "tb_find").Text = "barr";
                Call(f, "tb_find_Validating", null, new System.ComponentModel.CancelEventArgs());
                Call(f, "tsbc_find_Click", null, EventArgs.Empty);
                Assert.Equal("10.20", ((ClassificationElement)tv.SelectedNode.Tag).Code);

                Answer<FormNew>(n => { n.tb_name.Text = "Fognature"; n.b_ok.PerformClick(); });
                Call(f, "tsb_add_Click", null, EventArgs.Empty);
                Assert.Equal("Fognature", Get<ComboBox>(f, "cb_stili").Text);
                TreeNode pipes = tv.Nodes[1].Nodes[0];
                Call(f, "lv_stile_DragDrop", null, new DragEventArgs(new DataObject(pipes), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal("20.10", lv.Items[0].Text);
                lv.Items[0].SubItems[2].Text = CdObjectsManager.GetObjectName(3);
                Assert.True(lv.StartEdit(0, 3));
                lv.Controls.OfType<ComboBox>().Single().SelectedItem = "BIM_FOGNA";
                lv.EndEdit(true);

                Call(f, "tsb_exit_Click", null, EventArgs.Empty);
                Assert.Equal("20.10|Tubazioni|3|BIM_FOGNA", File.ReadAllText(Path.Combine(fld, "Fognature.clss")).Trim());
                Assert.Equal("CDStrade|Fognature", File.ReadAllText(Path.Combine(cd, "CDBIM", "ObjClassifications", "Current.set")));
            }
        }

        [Fact]
        public void StyleChange_SavesAPickedType_AndDeletingACopyKeepsTheOriginal()
        {
            string cd = CDBIMObjectsTests.CopyScenario();
            using (new CDPathSetting(cd))
            {
                var f = ShownOnCDStrade();
                var lv = Get<CustomListView.ListViewEx>(f, "lv_stile");
                string style = Path.Combine(cd, "CDBIM", "ObjClassifications", "CDStrade", "Base.clss");
                var saved = new[] { "10.10.01|Strato di usura|8|BIM_USURA", "20.10|Tubazioni|3|BIM_FOGNA" };
                System.Drawing.Rectangle r = lv.Items[0].SubItems[2].Bounds;
                Answer<FormTreeObj>(t => t.Tree.NodeClickCallBack(CdObjectsManager.GetObjects()[8], null));
                Call(f, "Lv_stile_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + 2, 0));
                Answer<FormNew>(n => { n.tb_name.Text = "Ponti"; n.b_ok.PerformClick(); });
                Call(f, "tsb_add_Click", null, EventArgs.Empty);
                Assert.Equal(saved, File.ReadAllLines(style));

                Get<ComboBox>(f, "cb_stili").SelectedIndex = 0;
                lv.Items[1].Selected = true;
                Call(f, "cms_lv_duplica_Click", null, EventArgs.Empty);
                lv.Items.Cast<ListViewItem>().ToList().ForEach(t => t.Selected = t.Text == "20.10" && t.SubItems[3].Text != "BIM_FOGNA");
                Call(f, "cms_lv_elimina_Click", null, EventArgs.Empty);
                Call(f, "tsb_exit_Click", null, EventArgs.Empty);
                Assert.Equal(saved, File.ReadAllLines(style));
            }
        }

        [Fact]
        public void Save_IsRefused_WhenTwoRowsHaveTheSameTypeAndLayer()
        {
            string cd = CDBIMObjectsTests.CopyScenario();
            using (new CDPathSetting(cd))
            {
                File.WriteAllText(Path.Combine(cd, "CDBIM", "ObjClassifications", "CDStrade", "Ponti.clss"), "");
                var f = ShownOnCDStrade();
                var lv = Get<CustomListView.ListViewEx>(f, "lv_stile");
                lv.Items[1].Selected = true;
                Call(f, "cms_lv_duplica_Click", null, EventArgs.Empty);
                ListViewItem copy = lv.Items.Cast<ListViewItem>().Single(t => t.SubItems[3].Text != "BIM_FOGNA" && t.Text == "20.10");
                copy.SubItems[2].Text = lv.Items.Cast<ListViewItem>().First(t => t.SubItems[3].Text == "BIM_FOGNA").SubItems[2].Text;
                copy.SubItems[3].Text = "BIM_FOGNA";
                // Switching style or classification warns too and keeps the edited rows, unsaved.
                string style = Path.Combine(cd, "CDBIM", "ObjClassifications", "CDStrade", "Base.clss");
                string[] before = File.ReadAllLines(style);
                int warnings = 0;
                Answer<Form>(m => { warnings++; m.Close(); });
                Get<ComboBox>(f, "cb_stili").SelectedIndex = Get<ComboBox>(f, "cb_stili").FindStringExact("Ponti");
                Answer<Form>(m => { warnings++; m.Close(); });
                Get<ComboBox>(f, "cb_class").SelectedIndex = 0;
                Answer<FormNew>(n => { n.tb_name.Text = "Strade"; n.b_ok.PerformClick(); Answer<Form>(m => { warnings++; m.Close(); }); });
                Call(f, "tsb_add_Click", null, EventArgs.Empty);
                Assert.Equal(3, warnings);
                Assert.Equal("Base", Get<ComboBox>(f, "cb_stili").Text);
                Assert.Equal("Base", Get<UserStyle>(f, "currentStyle").Name);
                Assert.Equal(1, Get<ComboBox>(f, "cb_class").SelectedIndex);
                Assert.Equal(3, lv.Items.Count);
                Assert.Equal(before, File.ReadAllLines(style));
                bool warned = false;
                Answer<Form>(m => { warned = true; m.Close(); });
                f.DialogResult = DialogResult.OK;
                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Call(f, "FormClassificationManager_FormClosing", f, closing);
                Assert.True(warned);
                Assert.True(closing.Cancel);
                Assert.False(File.Exists(Path.Combine(cd, "CDBIM", "ObjClassifications", "Current.set")));
                f.Dispose();
            }
        }

        [Fact]
        public void Delete_RemovesAnEditedStyleForGood()
        {
            string cd = CDBIMObjectsTests.CopyScenario();
            using (new CDPathSetting(cd))
            {
                var f = ShownOnCDStrade();
                Get<CustomListView.ListViewEx>(f, "lv_stile").Items[1].Selected = true;
                Call(f, "cms_lv_elimina_Click", null, EventArgs.Empty);
                // Yes to the question (its first button), then the message that the style is gone.
                Answer<Form>(m => { m.Controls.OfType<Button>().First().PerformClick(); Answer<Form>(k => k.Close()); });
                Call(f, "tsb_delete_Click", null, EventArgs.Empty);
                Assert.Empty(Get<ComboBox>(f, "cb_stili").Items);
                Assert.False(File.Exists(Path.Combine(cd, "CDBIM", "ObjClassifications", "CDStrade", "Base.clss")));
                f.Dispose();
            }
        }
    }
}
