using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadHost;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDPalette;
using Quatania.GenericDatoMgd;
using Quatania.PaletteCivil;
using Xunit;
using Document = Autodesk.AutoCAD.ApplicationServices.Document;

namespace Quatania.Tests
{
    /// <summary>
    /// 010 on tests/data/010/strade.xml (roads VIA B and VIA A, railway LINEA1, plan sections, their
    /// title blocks, a profile title block, section hatches), with a support folder of its own.
    /// </summary>
    [Collection("CDPath")]
    public class PaletteCivilTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        static void Click(object c) => c.GetType().GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty });

        static List<string> Queued()
        {
            var q = (Queue<string>)typeof(Host).GetField("commands", Any).GetValue(null);
            var l = q.ToList();
            q.Clear();
            return l;
        }

        static string Dati([System.Runtime.CompilerServices.CallerFilePath] string here = "") => Path.Combine(Path.GetDirectoryName(here), "..", "data", "010");

        /// <summary>A support folder with the road style's .art file, and a copy of the drawing open.</summary>
        static string Apri()
        {
            string dir = Path.Combine(Path.GetTempPath(), "q010-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir + "items");
            File.Copy(Path.Combine(Dati(), "..", "..", "..", "support", "items", "stradale.art"), dir + "items/stradale.art");
            File.Copy(Path.Combine(Dati(), "strade.xml"), dir + "strade.xml");
            Host.Open(dir + "strade.xml");
            return dir;
        }

        static Document Doc => Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;

        static TranslationManager Diz()
        {
            var tm = new TranslationManager();
            tm.CreateDictionary();
            return tm;
        }

        static string Attivo => (string)Host.Drawing.Vars["CDOGGETTOATTIVO"];

        static void SetStatic(string name, object v) => typeof(CDPaletteCommand).GetField(name, Any).SetValue(null, v);
        static T Static<T>(string name) => (T)typeof(CDPaletteCommand).GetField(name, Any).GetValue(null);

        /// <summary>Runs act answering its message boxes (their texts noted) and handing its first modal dialog to dialogo.</summary>
        static List<string> Messaggi(Action act, Action<Form> dialogo = null)
        {
            var testi = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            testi.Add(F<string>(f, "msgbox_text"));
                            f.Close();
                        }
                        else if (f.Modal && dialogo != null)
                        {
                            var d = dialogo;
                            dialogo = null;
                            f.BeginInvoke((Action)(() => d(f)));
                        }
                };
                timer.Start();
                act();
            }
            return testi;
        }

        static Entity NuovaStrada(string nome) => Host.Drawing.Add(new Entity
        {
            Type = "LWPOLYLINE", Layer = "TRACCIATI", Points = { new Point3DMgd(0, 900, 0), new Point3DMgd(50, 900, 0) },
            XData = { ["CD-CIVIL_DESIGN-CD-PD"] = new List<CADDato> { new CADDato(1070, 100), new CADDato(1000, nome),
                new CADDato(1000, "T9"), new CADDato(1070, 2), new CADDato(1040, 0.0) } },
        });

        [Fact]
        public void StartRoadAndRail_FindTheirAlignments_WriteTheTracFile_ReducedModeShowsTheLast()
        {
            string dir = Apri();
            using (new CDPathSetting(dir))
            {
                CDPaletteCommand.StartRoad(0);
                var road = Static<CDPaletteRoad>("_plt_Road");
                var set = Static<CDPaletteSet>("_pltSet");
                try
                {
                    Assert.True(set.Visible);
                    Assert.Equal("STRADE", road.PaletteName);
                    // Roads only (type 2), by name; the first is chosen: its plan is activated and the file names it.
                    Assert.Equal(new[] { "VIA A", "VIA B" }, F<ToolStripComboBox>(road, "tscb_tracciati").Items.Cast<string>());
                    Assert.Equal("A2", Attivo);
                    Assert.Equal(new[] { "A2", "VIA A", "T002" }, File.ReadAllLines(dir + "CDPaletteCivil.trac"));

                    CDPaletteCommand.StartRail(0);
                    var rail = Static<CDPaletteRoad>("_plt_Rail");
                    Assert.Equal(new[] { "LINEA1" }, F<ToolStripComboBox>(rail, "tscb_tracciati").Items.Cast<string>());
                    Assert.Equal("F1", File.ReadAllLines(dir + "CDPaletteCivil.trac")[0]);
                    // The rail palette's own commands.
                    Queued();
                    var generale = F<UserControl>(rail, "uc_generale");
                    Click(F<Button>(generale, "b_cdsetroad"));
                    Click(F<Button>(generale, "b_calcrot"));
                    Assert.Equal(new[] { "cdsetrail", "calcelev" }, Queued());
                    // The road palette closed while the rail one stays open: the road command opens it again.
                    Click(F<ToolStripButton>(road, "tsb_exit"));
                    CDPaletteCommand.StartRoad(0);
                    Assert.NotSame(road, Static<CDPaletteRoad>("_plt_Road"));
                    Assert.Equal(2, set.Count);

                    // Reduced mode: every alignment, the last one shown by name, no combo.
                    set.Visible = false;
                    CDPaletteCommand.StartRoad(1);
                    road = Static<CDPaletteRoad>("_plt_Road");
                    Assert.False(F<ToolStripComboBox>(road, "tscb_tracciati").Visible);
                    Assert.Equal("Tracciato: LINEA1", F<ToolStripLabel>(road, "toolStripLabel1").Text);
                }
                finally
                {
                    set.Dispose();
                }
            }
        }

        [Fact]
        public void StartLines_OpenRoadAndRail_TheirCommandTreeStaysBehindTheGate()
        {
            string dir = Apri();
            File.Copy(Path.Combine(Dati(), "..", "..", "..", "support", "commands.set"), dir + "commands.set");
            SetStatic("_plt_Road", null);
            SetStatic("_plt_Rail", null);
            using (new CDPathSetting(dir))
            {
                Host.Run("startroad");
                var set = Static<CDPaletteSet>("_pltSet");
                try
                {
                    var road = Static<CDPaletteRoad>("_plt_Road");
                    Assert.True(set.Visible);
                    Assert.Equal(new[] { "VIA A", "VIA B" }, F<ToolStripComboBox>(road, "tscb_tracciati").Items.Cast<string>());
                    F<TreeView>(road, "tv_commands").SelectedNode = F<TreeNode>(road, "tn_generale");
                    Assert.Empty(F<SplitContainer>(road, "sc_commands").Panel2.Controls);
                    Host.Run("startrail");
                    Assert.Equal(new[] { "LINEA1" }, F<ToolStripComboBox>(Static<CDPaletteRoad>("_plt_Rail"), "tscb_tracciati").Items.Cast<string>());
                }
                finally
                {
                    Static<CDPaletteSet>("_pltSet").Dispose();
                    set.Dispose();
                    SetStatic("_plt_Road", null);
                    SetStatic("_plt_Rail", null);
                }
            }
        }

        [Fact]
        public void Toolbar_UpdateRescans_VistadefQueues_GatedButtonsDoNot_CloseRemovesThePalette()
        {
            string dir = Apri();
            using (new CDPathSetting(dir))
            using (var plt = new CDPaletteRoad(Diz(), Doc, true, false))
            {
                CDPaletteSet set = CDPaletteSetInitializer.CreateCDPaletteSet(plt);
                set.Visible = true;
                NuovaStrada("VIA C");
                // A second road named VIA A is left out, the others still load.
                NuovaStrada("VIA A");
                Click(F<ToolStripButton>(plt, "tsb_update"));
                Assert.Equal(new[] { "VIA A", "VIA B", "VIA C" }, F<ToolStripComboBox>(plt, "tscb_tracciati").Items.Cast<string>());
                Queued();
                Click(F<ToolStripButton>(plt, "tsb_vistadef"));
                Click(F<ToolStripButton>(plt, "tsb_setvarcd"));
                Click(F<ToolStripButton>(plt, "tsb_cdgestdin"));
                Assert.Equal(new[] { "vistadef" }, Queued());
                Click(F<ToolStripButton>(plt, "tsb_exit"));
                Assert.Equal(0, set.Count);
                Assert.False(set.Visible);
                Assert.False(File.Exists(dir + "CDPaletteCivil.trac"));
            }
        }

        [Fact]
        public void CommandTree_StaysBehindTheGate_ItsViewsActivate_EachPanelQueuesItsCommands()
        {
            string dir = Apri();
            using (new CDPathSetting(dir))
            using (var plt = new CDPaletteRoad(Diz(), Doc, true, false))
            {
                F<ToolStripComboBox>(plt, "tscb_tracciati").SelectedIndex = 1;
                var tree = F<TreeView>(plt, "tv_commands");
                tree.SelectedNode = F<TreeNode>(plt, "tn_generale");
                Assert.Empty(F<SplitContainer>(plt, "sc_commands").Panel2.Controls);
                // Behind the gate: the views the nodes switch to (section title block, profile title block, plan).
                Call(plt, "AttivaOggetto", AMBIENTE.CD_SE, "");
                Assert.Equal("C2", Attivo);
                Call(plt, "AttivaOggetto", AMBIENTE.CD_RR, "");
                Assert.Equal("R1", Attivo);
                Call(plt, "AttivaOggetto", AMBIENTE.CD_PX, "");
                Assert.Equal("A1", Attivo);

                Queued();
                var attesi = new Dictionary<string, string>
                {
                    ["uc_generale"] = "cdturnoutedit cdturnout cd3dsa cdplsez cdplsez1 calcrot 3dsezaut cdcalcsez cdcalcprof cdmpoly cdsetroad trsel _zoom _w 0,0 200,100 trselpoly",
                    ["uc_vestizone"] = "cdqtr ettotr cdnsez generalayout creatav delettotr cdlabel delquotatr",
                    ["uc_analisi"] = "vertr cdviewtr cursc",
                    ["uc_analisiFerr"] = "ancur pentam cursc corrtr cdrmconvert cdviewtr",
                    ["uc_SezDisegno"] = "sezaut aggsezaut cdsezpedit scotico infosezaut selezobj",
                    ["uc_SezVestizione"] = "cdsesize compse qs1 atdispen diffqsez",
                    ["uc_SezAreeVolumi"] = "dart areaglob elsimid calcvol areasez lineasez",
                    ["uc_SezStampe"] = "stampsez plotpdf",
                    ["uc_ProfGenerale"] = "profs cdprsez1 cdprsez cursc",
                    ["uc_ProfVestizione"] = "disprof quotapro propp",
                    ["uc_BimGenerale"] = "cdbimagg cdbimsign cdbimpqman cddef3dobj cdsweepsez cdinsert3dobj cdbimpqset cdbimclas cdbimmat cdbimvol cddef3dobjs cd3dobj cdbimset cdbimspaces",
                    ["uc_BimIfc"] = "cdifc cdimpifc",
                    ["uc_BimUtilita"] = "cdloft cd3dftomesh cd3dftosolidthick cd3dftosolid",
                };
                foreach (var p in attesi)
                {
                    // Retini and the error list have their own tests.
                    foreach (Button b in Tutti(F<UserControl>(plt, p.Key)).OfType<Button>().Where(b => b.Name != "b_retini" && b.Name != "b_sezauterr"))
                        Click(b);
                    Assert.Equal(p.Value, string.Join(" ", Queued()));
                }
                // The zoom button also selects the alignment.
                Assert.Equal("A1", PickFirst.Entities.Single().Handle);
            }
        }

        [Fact]
        public void PlanSectionList_ListsTheAlignmentsSections_ItsMenuZoomsActivatesAndEdits()
        {
            string dir = Apri();
            using (new CDPathSetting(dir))
            using (var plt = new CDPaletteRoad(Diz(), Doc, true, false))
            {
                // Shown as the "Sezioni planimetriche" node shows it behind the gate.
                CDPaletteSet set = CDPaletteSetInitializer.CreateCDPaletteSet(plt);
                set.Visible = true;
                F<SplitContainer>(plt, "sc_main").Panel2Collapsed = false;
                F<GroupBox>(plt, "gb_sezplan").Visible = true;
                var lv = F<ListView>(plt, "lv_sez");
                Assert.Empty(lv.Items);
                F<ToolStripComboBox>(plt, "tscb_tracciati").SelectedIndex = 1;
                Assert.Equal(new[] { "1;50.000;1", "2;150.000;2" },
                    lv.Items.Cast<ListViewItem>().Select(i => string.Join(";", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                lv.Items[1].Selected = true;
                Queued();
                Click(F<ToolStripMenuItem>(plt, "cmsi_zoom"));
                Click(F<ToolStripMenuItem>(plt, "cmsi_zoomCartiglio"));
                Assert.Equal(new[] { "_zoom", "_w", "118.3846,18.3846", "152.3254,52.3254", "_zoom", "_w", "95,-202", "155,-178" }, Queued());
                Click(F<ToolStripMenuItem>(plt, "cmsi_attivaSez"));
                Assert.Equal("C2", Attivo);
                Click(F<ToolStripMenuItem>(plt, "cmsi_cdplsez1"));
                Assert.Equal(new[] { "cdplsez1" }, Queued());
                string h = null;
                CDPlSez.CDPlSez1Command.LastSelectedId.GetAsciiHandle(ref h);
                Assert.Equal("S2", h);
                set.Dispose();
            }
        }

        [Fact]
        public void SectionErrors_ListTheAlignmentsReport_DoubleClickZoomsToTheTitleBlock()
        {
            string dir = Apri();
            using (new CDPathSetting(dir))
            using (var plt = new CDPaletteRoad(Diz(), Doc, true, false))
            {
                F<ToolStripComboBox>(plt, "tscb_tracciati").SelectedIndex = 1;
                File.WriteAllLines(dir + "LastSezAutErrors.txt", new[] { "VIA B", "Sezione n. 2: pendenza fuori limite" });
                var uc = F<uc_cmd_SezDisegno>(plt, "uc_SezDisegno");
                uc.SetNomeTracciato("VIA B");
                Click(F<Button>(uc, "b_sezauterr"));
                var lb = F<ListBox>(uc, "lb_err");
                Assert.Equal(2, lb.Items.Count);
                Assert.StartsWith("Data di creazione: ", (string)lb.Items[0]);
                Queued();
                lb.SelectedIndex = 1;
                Call(uc, "Lb_err_DoubleClick", null, EventArgs.Empty);
                Assert.Equal(new[] { "_zoom", "_w", "95,-202", "155,-178" }, Queued());
                // A new run drops the old report.
                Click(F<Button>(uc, "b_sezaut"));
                Assert.False(File.Exists(dir + "LastSezAutErrors.txt"));
            }
        }

        [Fact]
        public void Retini_EditsTheStyle_OkSavesTheHtc_RestylesThePickedSectionHatches()
        {
            string dir = Apri();
            using (new CDPathSetting(dir))
            {
                Host.Answer("H1 H2 H3");
                object pattern = null;
                Messaggi(() => HatchSezioni.Manage(Diz()), f =>
                {
                    var dgv = F<DataGridView>(f, "dgv");
                    pattern = dgv[2, 0].Value;
                    dgv[5, 0].Value = 0.5;
                    dgv[6, 1].Value = 45.0;
                    F<Button>(f, "b_ok").PerformClick();
                });
                // No .htc yet: the road style's defaults; OK writes the edits.
                Assert.Equal("GRAVEL", pattern);
                Assert.Equal(new[] { "A;Sterro;GRAVEL;0.5;0;127;0;3", "B;Rilevato;GOST_GROUND;0.01;45;255;0;0" }, File.ReadAllLines(dir + "items/stradale.htc"));
                Entity h1 = Host.Drawing.Find("H1"), h2 = Host.Drawing.Find("H2");
                Assert.Equal(new object[] { "GRAVEL", 0.5, 0.0 }, new[] { h1.Props[10212], h1.Props[10213], h1.Props[10214] });
                Assert.Equal(Math.PI / 4, (double)h2.Props[10214], 9);
                Assert.Empty(Host.Drawing.Find("H3").Props);
                Assert.Equal(new object[] { 127, 0, 3 }, new[] { 10201, 10202, 10203 }.Select(c => Host.Drawing.Layers["CD-SA-A"].Props[c]));
            }
        }

        [Fact]
        public void UpdateRoad_RefreshesTheVisiblePalette_ClosesItForTwoCommands()
        {
            string dir = Apri();
            using (new CDPathSetting(dir))
            {
                var plt = new CDPaletteRoad(Diz(), Doc, true, false);
                CDPaletteSet set = CDPaletteSetInitializer.CreateCDPaletteSet(plt);
                set.Visible = true;
                SetStatic("_pltSet", set);
                SetStatic("_plt_Road", plt);
                try
                {
                    NuovaStrada("VIA C");
                    // A command with no entity (as the host reports it) leaves the list as it is.
                    CDPaletteCommand.UpdateRoad(null, 0, "CDSETROAD");
                    Assert.Equal(2, F<ToolStripComboBox>(plt, "tscb_tracciati").Items.Count);
                    CDPaletteCommand.UpdateRoad(Id("A1"), 0, "TRSEL");
                    Assert.Equal(3, F<ToolStripComboBox>(plt, "tscb_tracciati").Items.Count);
                    var testi = Messaggi(() => CDPaletteCommand.UpdateRoad(Id("A1"), 0, "CDROTAT"));
                    Assert.Equal(new[] { "Per utilizzare questo comando la TOOLBOX STRADE deve essere chiusa!" }, testi);
                    Assert.False(set.Visible);
                }
                finally
                {
                    SetStatic("_pltSet", null);
                    SetStatic("_plt_Road", null);
                    set.Dispose();
                }
            }
        }

        static IEntityIDMgd Id(string handle)
        {
            CADFactory.GetGeneralUtils().GetCurDb(out IDatabaseMgd db);
            db.GetEntityID(out IEntityIDMgd id, handle);
            return id;
        }

        static IEnumerable<Control> Tutti(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Tutti(x)));
    }
}
