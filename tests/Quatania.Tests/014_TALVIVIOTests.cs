using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadHost;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDBIM_Classifications;
using Quatania.CDBIM_Materials;
using Quatania.CDBIM_Objects;
using Quatania.CDBIM_PQ_Set;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using TALVIVIO;
using Xunit;
using Program = TALVIVIO.Program;

namespace Quatania.Tests
{
    /// <summary>
    /// 014's entries behind the licence gate on tests/data/014/bim.xml and a copy of the support
    /// folder: the commands' code after the gate runs as the command would, its dialogs answered
    /// as a user would.
    /// </summary>
    [Collection("CDPath")]
    public class TALVIVIOTests : IDisposable
    {
        readonly string cd = Cd();
        readonly CDPathSetting setting;
        readonly Drawing dwg;

        public TALVIVIOTests()
        {
            setting = new CDPathSetting(cd);
            dwg = Open();
            Assert.True(Program.CheckIfcObjDefinition(diz));
        }

        public void Dispose() => setting.Dispose();

        static readonly IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>A copy of support/CDBIM with the sign, rail and language files beside it.</summary>
        static string Cd()
        {
            string cd = CDBIMObjectsTests.CopyScenario(), sup = Path.GetFullPath(Path.Combine(Dati(), "..", "..", "..", "support"));
            foreach (string f in new[] { "Road signs", "Rail" }.SelectMany(d => Directory.GetFiles(Path.Combine(sup, d), "*", SearchOption.AllDirectories)).Append(Path.Combine(sup, "Language.set")))
            {
                string t = Path.Combine(cd, f.Substring(sup.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(t));
                File.Copy(f, t);
            }
            return cd;
        }

        static Drawing Open()
        {
            string file = Path.Combine(Path.GetTempPath(), "bim014.xml");
            File.Copy(Path.Combine(Dati(), "bim.xml"), file, true);
            return Host.Open(file);
        }

        static string Dati([System.Runtime.CompilerServices.CallerFilePath] string here = "") => Path.Combine(Path.GetDirectoryName(here), "..", "data", "014");

        static T F<T>(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
                if (t.GetField(name, Any) is FieldInfo f) return (T)f.GetValue(o);
        }

        static void Click(object o, string handler, object sender = null) => o.GetType().GetMethod(handler, Any).Invoke(o, new[] { sender, EventArgs.Empty });
        static Queue<string> Sent => (Queue<string>)typeof(Host).GetField("commands", Any).GetValue(null);
        List<Entity> Live(string layer) => dwg.Entities.Where(e => !e.Erased && e.Layer == layer).ToList();
        string X(string handle, string app, int i) => dwg.Find(handle).XData[app][i].GetStringa();
        static Point3DMgd Pt(Entity e) => e.Points[0];
        static int PQType(Form f) => (int)typeof(PQ_Manager).GetProperty("ObjType").GetValue(F<object>(f, "pqManager"));

        static IEntityIDMgd Id(string handle)
        {
            CADFactory.GetGeneralUtils().GetCurDb(out IDatabaseMgd db);
            db.GetEntityID(out IEntityIDMgd id, handle);
            return id;
        }

        /// <summary>The scenario's classifications and materials, after the object check of the commands.</summary>
        static (CdClassificationManager, CDMaterialManager) Managers()
        {
            var cm = new CdClassificationManager(Program.GetScenarioFolder());
            var mm = new CDMaterialManager(Program.GetScenarioFolder(), null, "");
            Assert.Equal(1, cm.LoadClassifications(true) * mm.LoadMaterials());
            return (cm, mm);
        }

        static Objects3D Objects(CdClassificationManager cm = null, CDMaterialManager mm = null, bool undefined = false)
        {
            var objs = new Objects3D(diz);
            string err = "";
            Assert.Equal(1, CadUtility.LoadObjects3D(ref objs, cm, mm, ref err, false, false, undefined));
            return objs;
        }

        /// <summary>Runs act while answering its dialogs by type, in order (005's helper); message boxes are answered Yes when they offer it.</summary>
        static void Dialogs(Action act, params (Type type, Action<Form> step)[] steps) => Strada.Dialoghi(act, steps);

        [Fact]
        public void ProjectTo3DObj_BuildsAnObjectPerLayerAndAlignment_ThenDeletesTheChosenOnes()
        {
            Model3D m3d = new Model3D(true);
            Hydraulics hyd = new Hydraulics();
            string err = "";
            var alignments = CadUtility.GetAllAlignments(true);
            Assert.Equal(1, CadUtility.LoadModel3DElements(ref m3d, ref err));
            Assert.Equal(3, m3d.Elements.Count);
            var fp = new FormProject3DObj(diz, m3d, hyd);
            Dialogs(() => fp.ShowDialog(), (typeof(FormProject3DObj), f => Click(f, "B_ok_Click")));
            Assert.False(fp.DeleteObj3D);
            var fc = new FormCreating3DObj(diz, m3d, hyd, alignments);
            Dialogs(() => fc.ShowDialog(), (typeof(FormCreating3DObj), f => { while (F<Button>(f, "b_annulla").Text != "OK") Application.DoEvents(); f.Close(); }));
            Assert.Single(Live("BIM_3D_USURA"));
            Entity muro = Live("BIM_3D_MURI").Single();
            Assert.Equal(4, muro.Points.Count);
            Assert.Equal(new[] { "T001", "LS1" }, new[] { 5, 8 }.Select(i => muro.XData["CD-BIM"][i].GetStringa()));
            // Delete: the 3D_USURA layer of ASSE1 only.
            fp = new FormProject3DObj(diz, m3d, hyd);
            Dialogs(() => fp.ShowDialog(), (typeof(FormProject3DObj), f =>
            {
                F<TreeView>(f, "tv").Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "3D_MURI").Checked = false;
                F<RadioButton>(f, "rb_cancella").Checked = true;
                Click(f, "B_ok_Click");
            }));
            foreach (var item in fp.BIMObj_Checked)
                CadUtility.DeleteObj3D(item.Key, item.Value);
            Assert.Empty(Live("BIM_3D_USURA"));
            Assert.Single(Live("BIM_3D_MURI"));
        }

