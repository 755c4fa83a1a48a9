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
        static void Click(object o, string handler, EventArgs e = null, object sender = null) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { sender, e ?? EventArgs.Empty });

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

        [Fact]
        public void WriteIFC_Partial_AWrongChoiceIsRefused_OnlyThePickedTickedElementIsExported()
        {
            using (Cd(out string cd))
            {
                Host.Answer("X");
                Assert.Equal(new[] { "Selezione non valida!" }, Dialogs(() => Command(false, true)));
                IFCManagerMgd mgr = null;
                Host.Answer("P", "W1 L1");
                var texts = Dialogs(() => Command(false, true), f =>
                {
                    mgr = F<IFCManagerMgd>(f, "ifcMgd");
                    TreeView tv = F<TreeView>(f, "treeViewEL");
                    tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "ASSE1");
                    ListView lv = F<ListView>(f, "listViewEL");
                    Assert.Equal("BIM_MURI", lv.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
                    lv.Items[0].Checked = true;
                    F<Button>(f, "buttonEsporta").PerformClick();
                    F<TextBox>(f, "tb_file").Text = cd + "parziale.ifc";
                    F<Button>(f, "buttonEsporta").PerformClick();
                });
                Assert.Equal(new[] { "Selezionare un file IFC!", "Errore" }, texts);
                Assert.True(mgr.OBJ3D_Elements.Single().IsToExport);
                Assert.False(mgr.POLYLINE_elements.Single().IsToExport);
            }
        }

        [Fact]
        public void ImpIFC_PickedFileHasNoImportableType_FilterDropsUntickedTypes_LogShown()
        {
            using (Cd(out string cd))
            {
                File.WriteAllText(cd + "rilievo.ifc", "ISO-10303-21;");
                var texts = Dialogs(() => Command(true, false), f =>
                {
                    Assert.False(F<Button>(f, "b_settings").Visible);
                    Click(f, "buttonBrowse_Click");
                    F<Button>(f, "buttonEsporta").PerformClick();
                }, FileName(cd + "rilievo.ifc"));
                // The native reader of the stand-in finds no element type.
                Assert.Equal(new[] { "Il file IFC non contiene elementi importabili!" }, texts);

                var filter = new FormIfcElementImportFilter(new List<Tuple<bool, string>> { Tuple.Create(true, "IfcWall"), Tuple.Create(true, "IfcPile") }, diz);
                Dialogs(() => filter.ShowDialog(), f =>
                {
                    All(f).OfType<CheckedListBox>().Single().SetItemChecked(1, false);
                    F<Button>(f, "b_ok").PerformClick();
                });
                Assert.True(filter.IsExistProp && filter.IsNew && !filter.IsExistGeom);
                Assert.Equal(new object[] { "IfcWall" }, All(filter).OfType<CheckedListBox>().Single().CheckedItems.Cast<object>());
                Assert.Equal("a\r\nb", All(new FormLog("Log", cd + "rilievo.ifc.log", "a\nb")).OfType<TextBox>().Single().Text);
            }
        }

        [Fact]
        public void BIMSet_OkWritesDrawingAndSettings_IdsViewedCheckedReported_ProjectAndSitePsets()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            using (Cd(out string cd))
            try
            {
                File.Copy(Ids(), cd + "fognature.ids");
                Form viewer = null;
                string report = cd + "verifica.txt";
                var texts = Dialogs(() => typeof(CDIFCApp.CDIFCApp).GetMethod("BIMSetEsegui", Any).Invoke(null, null), f =>
                {
                    F<ComboBox>(f, "cb_ids").SelectedIndex = 1;
                    Click(f, "b_IDSview_Click");
                    viewer = Application.OpenForms.Cast<Form>().Last();
                    Click(f, "b_IDSCompatibility_Click");
                    Click(f, "b_proj_site_PQset_Click", null, F<Button>(f, "b_projPQset"));
                    Click(f, "b_proj_site_PQset_Click", null, F<Button>(f, "b_sitePQset"));
                    F<ComboBox>(f, "cb_ver").SelectedIndex = 1;
                    F<TextBox>(f, "tb_nome").Text = "Rossi";
                    F<TextBox>(f, "tb_projName").Text = "Variante SS1";
                    F<TextBox>(f, "tb_siteLat1").Text = "45";
                    F<TextBox>(f, "tb_siteLat2").Text = "30";
                    F<TextBox>(f, "tb_siteLat3").Text = "12.5";
                    F<RadioButton>(f, "rb3").Checked = true;
                    F<Button>(f, "b_ok").PerformClick();
                }, FileName(cd + "fognature.ids"), i =>
                {
                    TreeNode root = F<TreeView>(i, "tv").Nodes[0];
                    Assert.Equal("IDS (IFC4X3_ADD2)", root.Text);
                    Click(i, "B_report_Click");
                    i.Close();
                }, FileName(report), p => F<Button>(p, "b_ok").PerformClick(), p => F<Button>(p, "b_ok").PerformClick());
                Assert.Empty(texts);
                Assert.Equal("Fognature", All(viewer).OfType<TreeView>().Single().Nodes[0].Text);
                viewer.Close();
                Assert.Contains("IFCPIPESEGMENT", File.ReadAllText(report));
                Assert.Equal(2, Host.Drawing.Entities.Count(e => e.XData.ContainsKey("CD-BIM-PQSET-SPACES")));
                CdObjectsManager.Init(true);
                Assert.Equal("Variante SS1", CdObjectsManager.IfcGenData.ProjectName);
                Assert.Equal("45_30_12_5", CdObjectsManager.IfcGenData.SiteRefLatitude);
                // Reopened, the seconds show their decimals again and OK keeps the stored coordinate.
                Dialogs(() => typeof(CDIFCApp.CDIFCApp).GetMethod("BIMSetEsegui", Any).Invoke(null, null), f =>
                {
                    Assert.Equal("12.5", F<TextBox>(f, "tb_siteLat3").Text);
                    F<Button>(f, "b_ok").PerformClick();
                });
                CdObjectsManager.Init(true);
                Assert.Equal("45_30_12_5", CdObjectsManager.IfcGenData.SiteRefLatitude);
                var saved = (IfcSettings)ObjectSerializer.ReadXML(new IfcSettings(), cd + "cdifcsettings.xml");
                Assert.Equal("Rossi", saved.FamilyName);
                Assert.Equal(2, saved.SpaceDecomposition);
                Assert.Equal(cd + "fognature.ids", saved.CurrentIDS);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void BIMSet_UnderIfc4_OkKeepsTheStoredSpaceDecomposition()
        {
            using (Cd(out string cd))
            {
                CdObjectsManager.IfcGenData.IfcVersion = CdObjectsManager.IFC4;
                CdObjectsManager.WriteIFCGeneralData();
                ObjectSerializer.WriteXML(new IfcSettings { SpaceDecomposition = 3, SplitLV_ByLayer = true }, cd + "cdifcsettings.xml");
                Dialogs(() => typeof(CDIFCApp.CDIFCApp).GetMethod("BIMSetEsegui", Any).Invoke(null, null), f => F<Button>(f, "b_ok").PerformClick());
                var saved = (IfcSettings)ObjectSerializer.ReadXML(new IfcSettings(), cd + "cdifcsettings.xml");
                Assert.Equal(3, saved.SpaceDecomposition);
                Assert.True(saved.SplitLV_ByLayer);
            }
        }

        [Fact]
        public void LateralSpaces_SplitByLayer_ElementsOfOneKeyAndLayerShareOneSpace()
        {
            using (Cd(out string cd))
            {
                var lat = new CDSecondarySpaces();
                lat.Laterals.RoadSpaces["CARRIAGEWAY"].ObjIds.Add(8);
                lat.Laterals.RoadSpaces["CARRIAGEWAY"].Layers.Add("BIM_MURI");
                CdSpacesManager.WriteSecondarySpaces(lat);
                var mgr = new IFCManagerMgd();
                for (int i = 0; i < 2; i++)
                    mgr.OBJ3D_Elements.Add(new OBJ3D_Single_Element("BIM_MURI") { ObjType = 8, IsToExport = true, LongitudinalSpaceName = "LS_1" });
                Assert.Equal(new[] { "T1|LS_1|LT_1_BIM_MURI" }, mgr.GetLVSpaces(2, 0, "T1", "LS_1", true).Select(t => t.Id));
                Assert.All(mgr.OBJ3D_Elements, t => Assert.Equal("LS_1|LT_1_BIM_MURI", t.LateralVerticalSpaceName));
            }
        }

        static string Ids([System.Runtime.CompilerServices.CallerFilePath] string here = "") => Path.Combine(Path.GetDirectoryName(here), "..", "data", "017", "fognature.ids");

        [Fact]
        public void Scenarios_NewSetCurrentArchiveImportDelete()
        {
            using (Cd(out string cd))
            {
                var sm = new ScenarioManager();
                sm.LoadDefaults();
                var f = new FormScenario(diz, sm);
                f.Show();
                TreeView tv = F<TreeView>(f, "tvScenari");
                Click(f, "B_nuovo_Click");
                F<TextBox>(f, "tb_nome").Text = "Ponte";
                Click(f, "B_okNuovo_Click");
                string dir = cd + "CDBIM/Scenarios/";
                Assert.True(File.Exists(dir + "Ponte/cdifcobj43.set") && File.Exists(dir + "Ponte/PropertySet/IfcProject.pset"));
                tv.SelectedNode = tv.Nodes[0].Nodes["Ponte"];
                Click(f, "B_current_Click");
                Dialogs(() => Click(f, "B_archive_Click"), FileName(cd + "Viadotto.sczip"));
                // Archiving again to the same file overwrites it.
                Dialogs(() => Click(f, "B_archive_Click"), FileName(cd + "Viadotto.sczip"));
                Dialogs(() => Click(f, "B_importa_Click"), FileName(cd + "Viadotto.sczip"));
                Assert.True(File.Exists(dir + "Viadotto/cdifcobj43.set"));
                tv.SelectedNode = tv.Nodes[0].Nodes["Viadotto"];
                Assert.Equal(new[] { "Eliminare veramente lo scenario\"Viadotto\"?" }, Dialogs(() => Click(f, "B_delete_Click")));
                Assert.False(Directory.Exists(dir + "Viadotto"));
                f.Close();
                Assert.Equal("Ponte", File.ReadAllText(cd + "CDBIM/CurrentScenario.set").Trim());
            }
        }

        [Fact]
        public void IfcClasses_OkWritesTheChosenClassOfAnObject()
        {
            using (Cd(out string cd))
            {
                var f = new FormIfcClasses(CdObjectsManager.IFC4X3, diz);
                Dialogs(() => f.ShowDialog(), d =>
                {
                    DataGridView dgv = F<DataGridView>(d, "dgv");
                    dgv.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "Muro").Cells[2].Value = "IfcFooting";
                    F<Button>(d, "b_ok").PerformClick();
                });
                CdObjectsManager.Init(true);
                Assert.Equal("IfcFooting", CdObjectsManager.GetObjectIfcClass(8));
            }
        }
    }
}
