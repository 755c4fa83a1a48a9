using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadHost;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;
using Quatania.CDBIM_Objects;
using Quatania.CDBIM_PQ_Set;
using Quatania.CDTranslatorMgd;
using QuataniaIng.IDSDomain.Entities;
using QuataniaIng.IDSDomain.Services;
using QuataniaIng.IDSInfrastructure.Services;
using Xunit;
using static Quatania.Tests.CDBIMClassificationsTests;

namespace Quatania.Tests
{
    /// <summary>The property and quantity set editor (017) and the IDS it checks against, on a copy of the support scenario.</summary>
    [Collection("CDPath")]
    public class CDBIMPQSetTests
    {
        internal static string Data(string f)
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(d, "tests", "data")))
                d = Path.GetDirectoryName(d);
            return Path.Combine(d, "tests", "data", "017", f);
        }

        internal static List<Specification> Specs() =>
            new IDSQueryService(new XMLToIDSService().GetIDS(Data("fognature.ids"))).GetSpecifications(new IDSQueryFilter { IfcVersion = CdObjectsManager.IFC4X3 }).SpecificationList;

        /// <summary>Chooses the object type with the dialog's picker.</summary>
        static void Pick(FormPQSet f, int objType)
        {
            Answer<FormTreeObj>(t => t.Tree.NodeClickCallBack(CdObjectsManager.GetObjects()[objType], null));
            Call(f, "b_IfcObj_Click", null, EventArgs.Empty);
        }

        static TreeNode Node(FormPQSet f, string group, string set = null)
        {
            TreeNode g = Get<TreeView>(f, "tvPQset").Nodes[0].Nodes[group];
            return set == null ? g : g.Nodes[set];
        }

        static bool Valid(FormPQSet f, int row, string value)
        {
            var e = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs),
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { 2, row, value }, null);
            Call(f, "dgvData_CellValidating", null, e);
            return !e.Cancel;
        }

        static string[] XData(CadHost.Entity e, string app) => e.XData[app].Select(d => Convert.ToString(d.Valore, System.Globalization.CultureInfo.InvariantCulture)).ToArray();

        [Fact]
        public void Manage_AddsASet_RefusingATakenName_CopiesItToAnotherType_DeletesOne_AndSaves()
        {
            string cd = CDBIMObjectsTests.CopyScenario();
            using (new CDPathSetting(cd))
            {
                CdObjectsManager.Init(true);
                bool refused = false;
                Answer<FormPQSet>(f =>
                {
                    Pick(f, 3);
                    Assert.Equal(new[] { "CD_Tubazione" }, Node(f, "custompset").Nodes.Cast<TreeNode>().Select(t => t.Text));
                    Get<TreeView>(f, "tvPQset").SelectedNode = Node(f, "custompset");
                    Answer<AddPQSetForm>(a =>
                    {
                        Get<TextBox>(a, "tb_name").Text = "CD_Tubazione";
                        Get<DataGridView>(a, "dgv").Rows.Add("Gestore", "IfcLabel");
                        Answer<Form>(m => { refused = true; m.Close(); });
                        Get<Button>(a, "b_ok").PerformClick();
                        Get<TextBox>(a, "tb_name").Text = "CD_Gestione";
                        Get<Button>(a, "b_ok").PerformClick();
                    });
                    Call(f, "cmsTV_Aggiungi_Click", null, EventArgs.Empty);
                    Answer<FormSelectObjs>(s =>
                    {
                        var clb = s.Controls.OfType<CheckedListBox>().Single();
                        clb.SetItemChecked(clb.Items.IndexOf("Canale"), true);
                        s.Controls.OfType<Button>().Single().PerformClick();
                    });
                    Call(f, "cmsTV_ExtendPQset", Get<ToolStripMenuItem>(f, "cmsTV_ExtendOtherObj"), EventArgs.Empty);
                    Get<TreeView>(f, "tvPQset").SelectedNode = Node(f, "custompset", "CD_Tubazione");
                    Answer<Form>(m => m.DialogResult = DialogResult.Yes);
                    Call(f, "cmsTV_Elimina_Click", null, EventArgs.Empty);
                    Get<Button>(f, "b_ok").PerformClick();
                });
                new PQ_Manager().Run(Path.Combine(cd, "CDBIM"), "CDBIMPQMAN", null, "");
                Assert.True(refused);
                string set = "CD_Gestione|CUSTOM" + Environment.NewLine + "*Gestore|IfcLabel";
                Assert.Contains(set, File.ReadAllText(Path.Combine(cd, "CDBIM", "PropertySet", "IfcPipeSegment.pset")));
                Assert.DoesNotContain("CD_Tubazione", File.ReadAllText(Path.Combine(cd, "CDBIM", "PropertySet", "IfcPipeSegment.pset")));
                Assert.Equal(set, File.ReadAllText(Path.Combine(cd, "CDBIM", "PropertySet", "IfcDuctSegment.pset")).Trim());
            }
        }

        [Fact]
        public void Manage_AddsSetsFromTheIds_AndFromBsDD()
        {
            string cd = CDBIMObjectsTests.CopyScenario();
            using (new CDPathSetting(cd))
            {
                CdObjectsManager.Init(true);
                List<Specification> specs = Specs();
                Assert.Equal("Tubazioni", specs.Single().Name);
                Answer<FormPQSet>(f =>
                {
                    Pick(f, 3);
                    Get<TreeView>(f, "tvPQset").SelectedNode = Get<TreeView>(f, "tvPQset").Nodes[0];
                    Answer<FormAddFromIds>(a =>
                    {
                        var clb = a.Controls.OfType<CheckedListBox>().Single();
                        Assert.Equal(new[] { "CD_Tubazione", "Pset_Rete", "Qto_Rete" }, clb.Items.Cast<string>());
                        clb.SetItemChecked(0, true);
                        clb.SetItemChecked(1, true);
                        clb.SetItemChecked(2, true);
                        a.Controls.OfType<Button>().Single().PerformClick();
                    });
                    Call(f, "cmsTV_IDS_Click", null, EventArgs.Empty);
                    // CD_Tubazione, a set the type has, is left out
                    Assert.Equal(new[] { "CD_Tubazione", "Pset_Rete" }, Node(f, "custompset").Nodes.Cast<TreeNode>().Select(t => t.Text));
                    Get<TreeView>(f, "tvPQset").SelectedNode = Node(f, "custompset");
                    Answer<Form>(w =>
                    {
                        w.Controls.OfType<CheckedListBox>().Single().SetItemChecked(0, true);
                        w.Controls.OfType<Button>().Single().PerformClick();
                    });
                    Call(f, "cmsTV_BSDD", null, EventArgs.Empty);
                    // The same set again, overwritten: it replaces the one there.
                    Answer<Form>(w =>
                    {
                        w.Controls.OfType<CheckedListBox>().Single().SetItemChecked(0, true);
                        Answer<Form>(m => m.DialogResult = DialogResult.Yes);
                        w.Controls.OfType<Button>().Single().PerformClick();
                    });
                    Call(f, "cmsTV_BSDD", null, EventArgs.Empty);
                    Assert.Equal(new[] { "CD_Tubazione", "Pset_Rete", "Pset_PipeSegmentOccurrence" }, Node(f, "custompset").Nodes.Cast<TreeNode>().Select(t => t.Text));
                    Get<Button>(f, "b_ok").PerformClick();
                });
                new PQ_Manager().Run(Path.Combine(cd, "CDBIM"), "CDBIMPQMAN", specs, "fognature");
                string n = Environment.NewLine;
                string ps = File.ReadAllText(Path.Combine(cd, "CDBIM", "PropertySet", "IfcPipeSegment.pset"));
                Assert.Contains("Pset_Rete|CUSTOM" + n + "*Profondita|IfcPositiveLengthMeasure", ps);
                Assert.Contains("Pset_PipeSegmentOccurrence|CUSTOM" + n + "*InteriorRoughnessCoefficient|IfcPositiveLengthMeasure" + n + "*Gradient|IfcReal" + n, ps);
                Assert.Contains("Qto_Rete|CUSTOM" + n + "*Sviluppo|Q_LENGTH", File.ReadAllText(Path.Combine(cd, "CDBIM", "QuantitySet", "IfcPipeSegment.qset")));
            }
        }

        [Fact]
        public void Assign_ChecksTypeAndIdsPattern_WritesTheValues_ExtendsTheMarkedOnes_AndClears()
        {
            string cd = CDBIMObjectsTests.CopyScenario();
            using (new CDPathSetting(cd))
            {
                Drawing dwg = Host.Open(Path.Combine(cd, "pq.xml"));
                CdObjectsManager.Init(true);
                var line = dwg.Add(new CadHost.Entity { Type = "LINE" });
                CadHost.Entity Mesh(int type)
                {
                    var e = dwg.Add(new CadHost.Entity { Type = "MESH", Layer = "BIM_TUBI" });
                    e.Points.AddRange(new[] { new Point3DMgd(0, 0, 0), new Point3DMgd(12.5, 0, 0), new Point3DMgd(12.5, 1, 0), new Point3DMgd(0, 1, 0) });
                    e.XData["CD-BIM"] = new List<CADDato> { new CADDato(1070, type), new CADDato(1040, 12.5) };
                    return e;
                }
                var pipe = Mesh(3);
                var culvert = Mesh(4);
                // a line and an undefined 3D object (type 0) are refused, the pick goes on
                Host.Answer(line.Handle, Mesh(0).Handle, pipe.Handle, culvert.Handle);
                Answer<FormPQSet>(f =>
                {
                    var g = Get<DataGridView>(f, "dgvData");
                    Get<TreeView>(f, "tvPQset").SelectedNode = Node(f, "custompset", "CD_Tubazione");
                    Assert.False(Valid(f, 1, "-0.3"));
                    Assert.False(Valid(f, 0, "Acciaio"));
                    Assert.False(Valid(f, 0, "PVC-U"));
                    Assert.True(Valid(f, 0, "pead"));
                    g[2, 0].Value = "PEAD";
                    g[2, 1].Value = 0.4;
                    g.ClearSelection();
                    g[2, 0].Selected = true;
                    var ext = Get<ToolStripMenuItem>(f, "cms_Extend");
                    ext.Checked = true;
                    Call(f, "cms_Extend_Click", ext, EventArgs.Empty);
                    // A right click on the value cell of the marked row shows its mark, so it can be cleared.
                    Call(f, "dgvData_CellMouseDown", g, new DataGridViewCellMouseEventArgs(2, 0, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)));
                    Assert.True(ext.Checked);
                    // The live length, shown as en-US "12.500", reads 12.5 on a comma-decimal locale too, unset and once stored.
                    var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
                    var letti = new List<object>();
                    try
                    {
                        foreach (TreeNode n in new[] { Node(f, "customqset", "CD_Quantita"), Node(f, "custompset", "CD_Tubazione"), Node(f, "customqset", "CD_Quantita") })
                        {
                            Get<TreeView>(f, "tvPQset").SelectedNode = n;
                            letti.Add(g[2, 0].Value);
                        }
                    }
                    finally { System.Threading.Thread.CurrentThread.CurrentCulture = cultura; }
                    Assert.Equal(new object[] { 12.5, "PEAD", 12.5 }, letti);
                    Get<Button>(f, "b_ok").PerformClick();
                });
                new PQ_Manager().Run(Path.Combine(cd, "CDBIM"), "CDBIMPQSET", Specs(), "fognature");
                Assert.Equal(new[] { "pset", "CD_Tubazione", "Materiale", "PEAD", "Diametro", "0.4" }, XData(pipe, "CD-BIM-PSET"));
                Assert.Equal(new[] { "qset", "CD_Quantita", "Lunghezza", "-1", "Volume", "-1" }, XData(pipe, "CD-BIM-QSET"));
                Assert.Equal(new[] { "pset", "CD_Tubazione", "Materiale", "PEAD" }, XData(culvert, "CD-BIM-PSET"));
                Assert.False(line.XData.ContainsKey("CD-BIM-PSET"));

                object read = null;
                Host.Answer(culvert.Handle);
                Answer<FormPQSet>(f =>
                {
                    Get<TreeView>(f, "tvPQset").SelectedNode = Node(f, "custompset", "CD_Tubazione");
                    var g = Get<DataGridView>(f, "dgvData");
                    read = g[2, 0].Value;
                    g.ClearSelection();
                    g[2, 0].Selected = true;
                    Call(f, "cms_DeleteCellsContent", null, EventArgs.Empty);
                    Get<Button>(f, "b_ok").PerformClick();
                });
                new PQ_Manager().Run(Path.Combine(cd, "CDBIM"), "CDBIMPQSET", null, "");
                Assert.Equal("PEAD", read);
                Assert.False(culvert.XData.ContainsKey("CD-BIM-PSET"));
            }
        }

        [Fact]
        public void ProjectSpaceAndAggregationValues_AreKeptOnTheirMarkers()
        {
            string cd = CDBIMObjectsTests.CopyScenario();
            using (new CDPathSetting(cd))
            {
                Drawing dwg = Host.Open(Path.Combine(cd, "pqm.xml"));
                CdObjectsManager.Init(true);
                Answer<FormPQSet>(f =>
                {
                    Get<TreeView>(f, "tvPQset").SelectedNode = Node(f, "custompset", "CD_Progetto");
                    Get<DataGridView>(f, "dgvData")[2, 0].Value = "ANAS";
                    Get<Button>(f, "b_ok").PerformClick();
                });
                new PQ_Manager(CdObjectsManager.IFC4X3, new Point(10, 10)).RunForProject(Path.Combine(cd, "CDBIM"));
                var project = dwg.Entities.Single(e => e.XData.ContainsKey("CD-BIM-PQSET-SPACES"));
                Assert.Equal("CD-RISERVATO", project.Layer);
                Assert.Equal(new[] { "2000|||" }, XData(project, "CD-BIM-PQSET-SPACES"));
                Assert.Equal(new[] { "pset", "CD_Progetto", "Committente", "ANAS" }, XData(project, "CD-BIM-PSET"));

                var man = new PQ_Manager();
                Answer<FormPQSet>(f => Get<Button>(f, "b_ok").PerformClick());
                man.RunForSpace(Path.Combine(cd, "CDBIM"), 1001, "Asse 1", "LS_1", "A1");
                man.EditForSpaceChange(1001, "LS_1", "Asse 1", "LS_2", "A1");
                var space = dwg.Entities.Single(e => e.XData.ContainsKey("CD-BIM-PQSET-SPACES") && e != project);
                Assert.Equal(new[] { man.GetPQsetSpaceKey(1001, "Asse 1", "LS_2", "A1") }, XData(space, "CD-BIM-PQSET-SPACES"));
                man.RemoveUnusedPQsetSpaceEnts(new List<string>());
                Assert.True(space.Erased);
                Assert.False(project.Erased);

                var agm = new CdAggregationManager();
                var assembly = new CdAssembly { Name = "Pila 1", Description = "", TypeEnum = "PIER" };
                agm.SaveAggregation(assembly);
                Answer<FormPQSet>(f =>
                {
                    Get<TreeView>(f, "tvPQset").SelectedNode = Node(f, "custompset", "CD_Assieme");
                    Get<DataGridView>(f, "dgvData")[2, 0].Value = "Esecutivo";
                    Get<Button>(f, "b_ok").PerformClick();
                });
                man.RunForAggregation(Path.Combine(cd, "CDBIM") + "\\", assembly);
                string h = null;
                assembly.GetEntityID().GetAsciiHandle(ref h);
                Assert.Equal(new[] { "pset", "CD_Assieme", "Fase", "Esecutivo" }, XData(dwg.Find(h), "CD-BIM-PSET"));
            }
        }

        [Fact]
        public void InfoType_ReturnsIsoDateAndTime_AndNothingInManageMode()
        {
            IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("Quatania.CDBIM_PQ_Set.dll");
            foreach (var c in new[] { Tuple.Create("IfcDateTime", false, "2024-05-17T10:30:20.0000000"), Tuple.Create("IfcDate", false, "2024-05-17"),
                Tuple.Create("IfcTime", false, "10:30:20"), Tuple.Create("IfcDate", true, (string)null) })
            {
                using (var f = new FormInfoType(diz, c.Item1, c.Item2))
                {
                    f.SetDescription("Specifiche IDS");
                    f.Show();
                    Get<DateTimePicker>(f, "pDate").Value = new DateTime(2024, 5, 17);
                    Get<DateTimePicker>(f, "pTime").Value = new DateTime(2001, 1, 1, 10, 30, 20);
                    Assert.Contains("Tipo = STRING", Get<RichTextBox>(f, "l_desc").Text);
                    Call(f, "B_ok_Click", null, EventArgs.Empty);
                    Assert.Equal(c.Item3, f.GetRetVal());
                }
            }
        }

        [Fact]
        public void PropertyValues_AreCheckedByTheirIfcType()
        {
            Assert.False(PQ_Manager.unmgdIsPropertyValid("IfcPositiveLengthMeasure", "0"));
            Assert.True(PQ_Manager.unmgdIsPropertyValid("IfcNonNegativeLengthMeasure", "0"));
            Assert.False(PQ_Manager.unmgdIsPropertyValid("IfcNormalisedRatioMeasure", "1.2"));
            Assert.False(PQ_Manager.unmgdIsPropertyValid("IfcInteger", "3.5"));
            Assert.True(PQ_Manager.unmgdIsPropertyValid("IfcLogical", "Unknown"));
            Assert.False(PQ_Manager.unmgdIsPropertyValid("IfcBoolean", "Unknown"));
            Assert.False(PQ_Manager.unmgdIsPropertyValid("IfcDate", "2024-13-01"));
            Assert.True(PQ_Manager.unmgdIsPropertyValid("IfcDuration", "P2Y10M15DT10H30M20S"));
            Assert.False(PQ_Manager.unmgdIsPropertyValid("IfcDuration", "2Y"));
            Assert.False(PQ_Manager.unmgdIsPropertyValid("IfcLabel", new string('a', 256)));
            Assert.False(PQ_Manager.unmgdIsPropertyValid("IfcReal", "abc"));
        }
    }
}