        [Fact]
        public void MaterialClassificationAndPQDialogs_OpenOnTheScenario_AndPQSetOnThePickedObject()
        {
            object[] args = { null, CdObjectsManager.GetIFCVersion() };
            string ids = (string)typeof(Program).GetMethod("LoadIDS_Specifications", Any).Invoke(null, args);
            var specs = (List<QuataniaIng.IDSDomain.Entities.Specification>)args[0];
            string names = null, cls = null;
            Dialogs(() => new CDMaterialManager(Program.GetScenarioFolder(), specs, ids).ShowMaterialsDialog(),
                (typeof(FormMaterials), f => { names = string.Join(",", F<DataGridView>(f, "dgv").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)); f.Close(); }));
            Assert.Contains("Pavimentazioni", names);
            Dialogs(() => new CdClassificationManager(Program.GetScenarioFolder()).ShowClassificationManagerDialog(),
                (typeof(FormClassificationManager), f => { cls = string.Join(",", F<ComboBox>(f, "cb_class").Items.Cast<object>()); f.Close(); }));
            Assert.Contains("CDStrade", cls);
            string path = CADFactory.GetGeneralUtils().GetCDPath() + Program.GetScenarioFolder();
            var pq = new PQ_Manager();
            var types = new List<int>();
            Host.Answer("M1", "");
            Dialogs(() => pq.Run(path, "CDBIMPQSET", specs, ids), (typeof(FormPQSet), f => { types.Add(pq.ObjType); f.Close(); }));
            Dialogs(() => pq.Run(path, "CDBIMPQMAN", specs, ids), (typeof(FormPQSet), f => { types.Add(pq.ObjType); f.Close(); }));
            Assert.Equal(new[] { 12, 0 }, types);
        }

        [Fact]
        public void Define3DObj_WithANewStyle_ThenByHand_WritesClassificationMaterialAndType()
        {
            File.WriteAllText(Path.Combine(cd, "CDBIM", "ObjClassifications", "Current.set"), "CDStrade|Base");
            // All objects (ENTER), a new style "Strada" used.
            var (cm, mm) = Managers();
            var objs = Objects(cm, mm, true);
            var sm = new DefinitionStyleManager { Layer_3D = CadUtility.GetLayerList(new[] { "3D_", "BIM_" }, true), DrawLayers = objs.LayerList };
            Assert.Equal(1, sm.ReadDefinitionStyles(Program.GetScenarioFolder()));
            var fg = new FormGlobalDefinition(diz, sm, cm, mm);
            Dialogs(() => fg.ShowDialog(),
                (typeof(FormGlobalDefinition), f => { Click(f, "B_new_Click"); F<RadioButton>(f, "rb_stile").Checked = true; F<ComboBox>(f, "cb_stili").Text = "Strada"; F<Button>(f, "b_ok").PerformClick(); }),
                (typeof(FormAsk), f => { ((FormAsk)f).setAskText("Strada"); f.DialogResult = DialogResult.OK; }),
                (typeof(FormDefine3DObjStyle), f => F<Button>(f, "b_ok").PerformClick()));
            Assert.True(File.Exists(Path.Combine(cd, "CDBIM", "ObjDefinitionStyles", "Strada.defo3d")));
            DefinitionStyle st = sm.Styles.Single(t => t.StyleName == fg.GetSelectedStyleName());
            foreach (Obj3D o in objs.Objs3D)
                if (st.Elements.FirstOrDefault(t => t.Layer == o.Layer) is Obj3D e)
                {
                    o.ClassificationElement = e.ClassificationElement; o.ClassificationName = e.ClassificationName; o.Material = e.Material ?? o.Material; o.ObjType = e.ObjType;
                }
            string err = "";
            Assert.Equal(1, CadUtility.DefineObjects3D(objs, cm, ref err, false));
            Assert.Equal("10.10.01", X("M1", "CD-BIM-CLASSIFICATION", 2));
            Assert.Equal("Conglomerato bituminoso", X("M1", "CD-BIM-MATERIAL", 0));
            Assert.Equal("12", X("M1", "CD-BIM", 0));
            // By hand: the walls get concrete and the type "Muro".
            var fd = new FormDefine3DObj(diz, objs, cm, mm);
            Dialogs(() => fd.ShowDialog(), (typeof(FormDefine3DObj), f =>
            {
                TreeView tv = F<TreeView>(f, "treeObjs");
                tv.SelectedNode = tv.Nodes[0].Nodes["BIM_MURI"];
                ObjDefinition od = F<ObjDefinition>(f, "od");
                od.B_Obj.Tag = 8;
                od.LV_materiali.Items.Cast<ListViewItem>().Single(i => i.Text == "Calcestruzzo C25/30").Checked = true;
                F<Button>(f, "b_ok").PerformClick();
            }));
            Assert.Equal(1, CadUtility.DefineObjects3D(objs, cm, ref err, false));
            Assert.Equal("Calcestruzzo C25/30", X("M2", "CD-BIM-MATERIAL", 0));
            Assert.Equal("8", X("M2", "CD-BIM", 0));
        }

