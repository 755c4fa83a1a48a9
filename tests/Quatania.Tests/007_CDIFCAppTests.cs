using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadHost;
using CDIFCApp;
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;
using Xunit;

namespace Quatania.Tests
{
    /// <summary>
    /// 007 behind the licence gate on tests/data/007/bim.xml (road ASSE1 with two longitudinal
    /// spaces, a wall in LS_1 of an aggregation, a bridge pier, a BIM polyline), with a copy of
    /// the support folder's CDBIM scenario; dialogs answered as a user would.
    /// </summary>
    [Collection("CDPath")]
    public class CDIFCAppTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        static readonly IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("CDIFCApp.dll");

        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        static void Click(object o, string handler, EventArgs e = null) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, e ?? EventArgs.Empty });

        /// <summary>A copy of the support folder's scenario as the support folder, and the drawing.</summary>
        static CDPathSetting Cd(out string cd, [System.Runtime.CompilerServices.CallerFilePath] string here = "")
        {
            cd = CDBIMObjectsTests.CopyScenario();
            var setting = new CDPathSetting(cd);
            File.Copy(Path.Combine(Path.GetDirectoryName(here), "..", "data", "007", "bim.xml"), cd + "bim.xml");
            Host.Open(cd + "bim.xml");
            CdObjectsManager.Init(true);
            return setting;
        }

        /// <summary>The command after the licence gate (the entries' constructor stops at it).</summary>
        static void Command(bool isFull, bool write) =>
            typeof(CDIFCApp.CDIFCApp).GetMethod("Esegui", Any).Invoke(System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CDIFCApp.CDIFCApp)), new object[] { isFull, write });

        /// <summary>
        /// Runs act answering its dialogs: each new modal form gets the next step; message boxes
        /// are noted and answered Yes when they offer it, else closed.
        /// </summary>
        static List<string> Dialogs(Action act, params Action<Form>[] steps)
        {
            var texts = new List<string>();
            var next = new Queue<Action<Form>>(steps);
            var seen = new HashSet<Form>();
            Exception error = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal && seen.Add(x)).ToList())
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add(F<string>(f, "msgbox_text"));
                            Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.DialogResult == DialogResult.Yes) ?? f.Controls.OfType<Button>().First();
                            f.BeginInvoke((Action)b.PerformClick);
                        }
                        else if (next.Count > 0)
                        {
                            Action<Form> step = next.Dequeue();
                            f.BeginInvoke((Action)(() =>
                            {
                                try { step(f); }
                                catch (Exception x) { error = error ?? x; foreach (Form o in Application.OpenForms.Cast<Form>().ToList()) o.Close(); }
                            }));
                        }
                };
                timer.Start();
                act();
            }
            if (error != null)
                throw error;
            Assert.Empty(next);
            return texts;
        }

        /// <summary>A file dialog's answer: the path, then its OK.</summary>
        static Action<Form> FileName(string path) => f =>
        {
            Control[] all = All(f).ToArray();
            all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)f.AcceptButton).PerformClick();
        };

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        [Fact]
        public void WriteIFC_Whole_ListsTicksExports_SettingsTranslateOnAPickedPoint_NativeAddsNothing()
        {
            using (Cd(out string cd))
            {
            var lat = new CDSecondarySpaces();
            lat.Laterals.RoadSpaces["CARRIAGEWAY"].ObjIds.Add(8);
            lat.Laterals.RoadSpaces["CARRIAGEWAY"].Layers.Add("BIM_MURI");
            CdSpacesManager.WriteSecondarySpaces(lat);
            ObjectSerializer.WriteXML(new IfcSettings { SpaceDecomposition = 2 }, cd + "cdifcsettings.xml");
            IFCManagerMgd mgr = null;
            Host.Answer("I");
            var texts = Dialogs(() => Command(true, true), f =>
            {
                mgr = F<IFCManagerMgd>(f, "ifcMgd");
                TreeNode root = F<TreeView>(f, "treeViewEL").Nodes[0];
                Assert.Equal(new[] { "Polilinee 2D", "Polilinee 3D", "ASSE1", "Ponti", "Infr. Marittime" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Muro", root.Nodes[2].Nodes[0].Text);
                Assert.Equal("Palo", root.Nodes[3].Nodes[0].Nodes[0].Text);
                ListView lv = F<ListView>(f, "listViewEL");
                Assert.Equal(new[] { "BIM_MURI", "BIM_PILE", "ASSE1", "BIM_2DP_CONFINI" }, lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Click(f, "listViewEL_ColumnClick", new ColumnClickEventArgs(0));
                F<TextBox>(f, "tb_file").Text = cd + "modello.ifc";
                Host.Answer("10,20,5");
                Click(f, "b_settings_Click");
                F<Button>(f, "buttonEsporta").PerformClick();
            }, s =>
            {
                F<CheckBox>(s, "ck_traslazione").Checked = true;
                F<CheckBox>(s, "ck_al_rot").Checked = true;
                Click(s, "B_pntModello_Click");
                Assert.Equal("10.00", F<TextBox>(s, "tb_xo").Text);
                F<Button>(s, "b_ok").PerformClick();
            });
            // The native stand-in begins the model and adds nothing: the export ends on its error.
            Assert.Equal(new[] { "Errore" }, texts);
            Assert.True(mgr.OBJ3D_Elements.All(t => t.IsToExport) && mgr.ALIGNMENT_elements[0].IsToExport);
            Assert.Equal("LS_1|LT_1", mgr.OBJ3D_Elements[0].LateralVerticalSpaceName);
            Assert.Equal("COMP_AGGREGATE", mgr.GetAggregations(2)["AGG1"].Type);
            var saved = (IfcSettings)ObjectSerializer.ReadXML(new IfcSettings(), cd + "cdifcsettings.xml");
            Assert.True(saved.IsModelTraslation && saved.Alignment_rot);
            Assert.Equal(20, saved.PntFrom.y);
            }
        }
    }
}