        [Fact]
        public void Define3DObjSingle_DefinesThePickedMesh_AndExtendsClassificationAndMaterial()
        {
            // M1 picked, concrete chosen, extended ("Classificazione e Materiale") to M2.
            var (cm, mm) = Managers();
            Host.Answer("M1");
            Assert.Equal(1, CADFactory.GetEntityUtils().SelEntity("", out IEntityIDMgd m1, out _));
            var objs = new Objects3D(diz);
            objs.Objs3D.Add(new Obj3D { EntId = m1 });
            string err = "";
            Assert.Equal(1, CadUtility.LoadObjects3D(ref objs, cm, mm, ref err, true, false, false));
            var fd = new FormDefineSingle3DObj(diz, objs, cm, mm, CadUtility.GetAllAlignments(true), true, null);
            Dialogs(() => fd.ShowDialog(), (typeof(FormDefineSingle3DObj), f =>
            {
                F<ObjDefinition>(f, "od").LV_materiali.Items.Cast<ListViewItem>().Single(i => i.Text == "Calcestruzzo C25/30").Checked = true;
                F<ComboBox>(f, "cb_ext").SelectedIndex = 2;
                F<Button>(f, "button1").PerformClick();
            }));
            Assert.Equal((int)EstendiDefinizioneType.EstendiDefaultGlob, fd.GetEstendiDefinizione());
            var objs2 = new Objects3D(diz);
            objs2.Objs3D.Add(new Obj3D { EntId = Id("M2") });
            CadUtility.LoadObjects3D(ref objs2, cm, mm, ref err, true, false, false);
            Obj3D o2 = objs2.Objs3D[0], r = objs.Objs3D[0];
            o2.ClassificationElement = r.ClassificationElement; o2.ClassificationName = r.ClassificationName; o2.UserStyleName = r.UserStyleName; o2.Material = r.Material;
            objs.Objs3D.Add(o2);
            Assert.Equal(1, CadUtility.DefineObjects3D(objs, cm, ref err, true));
            Assert.Equal("Calcestruzzo C25/30", X("M1", "CD-BIM-MATERIAL", 0));
            Assert.Equal("Calcestruzzo C25/30", X("M2", "CD-BIM-MATERIAL", 0));
        }

        [Fact]
        public void FacesToMeshSolidAndThickSolid_MakeTaggedObjectsOnTheBIMLayer()
        {
            // CD3dftomesh, CD3dftosolid, CD3dftosolidthick: the faces picked (the mesh M1 filtered out).
            IModelingUtilsMgd mu = CADFactory.GetModelingUtils();
            foreach (int mode in new[] { 0, 1, 2 })
            {
                var filter = new CADDatoArrayMgd();
                filter.Add((int)IGeneralUtilsMgd.CdCADCostanti.ENTITYTYPECODE, "3DFACE");
                var sel = new CADDatoArrayMgd();
                Host.Answer("T1 T2 M1");
                Assert.Equal(1, CADFactory.GetEntityUtils().SSGetEntity(sel, null, null, null, filter, (int)IEntityUtilsMgd.EdittingMode.EDITTING));
                string lay = "";
                sel[0].GetEntityID().GetLayer(ref lay);
                IEntityIDMgd id;
                Assert.Equal(1, mode == 0 ? mu.CreateMeshFromFaces(out id, sel, "BIM_" + lay, false) : mode == 1 ? mu.CreateSolid3dFromFaces(out id, sel, "BIM_" + lay, true) : mu.CreateSurfaceFromFaces(out id, sel, "BIM_" + lay, 0.3));
                Assert.Equal(1, CadUtility.SetEntityObject3DData(new Obj3D { ObjType = mode == 0 && lay.ToLower().Contains("terreno") ? 1 : 0 }, id));
            }
            var ents = Live("BIM_TERRENO");
            Assert.Equal(new[] { "MESH", "3DSOLID", "3DSOLID" }, ents.Select(e => e.Type));
            Assert.Equal(new[] { "1", "0", "0" }, ents.Select(e => e.XData["CD-BIM"][0].GetStringa()));
            Assert.All(ents, e => Assert.Equal(8, e.Points.Count));
        }

        [Fact]
        public void SweepSection_SweepsTheLibrarySectionAlongThePickedPath()
        {
            // The kerb section swept along the rail RL, then ESC.
            var fs = new FormSweepSection(diz, CADFactory.GetGeneralUtils().GetCDPath());
            Host.Answer("RL", "");
            Dialogs(() => fs.ShowDialog(), (typeof(FormSweepSection), f =>
            {
                TreeView tv = F<TreeView>(f, "tv_sections");
                tv.SelectedNode = tv.Nodes[0].Nodes[0];
                Click(f, "B_ok_Click");
            }));
            Entity kerb = Live("BIM_Cordolo").Single();
            Assert.Equal("3DSOLID 38", kerb.Type + " " + kerb.XData["CD-BIM"][0].GetStringa());
            Assert.Equal(20.05, (double)kerb.XData["CD-BIM"][1].Valore, 2);
            Assert.Equal(new[] { "49.25 100", "48.95 100", "48.95 100.25", "49.25 100.25" }, kerb.Points.Select(p => Math.Round(p.y, 2) + " " + Math.Round(p.z, 2)));
            // A section file holding only holes is still saved whole.
            var io = new SweepSectionsIO();
            io.CurrentHoleSections.Add(new SubSection());
            Assert.Equal(1, io.SaveSection(Path.Combine(cd, "holes.txt")));
            // The closed section's reference point, not the hole's, becomes the origin.
            File.WriteAllLines(Path.Combine(cd, "ref.txt"), new[] { "Closed", "0;0", "2;0", "2;1", "0;1", "RefPtIndex", "1", "Hole", "1;0", "1;1", "0;1", "RefPtIndex", "0" });
            Assert.Equal(1, io.LoadSection(Path.Combine(cd, "ref.txt")));
            io.ReferenceCoordsToRefPoint();
            Assert.Equal("0 0", io.CurrentMainClosedSections[0].Points[1].X + " " + io.CurrentMainClosedSections[0].Points[1].Y);
        }

        /// <summary>CDInsert3DObj up to its dialog: the mode and the object chosen.</summary>
        static FormInsert3dobj Insert(PointObjects po, int mode, Action<Form> choose)
        {
            var fi = new FormInsert3dobj(diz, po);
            Dialogs(() => fi.ShowDialog(), (typeof(FormInsert3dobj), f => { F<RadioButton[]>(f, "rb_mode")[mode].Checked = true; choose(f); Click(f, "B_ok_Click"); }));
            return fi;
        }

        static void Special(Form f, string type) => F<ListView>(f, "lv_special").Items.Cast<ListViewItem>().Single(i => i.Text == type).Selected = true;

        [Fact]
        public void Insert3DObj_AtPoints_OnBlocks_ByKey_Sleepers_AndTurnouts()
        {
            var po = new PointObjects();
            Assert.Equal(1, po.Initialize());
            Assert.Equal("Pino", po.Objs["P01"].BlkName);
            // At a picked point (turned by a second point); on the point and block chosen.
            var fi = Insert(po, 0, f => F<ListView>(f, "lv_objs").Items[0].Selected = true);
            Assert.Equal(1, CadUtility.InsertObject3DOnPoint(po.Objs[fi.SelectedObjKey], new Point3DMgd(90, 10, 100), Math.Atan2(1, 0)));
            foreach (string h in new[] { "PT1", "PQ1" })
                CadUtility.InsertObject3DOnPoint(po.Objs[fi.SelectedObjKey], Pt(dwg.Find(h)), 0);
            // By the key in the survey points' PUNTO0: PQ1 names P01.
            fi = Insert(po, 2, f => F<ComboBox>(f, "cb_find").SelectedIndex = 0);
            Assert.Equal(0, fi.GetWhereToFind());
            var att = new CADDatoArrayMgd();
            att.Add(2);
            att.Add(1);
            ((IBlockRefIDMgd)Id("PQ1")).GetAttributes(att);
            CadUtility.InsertObject3DOnPoint(po.Objs[att[1].GetArray()[0].GetStringa()], Pt(dwg.Find("PQ1")), 0);
            Assert.Equal(new[] { "90.5,9.5", "4.5,4.5", "7.5,5.5", "7.5,5.5" }, Live("BIM_ALBERI").Select(e => $"{Pt(e).x:0.#},{Pt(e).y:0.#}"));
            // Sleepers between the rails RL and RR, one at each vertex pair.
            fi = Insert(po, 3, f => Special(f, "TRAVERSINA"));
            CadUtility.InsertSpecialObject3D_Sleeper(fi.SelectedSpecialObj, (IPolylineIDMgd)Id("RL"), (IPolylineIDMgd)Id("RR"));
            Assert.Equal(new[] { "0 50 100", "10 50 100", "20 50 101" }, Live("BIM_TRAVERSE").Select(e => $"{(Pt(e).x + e.Points[2].x) / 2:0.##} {(Pt(e).y + e.Points[2].y) / 2:0.##} {Pt(e).z:0.##}"));
            // Turnouts: the 3D model of the 2D turnout of the railway FERR1, on its project profile.
            fi = Insert(po, 3, f => Special(f, "TURNOUT"));
            Host.Answer("A2");
            Assert.Equal(1, new TurnoutPointObjectManager().InsertTurnout3DObjects(fi.SelectedSpecialObj, diz));
            Entity sc = Live("BIM_SCAMBI").Single();
            Assert.Equal("40 49 114", $"{Pt(sc).x:0.##} {Pt(sc).y:0.##} {Pt(sc).z:0.##}");
            Assert.Equal(114 + 30 * Math.Sin(Math.Atan(0.1)), sc.Points[1].z, 3);
            // The matrix moves to a point with z, its bottom row stays 0 0 0 1.
            double[,] m = CadUtility.Get3DMatrix(0, 0.1, 1, new Point3DMgd(40, 49, 114));
            Assert.Equal(new double[] { 0, 0, 0, 1 }, Enumerable.Range(0, 4).Select(j => m[3, j]));
        }

        [Fact]
        public void BimVol_ReportsTheVolumesPerModelInRtf_AndANewCalculationReachesTheNativeModule()
        {
            string rtf = Path.Combine(Path.GetTempPath(), "vol014.rtf");
            File.Delete(rtf);
            // "i": the totals per model of the volume meshes V1 (cut) and V2 (fill).
            var x = new[] { "V1", "V2" }.Select(h => { var d = new CADDatoArrayMgd(); Id(h).GetXData(BIM_REGAPPS_MGD.BimRegApps.CD_BIM_VOLUME, d); return d; }).ToList();
            var reps = new List<VolumeReport> { new VolumeReport { Model = x[0][4].GetStringa(), TotStVolume = x[0][8].GetDouble(), TotStArea = x[0][10].GetDouble(), TotRiVolume = x[1][8].GetDouble(), TotRiArea = x[1][10].GetDouble() } };
            string text = null;
            Dialogs(() => new FormReportVolumi(diz, reps).ShowDialog(),
                (typeof(FormReportVolumi), f => { text = F<RichTextBox>(f, "rtb").Text; Click(f, "b_salva_Click"); }),
                (typeof(CommonDialog).GetNestedType("DialogForm", Any), f =>
                {
                    var dlg = F<FileDialog>(f, "owner");
                    for (int i = 0; i < 5 && f.Visible; i++, Application.DoEvents())
                    {
                        F<ComboBox>(dlg, "fileNameComboBox").Text = rtf;
                        F<Button>(dlg, "openSaveButton").PerformClick();
                    }
                }));
            Assert.Contains("Modello di riferimento: TERRENO", text);
            Assert.Contains("Sterro:  120", text);
            Assert.Contains("Riporto: 80", text);
            Assert.StartsWith("{\\rtf", File.ReadAllText(rtf));
            // New calculation: the earlier volume meshes erased, each project mesh to the native module.
            CADFactory.GetEntityUtils().EraseEntity(Id("V1"));
            Assert.Equal(0, Program.CalculateMeshDTMVolume("M1", "TERRENO"));
            Assert.True(dwg.Find("V2") != null && dwg.Find("V1") == null);
        }

        [Fact]
        public void Loft_MakesOneLoftPerTickedLayer_FromTheSectionsPicked()
        {
            // CDLoft (no gate): a loft through the rails, the plain line on another layer left out.
            Host.Answer("RL SH1 RR");
            Dialogs(Program.CDLoft, (typeof(FormCDLoft), f =>
            {
                F<CheckBox>(f, "ck_filtro").Checked = true;
                var clb = F<CheckedListBox>(f, "clb_layers");
                clb.SetItemChecked(clb.Items.IndexOf("BINARI"), true);
                Click(f, "B_ok_Click");
            }));
            Entity loft = Live("BIM_BINARI").Single();
            Assert.Equal("3DSOLID", loft.Type);
            Assert.Equal(new[] { 49.25, 49.25, 49.25, 50.75, 50.75, 50.75 }, loft.Points.Select(p => p.y));
        }

        [Fact]
        public void Signs_BuildThePoleSignAndBrackets_AndReportWhatTheNativeDrapingCouldNotMake()
        {
            // The 2D signs picked (a text on a wrong layer: -1), all built on the terrain.
            var (_, mm) = Managers();
            var sm = new SignManager(diz, mm.Materials.FirstOrDefault(t => t.Name.ToLower() == "vernice segnaletica bianca"), null);
            Assert.True(sm.Init() > 0);
            Host.Answer("SH1 SH2 SH3 SV1 PL1 SX1");
            Assert.Equal(-1, CadUtility.SelectAndLoadSigns(ref sm, diz));
            Assert.Equal(4, sm.GetSignsTotalCount());
            var layers = new CADDatoArrayMgd();
            CADFactory.GetTableUtils().FindLayerNamesByNamePrefix("", layers);
            var fs = new FormSigns(sm, diz, layers.Select(d => d.GetStringa()).OrderBy(t => t).ToList());
            List<string> errors = null;
            Dialogs(() => { if (fs.ShowDialog() == DialogResult.OK) { sm.CreateLayers(); new FormCreatingSigns(sm, diz).ShowDialog(); } },
                (typeof(FormSigns), f => { F<ComboBox>(f, "cb_layersH").Text = F<ComboBox>(f, "cb_layersV").Text = "TERRENO"; F<Button>(f, "button1").PerformClick(); }),
                (typeof(FormCreatingSigns), f =>
                {
                    while (!F<Button>(f, "b_esci").Visible) Application.DoEvents();
                    errors = F<ListBox>(f, "lb_errors").Items.Cast<string>().ToList();
                    f.Close();
                }));
            foreach (string e in new[] { "della striscia longitudinale SH1", "dell'iscrizione STOP", "del simbolo 442a_g" })
                Assert.Contains(errors, t => t.StartsWith("Problemi nella creazione " + e));
            Assert.Equal(1, dwg.Find("SH1").Props[62]);
            var parts = Live("BIM_SIGN");
            Assert.Equal(new[] { "3DSOLID", "3DSOLID", "3DSOLID", "MESH" }, parts.Select(e => e.Type).OrderBy(t => t));
            Assert.Single(parts.Select(e => e.XData["CD-BIM"][10].GetStringa()).Distinct());
            Assert.Equal(new[] { SignManager.SignAssemblyType }, parts.Select(e => e.XData["CD-BIM"][11].GetStringa()).Distinct());
            Assert.Equal(2.1, parts.Single(e => e.Type == "MESH").Points.Min(p => p.z), 6);
        }

        [Fact]
        public void TxtExp_CopiesAttributesAndTextsAsTaggedTexts_AndSendsTheTextExplode()
        {
            // cdtxtexp stops at the licence gate; behind it, the attribute of TB1 (rotated, style Titoli) and the
            // text TX9 copied as tagged texts, with rotation and style under the codes cdtxtexp reads.
            Assert.Equal("", Comando.Digita("cdtxtexp"));
            var tmp = new CADDatoArrayMgd();
            int rot = (int)IEntityIDMgd.CdDbCADCostanti.YLOCATION, stile = (int)IEntityIDMgd.CdDbCADCostanti.ANGOLOROTMATVEC;
            var att = new CADDatoArrayMgd { 10, 1, rot, stile };
            ((IBlockRefIDMgd)Id("TB1")).GetAttributes(att);
            var txt = new CADDatoArrayMgd { 10, 1, rot, stile };
            Id("TX9").GetDato(txt);
            foreach (var d in new Func<int, CADDato>[] { i => att[i].GetArray()[0], i => txt[i] })
            {
                var val = new CADDatoArrayMgd { { 10, d(0).GetPunto() }, { 1, d(1).GetStringa() }, { rot, d(2).GetDouble() }, { stile, d(3).GetStringa() } };
                CADFactory.GetEntityUtils().DrawEntity(out IEntityIDMgd t, (int)IEntityUtilsMgd.CdEntityTypes.DBTEXT, val);
                t.SetXData(new CADDatoArrayMgd { new CADDatoArrayMgd.CADDato(1001, "CD-ATT_TXT"), new CADDatoArrayMgd.CADDato(1000, "cdtxtexp") });
                tmp.Add(0, t);
            }
            CadUtility.TxtExp(tmp);
            Assert.Equal(new[] { "Pericolo", "Via Roma" }, Live(SignManager.LayerVerticalPolyTxt).Select(e => e.Props[1]));
            Assert.Equal(new object[] { "Titoli", 0.5, "Standard", 0.0 }, Live(SignManager.LayerVerticalPolyTxt).SelectMany(e => e.Props.Where(p => p.Key == 7 || p.Key == 50).Select(p => p.Value)));
            Assert.All(Live(SignManager.LayerVerticalPolyTxt), e => Assert.True(e.XData.ContainsKey("CD-ATT_TXT")));
            Assert.Equal("_txtexp", Sent.Last());
        }

        [Fact]
        public void Aggregations_AddEditFillIsolateZoomPQAndEmpty()
        {
            // The modeless form on the drawing's aggregations and objects.
            var cdam = new CdAggregationManager();
            cdam.LoadAggregationsFromDrawing();
            var objs = Objects();
            var fa = new FormAggregations(diz, cdam, objs);
            fa.Show();
            Assert.Equal(dwg.FileName, fa.GetCurDoc());
            Dialogs(() => Click(fa, "b_AddClick"), (typeof(FormAddAggregation), f => { F<TextBox>(f, "tb_name").Text = "Muri"; Click(f, "B_ok_Click"); }));
            TreeView tv = F<TreeView>(fa, "tv_agg");
            tv.SelectedNode = tv.Nodes[0].Nodes[0];
            Host.Answer("M1");
            Click(fa, "tsmi_addObj3D_Click");
            Assert.Contains("Numero oggetti aggregati: 1", F<RichTextBox>(fa, "rtb").Text);
            Dialogs(() => Click(fa, "b_EditClick"), (typeof(FormAddAggregation), f => { F<TextBox>(f, "tb_name").Text = "Muri Nord"; Click(f, "B_ok_Click"); }));
            Assert.Equal("Muri Nord", X("M1", "CD-BIM", 10));
            Click(fa, "tsmi_individua_Click", F<ToolStripMenuItem>(fa, "tsmi_isola"));
            Assert.Equal(0, dwg.Find("M2").Props[60]);
            Click(fa, "tsmi_individua_Click", F<ToolStripMenuItem>(fa, "tsmi_zoom"));
            Assert.Contains(Sent, t => t.StartsWith("_zoom"));
            int pqType = 0;
            Dialogs(() => Click(fa, "tsmi_pq_Click"), (typeof(FormPQSet), f => { pqType = PQType(f); f.Close(); }));
            Assert.Equal((int)BIM_OBJ.AggregationType.COMP_AGGREGATE, pqType);
            Dialogs(() => Click(fa, "tsmi_remove_Click"));
            Assert.Equal("", X("M1", "CD-BIM", 10));
            fa.Close();
            Assert.Equal(1, dwg.Find("M2").Props[60]);
        }

        [Fact]
        public void Spaces_AssignRenameJoinOnOffZoomDragPQInterfere_AndOKWritesTheSpaces()
        {
            // CDSpaces(0): the modeless spatial tree of all alignments.
            var bim = new CADDatoArrayMgd();
            CADFactory.GetTableUtils().FindLayerNamesByNamePrefix("BIM_", bim);
            var fs = new FormSpaces(diz, CadUtility.GetAllAlignments(true), bim.Select(d => d.GetStringa()).ToList(), Objects(), CdSpacesManager.ReadSecondarySpaces(), true);
            fs.Show();
            TreeView tv = F<TreeView>(fs, "tvTrac");
            TreeNode asse = tv.Nodes["assi"].Nodes["longitudinal"].Nodes["roads"].Nodes["ASSE1"];
            tv.SelectedNode = asse.Nodes["LS1"];
            Host.Answer("M1");
            Click(fs, "Tsmi_AddObjs3D_Click");
            Assert.Equal("LS1", X("M1", "CD-BIM", 8));
            tv.SelectedNode = asse.Nodes["LS1"];
            Dialogs(() => Click(fs, "Tsmi_RanameLongitudinalSpace_Click"), (typeof(FormAsk), f => { ((FormAsk)f).setAskText("LSA"); f.DialogResult = DialogResult.OK; }));
            Assert.Equal("LSA", X("M1", "CD-BIM", 8));
            Assert.Contains(dwg.Find("A1").XData["CD-CIVIL_DESIGN-CD-PD-G1532"], d => d.GetStringa() == "LSA");
            // M2 is in a space LS2 of the railway: joined to the road's LS2, off and on, zoomed.
            tv.SelectedNode = asse.Nodes["LS2"];
            Dialogs(() => Click(fs, "Tsmi_JoinObj3DByLsName_Click"));
            Assert.Equal("T001", X("M2", "CD-BIM", 5));
            tv.SelectedNode = asse.Nodes["LS2"];
            Click(fs, "Tsmi_OnOff_Click");
            Assert.Equal(0, dwg.Find("M2").Props[60]);
            Click(fs, "Tsmi_OnOff_Click");
            Assert.Equal(1, dwg.Find("M2").Props[60]);
            Click(fs, "Tsmi_Zoom_Click", F<ToolStripMenuItem>(fs, "tsmi_zoom3Dobjs"));
            Assert.Contains(Sent, t => t.StartsWith("_zoom"));
            // LS2's interference: the railway, a crossing.
            F<ListView>(fs, "lvlong").Items[5].Selected = true;
            Dialogs(() => Click(fs, "Lvlong_ItemActivate"), (typeof(FormSpacesInterfere), f =>
            {
                F<ComboBox>(f, "cb_space").SelectedItem = "FERR1";
                F<TextBox>(f, "tb_type").Text = "CROSSING";
                Click(f, "B_ok_Click");
            }));
            int pqType = 0;
            Dialogs(() => Click(fs, "Tsmi_Pqset_Click"), (typeof(FormPQSet), f => { pqType = PQType(f); f.Close(); }));
            Assert.Equal((int)BIM_OBJ.SpaceType.ROADPART, pqType);
            // LS2 dragged onto LSA: its objects move there.
            TreeNode lsa = asse.Nodes.Cast<TreeNode>().First(n => ((CDLongitudinalSpace)n.Tag).Name == "LSA");
            System.Drawing.Point at = tv.PointToScreen(new System.Drawing.Point(lsa.Bounds.X + 2, lsa.Bounds.Y + 2));
            Dialogs(() => fs.GetType().GetMethod("TvTrac_DragDrop", Any).Invoke(fs, new object[] { null, new DragEventArgs(new DataObject(asse.Nodes["LS2"]), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move) }));
            Assert.Equal("LSA", X("M2", "CD-BIM", 8));
            // A lateral space of the roads gets the walls' layer; OK writes it and the interferences.
            TreeNode lat = tv.Nodes["assi"].Nodes["lateral"].Nodes["lateral_road"].Nodes[0];
            tv.SelectedNode = lat;
            F<TreeView>(fs, "tvLay").Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "BIM_MURI").Checked = true;
            Click(fs, "B_close_Click");
            Assert.Equal($"LATERAL|ROAD|{lat.Text}||BIM_MURI", dwg.Entities.Single(e => !e.Erased && e.XData.ContainsKey(CdSpacesManager.CD_BIM_SPACES)).XData[CdSpacesManager.CD_BIM_SPACES][0].GetStringa());
            Assert.Equal(new[] { "T002", "CROSSING" }, dwg.Find("A1").XData["CD-CIVIL_DESIGN-CD-PD-G1533"].Skip(7).Where(d => d.Tipo == 1000).Select(d => d.GetStringa()));
        }

        [Fact]
        public void DocumentHook_ClosesTheOpenSpacesAndAggregationForms_AndRestartDropsTheSpacesForm()
        {
            FieldInfo Fld(string n) => typeof(Program).GetField(n, Any);
            Program spaces = new Program(), agg = new Program();
            var fs = new FormSpaces(diz, CadUtility.GetAllAlignments(true), new List<string>(), new Objects3D(diz), CdSpacesManager.ReadSecondarySpaces(), true);
            var fa = new FormAggregations(diz, new CdAggregationManager(), new Objects3D(diz));
            Fld("_bimSpacesForm").SetValue(spaces, fs);
            Fld("_bimFormAggregations").SetValue(agg, fa);
            Fld("_bimSpacesCommand").SetValue(null, spaces);
            Fld("_bimAggCommand").SetValue(null, agg);
            fs.Show();
            fa.Show();
            Program.UpdateCDSpaces(1);
            Assert.False(fs.Visible || fa.Visible);
            Program.ReStartCDSpace();
            Assert.True(fs.IsDisposed);
            Fld("_bimSpacesCommand").SetValue(null, null);
            Fld("_bimAggCommand").SetValue(null, null);
        }

        [Fact]
        public void LoftSections_DrawsTheTickedLayerOfEachSectionIn3DAtItsStation_AndLoftsEachSide()
        {
            Drawing d = Host.Open(Path.Combine(Dati(), "sezioni.xml"));
            // A section block without its alignment and section: nothing to loft, and the message.
            Host.Answer("C3");
            // cdloftsections has no licence gate: typed, it runs.
            string uscita = null;
            Assert.Equal(new[] { "Nessun cartiglio sezione selezionato!" }, Strada.Dialoghi(() => uscita = Comando.Digita("cdloftsections")));
            Assert.DoesNotContain("Unknown", uscita);
            // Sections 2 (station 40) and 1 (station 20) picked; only the kerbs' layer ticked.
            Host.Answer("C2 C1");
            Dialogs(() => Program.CDLoftSections(0), (typeof(TestFormLoftSections), f =>
            {
                var clb = F<CheckedListBox>(f, "clb_themes");
                clb.SetItemChecked(clb.Items.IndexOf("CD-SE-CORDOLO"), true);
                Click(f, "B_ok_Click");
            }));
            var made = d.Entities.Where(e => e.Layer.StartsWith("CD-PS")).ToList();
            Assert.All(made, e => Assert.Equal("CD-PS-CORDOLO", e.Layer));
            Assert.Equal(3, d.Layers["CD-PS-CORDOLO"].Props[62]);
            double[] Xyz(IEnumerable<Point3DMgd> ps) => ps.SelectMany(p => new[] { p.x, p.y, p.z }).Select(v => Math.Round(v, 6)).ToArray();
            // Each kerb stands across the axis at its section's station (left is +y), at its drawn
            // elevation (1 m up from section 1 to 2), tagged with the section's order and its side.
            var kerbs = made.Where(e => e.XData.ContainsKey("CDLOFT")).ToList();
            Assert.Equal(new[] { "0 0", "0 1", "1 0", "1 1" }, kerbs.Select(e => $"{e.XData["CDLOFT"][0].GetIntero()} {e.XData["CDLOFT"][2].GetIntero()}"));
            Assert.Equal(new[] { 20, 3.5, 100.1, 20, 3, 100.1, 20, -3, 100.1, 20, -3.5, 100.1, 40, 3.5, 101.1, 40, 3, 101.1, 40, -3, 101.1, 40, -3.5, 101.1 }, Xyz(kerbs.SelectMany(e => e.Points)));
            // One loft each side through its two kerbs, along a path from kerb to kerb every metre.
            var lofts = made.Where(e => e.Type == "3DSOLID").ToList();
            Assert.Equal(new[] { Xyz(kerbs[0].Points.Concat(kerbs[2].Points)), Xyz(kerbs[1].Points.Concat(kerbs[3].Points)) }, lofts.Select(e => Xyz(e.Points)));
            var path = made.Where(e => e.Type == "POLYLINE" && !kerbs.Contains(e)).First().Points;
            Assert.Equal(21, path.Count);
            Assert.Equal(new[] { 30, 3.5, 100.6 }, Xyz(new[] { path[10] }));
        }
    }
}
