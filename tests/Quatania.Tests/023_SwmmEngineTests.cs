using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OxyPlot.Series;
using OxyPlot.WindowsForms;
using PropertyGridEx;
using SwmmEngine;
using Xunit;

namespace Quatania.Tests
{
    // The host (002) starts these jobs behind its own gates; SwmmManager.Start's launch key stays shut.
    // The plot settings come from a file whose name the code never gives, so each test hands them in.
    public class SwmmEngineTests
    {
        private const string Net = "[TITLE]\nRete prova\n\n[OPTIONS]\nFLOW_UNITS CMS\nSTART_DATE 01/01/2020\nSTART_TIME 00:00:00\nEND_DATE 01/01/2020\nEND_TIME 06:00:00\nREPORT_STEP 00:15:00\n\n"
            + "[RAINGAGES]\nG1 INTENSITY 0:15 1.0 TIMESERIES T1\n\n[SUBCATCHMENTS]\nS1 G1 J1 2 50 100 0.5 0\n\n[SUBAREAS]\nS1 0.01 0.1 0.05 0.05 25 OUTLET\n\n"
            + "[JUNCTIONS]\nJ1 100 3 0 0 0\nJ2 99 3 0 0 0\n\n[CURVES]\nC1 STORAGE 0 10\nC1 1 20\n\n[TIMESERIES]\nT1 01/01/2020 00:00 1.5\nT1 01/01/2020 01:00 2.5\n\n"
            + "[COORDINATES]\nJ1 10 20\nJ2 30 40\n\n[VERTICES]\nL1 15 25\n";

        private static string Inp(string body, string name = "net.inp", params string[] beside)
        {
            string dir = Path.Combine(Path.GetTempPath(), "q023" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string inp = Path.Combine(dir, name);
            File.WriteAllText(inp, body);
            foreach (string ext in beside) File.WriteAllText(Path.ChangeExtension(inp, ext), "");
            return inp;
        }

        private static SwmmManager Started(out string inp)
        {
            inp = Inp(Net, "net.inp", ".rpt", ".out");
            var manager = new SwmmManager("5.2", 1.0);
            manager.StartFromCD(inp);
            ChartManager.ChartSettings = new PlotSettings { BackColor = new[] { 255, 255, 255 }, ProjectColorRGB = new[] { 0, 0, 255 }, ScenarioColorRGB = new[] { 255, 0, 0 }, ProjectThick = 2, ScenarioThick = 2, ProfNumTiles = 1, ProfNodesFontSize = 8, ProfLinksFontSize = 8 };
            return manager;
        }

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        // Adds the conduit L1 from J1 to J2, plots profile P1 over it, and checks the chart with its model and its next-step button.
        private static void PlotProfileOfL1(SwmmManager manager, Action<OxyPlot.PlotModel, Button> check)
        {
            var conduit = new SwmmLink { LINK = new Conduit { Id = "L1", NodeIN = "J1", NodeOUT = "J2", Length = 100 } };
            conduit.SetLinkType(0);
            manager.Links["L1"] = conduit;
            manager.CDPlotProfile("P1", new List<string> { "L1" });
            var form = Application.OpenForms.OfType<FormGraph>().Last();
            try { check(All(form).OfType<PlotView>().First().Model, All(form).OfType<Button>().Single(b => b.Name == "nextBtn")); }
            finally { form.Close(); }
        }
        private static double[] Ys(OxyPlot.PlotModel m, string title = null) =>
            m.Series.OfType<DataPointSeries>().First(s => title == null || s.Title == title).Points.Select(p => p.Y).ToArray();

        // Runs a job that ends in ShowDialog; the dialog is read and closed as a user would.
        private static T Answer<T>(Action job, Func<Form, T> read)
        {
            T seen = default(T);
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
                if (f == null) return;
                seen = read(f);
                f.Close();
            };
            timer.Start();
            try { job(); } finally { timer.Stop(); }
            return seen;
        }

        private static DataRow Row(params object[] kv)
        {
            var t = new DataTable();
            for (int i = 0; i < kv.Length; i += 2) t.Columns.Add((string)kv[i], kv[i + 1].GetType());
            var r = t.NewRow();
            for (int i = 0; i < kv.Length; i += 2) r[(string)kv[i]] = kv[i + 1];
            return r;
        }

        private static string Data(string name, [System.Runtime.CompilerServices.CallerFilePath] string here = "") =>
            Path.Combine(Path.GetDirectoryName(here), "..", "data", "023", name);

        // The model's public state as text: properties and fields, items of collections, four levels down.
        private static string Dump(object o, int depth = 4) =>
            o == null || o is string || o.GetType().IsPrimitive ? Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture)
            : o is System.Collections.IEnumerable e ? "[" + string.Join(",", e.Cast<object>().Select(x => Dump(x, depth))) + "]"
            : depth == 0 ? o.ToString()
            : "{" + string.Join(",", o.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0).Select(p => p.Name + "=" + Dump(p.GetValue(o), depth - 1))
                .Concat(o.GetType().GetFields().Select(f => f.Name + "=" + Dump(f.GetValue(o), depth - 1)))) + "}";

        [Fact]
        public void StartFromCD_LoadsTheModel_UpdateFromCD_ReloadsIt_LoadScenario_LoadsTheComparison()
        {
            var manager = Started(out string inp);
            Assert.NotNull(manager.SwmmControl);
            Assert.Equal(new[] { "J1", "J2" }, manager.Nodes.Keys);
            Assert.Equal("J1", manager.Subcs["S1"].SUBC.Outlet);
            Assert.Equal(new[] { "C1" }, manager.Curves.Keys);

            File.WriteAllText(inp, Net.Replace("J2 99 3 0 0 0", "J2 99 3 0 0 0\nJ3 98 3 0 0 0"));
            File.WriteAllText(Path.ChangeExtension(inp, ".prt"), "");
            manager.UpdateFromCD(inp);
            Assert.Equal(new[] { "J1", "J2", "J3" }, manager.Nodes.Keys);

            string scenario = Inp(Net.Replace("J1 100", "J9 100"), "alt.inp", ".rpt");
            Assert.Equal(1, manager.LoadScenario(scenario));
            Assert.Equal(new[] { "J9", "J2" }, manager.CompNodes.Keys);
        }

        [Fact]
        public void StartFromCD_JunctionLineWithTooFewFields_ShowsTheReadError()
        {
            string inp = Inp(Net.Replace("J2 99 3 0 0 0", "J2 99 3"), "net.inp", ".rpt", ".out");
            var manager = new SwmmManager("5.2", 1.0);
            int loaded = -1;
            Assert.Equal("Error", Answer(() => loaded = manager.StartFromCD(inp), f => f.Text));
            Assert.Equal(0, loaded);
            Assert.Empty(manager.Nodes);
        }

        [Fact]
        public void CDRunSwmm_EngineDoesNothing_ReturnsMinusOneAndKeepsTheModel()
        {
            var manager = Started(out string inp);
            Assert.Equal(-1, manager.CDRunSwmm(inp, 24));
            Assert.Equal(2, manager.Nodes.Count);
        }

        // tests/data/023/rete.inp: 2 gauges, 3 subcatchments (Horton), 4 junctions, an outfall, 4 conduits, a transect (bank stations),
        // an inflow, a dry-weather flow, 2 curves, 2 series (one described), options, map, a profile. Written and read again: the same model.
        [Fact]
        public void CDUpdateINPFields_WritesTheCDModelToTheInp_ReadBackTheSame()
        {
            string cd = Inp(File.ReadAllText(Data("rete.inp")), "cd.inp");
            string inp = Path.Combine(Path.GetDirectoryName(cd), "rete.inp");
            new SwmmManager("5.2", 1.0).CDUpdateINPFields(inp, cd);
            Swmm model = new Swmm(), written = new Swmm();
            Assert.Equal(0, model.ReadInp(cd));
            Assert.Equal(0, written.ReadInp(inp));
            Assert.Equal("HORTON", written.RunOptions.INFILTRATION);
            Assert.Equal(new[] { 4, 1, 3, 3, 4, 2, 2, 1, 4 }, new[] { written.Junctions.Count, written.Outfalls.Count, written.Subcatchments.Count, written.Hortons.Count,
                written.Conduits.Count, written.Curves.Count, written.TimeSeries.Count, written.Transects.Count, written.Profiles["Dorsale"].Count });
            Assert.Equal("10 20 Pioggia di progetto", $"{written.Transects[0].sLeft} {written.Transects[0].sRight} {written.TimeSeries["T1"].Desc.TrimEnd()}");
            Assert.Equal(Dump(model), Dump(written));
        }

        [Fact]
        public void CDPlotChart_DrawsTheNodeResultsInTheGraphControl()
        {
            var manager = Started(out _);
            for (int i = 0; i < 4; i++)
                manager.Nodes["J1"].Results.Add(new SwmmNodeResult { Time = new DateTime(2020, 1, 1, 0, 15 * i, 0), Head = 100 + i });
            manager.CDPlotChart("J1", swmm_Object.swmm_NODE);
            var model = All(manager.SwmmControl).OfType<PlotView>().First().Model;
            Assert.Equal(new[] { 100.0, 101, 102, 103 }, Ys(model));
            manager.CDPlotChart("J1", swmm_Object.swmm_SYSTEM);
            Assert.Null(All(manager.SwmmControl).OfType<PlotView>().First().Model);
        }

        [Fact]
        public void CDPlotTimeSerie_Curve_Transect_ShowTableAndGraph()
        {
            var manager = Started(out _);
            var udm = manager.GetUnits();
            Func<Form, string> read = f => All(f).OfType<DataGridView>().First().Rows.Count + ":" + string.Join(" ", Ys(All(f).OfType<PlotView>().First().Model));
            Assert.Equal("2:1.5 2.5", Answer(() => manager.CDPlotTimeSerie(manager.Timeseries["T1"], udm), read));
            // A storage curve is drawn in steps; points at X = 0 are skipped.
            Assert.Equal("2:20 20", Answer(() => manager.CDPlotCurve(manager.Curves["C1"], udm), read));
            var transect = new CurveTransects { Id = "X1", Coords = new List<Coord> { new Coord(0, 5), new Coord(5, 0), new Coord(10, 5) } };
            Assert.Equal("3:5 0 5", Answer(() => manager.CDPlotTransect(new SwmmTransect(transect), udm), read));
        }

        [Fact]
        public void CDPlotProfile_ShowsGroundAndWaterSurfaceOfTheLinks()
        {
            var manager = Started(out _);
            foreach (var node in manager.Nodes.Values)
                for (int i = 0; i < 3; i++) node.Results.Add(new SwmmNodeResult { Time = new DateTime(2020, 1, 1, 0, 15 * i, 0), Head = (float)(node.Elev + 0.5 * i) });

            PlotProfileOfL1(manager, (model, next) =>
            {
                Assert.Equal(new[] { 100.0, 100, 100, 100, 99, 99, 99 }, Ys(model, "F"));
                // Slider step 2 is the second result time (steps count from 1).
                next.PerformClick();
                next.PerformClick();
                Assert.Equal(100.5, Ys(model, "Water Surface")[0]);
            });
        }

        // Flooded nodes get markers in single mode; once comparison is on, the next step draws none.
        [Fact]
        public void CDPlotProfile_FloodingThenComparison_RemovesTheFloodingMarkers()
        {
            var manager = Started(out _);
            foreach (var node in manager.Nodes.Values)
                for (int i = 0; i < 3; i++) node.Results.Add(new SwmmNodeResult { Time = new DateTime(2020, 1, 1, 0, 15 * i, 0), Head = (float)(node.Elev + 3), OverFlow = 1 });

            PlotProfileOfL1(manager, (model, next) =>
            {
                next.PerformClick();
                Assert.Single(model.Series, s => s.Title == "Flooding");
                manager.CompareScenario = true;
                next.PerformClick();
                Assert.DoesNotContain(model.Series, s => s.Title == "Flooding");
            });
        }

        // The comparison model lacks the profile's link: the profile is still built and both water surfaces are drawn.
        [Fact]
        public void CDPlotProfile_ComparisonModelLacksTheLink_DrawsBothWaterSurfaces()
        {
            var manager = Started(out _);
            var comp = Started(out _);
            foreach (string id in new[] { "J1", "J2" })
            {
                manager.CompNodes[id] = comp.Nodes[id];
                for (int i = 0; i < 2; i++)
                {
                    manager.Nodes[id].Results.Add(new SwmmNodeResult { Time = new DateTime(2020, 1, 1, 0, 15 * i, 0), Head = (float)(manager.Nodes[id].Elev + 0.5) });
                    comp.Nodes[id].Results.Add(new SwmmNodeResult { Time = new DateTime(2020, 1, 1, 0, 15 * i, 0), Head = (float)(comp.Nodes[id].Elev + 1) });
                }
            }
            manager.CompareScenario = manager.IsInpCompSimulated = true;

            PlotProfileOfL1(manager, (model, next) =>
            {
                // Slider step 1 is the first result time.
                next.PerformClick();
                Assert.Equal(100.5, Ys(model, "Project Scenario")[0]);
                Assert.Equal(101.0, Ys(model, "Comp Scenario")[0]);
                // Drawing the step again replaces the comparison line; it doesn't add a second one.
                All(next.FindForm()).OfType<Button>().Single(b => b.Name == "prevBtn").PerformClick();
                next.PerformClick();
                Assert.Single(model.Series, s => s.Title == "Comp Scenario");
            });
        }

        // Closing the comparison with kept files puts its report back beside the scenario and leaves the project's output alone.
        [Fact]
        public void Reset_ComparisonWithKeptFiles_RestoresTheScenarioReportNotTheProjectOutput()
        {
            var manager = Started(out string inp);
            File.WriteAllText(Path.ChangeExtension(inp, ".out"), "project results");
            string scenario = Inp(Net, "alt.inp");
            File.WriteAllText(Path.ChangeExtension(scenario, ".rpt"), "scenario report");
            manager.LoadScenario(scenario);
            manager.IsInpCompSimulated = manager.IsSimulationRun = true;

            manager.Reset(false, true, false);
            Assert.Equal("project results", File.ReadAllText(Path.ChangeExtension(inp, ".out")));
            Assert.Equal("scenario report", File.ReadAllText(Path.ChangeExtension(scenario, ".rpt")));
        }

        // Without a results file the version is the engine's own (the stand-in reports 52000).
        [Fact]
        public void GetSwmmVersionString_Default_GivesTheEngineVersion() =>
            Assert.StartsWith("5.2", new SwmmManager("5.2", 1.0).GetSwmmVersionString());

        [Fact]
        public void ReadInp_QuotedProfileNameWithSpaces_KeepsTheNameAndItsLinks()
        {
            var model = new Swmm();
            Assert.Equal(0, model.ReadInp(Inp(Net + "\n[PROFILES]\n\"Main Line\" L1 L2\n\"Main Line\" L3\n")));
            Assert.Equal(new[] { "Main Line" }, model.Profiles.Keys);
            Assert.Equal(new[] { "L1", "L2", "L3" }, model.Profiles["Main Line"]);
        }

        [Fact]
        public void AddFromDataRows_BuildTheNetworkThatWriteInpWrites()
        {
            var model = new Swmm();
            var verts = new List<Tuple<double, double>> { Tuple.Create(5.0, 5.0) };
            Assert.Equal(0, model.AddJunction(Row("Id", "J1", "Desc", "", "Tag", "", "Invert", 100.0, "MaxDepth", 3.0, "InitDepth", 0.0, "PondArea", 0.0, "SurDepth", 0.0), 0, 0));
            Assert.Equal(0, model.AddOutfall(Row("Id", "O1", "Desc", "", "Tag", "", "Invert", 98.0, "OutfallType", "FREE", "FixedStage", "", "TimeSerie", "", "TidalCurve", "", "Gate", "NO"), 10, 0));
            Assert.Equal(0, model.AddDivider(Row("Id", "D1", "Tag", "", "Description", "", "InvElev", 99.0, "DivLink", "C1", "Type", "CUTOFF", "MaxDepth", 2.0, "InitDepth", 0.0, "PondArea", 0.0, "SurDepth", 0.0, "CutOff", 1.0, "Init", 0.0, "Wheight", 0.0, "Wcoeff", 0.0), 5, 5));
            Assert.Equal(0, model.AddStorage(Row("Id", "S1", "Description", "", "Tag", "", "InvElev", 97.0, "Type", "TABULAR", "MaxDepth", 4.0, "InitDepth", 0.0, "PondArea", 0.0, "Acoef", 0.0, "Bcoef", 0.0, "Ccoef", 0.0, "CurveId", "K1"), 20, 0));
            // 1: conduit, vertices and section added, no loss record (the loss columns are unnamed).
            Assert.Equal(1, model.AddConduit(Row("Id", "C1", "NodeIN", "J1", "NodeOUT", "O1", "Description", "", "Tag", "", "Length", 100.0, "Roughness", 0.013, "OffsetIN", 0.0, "OffsetOUT", 0.0, "InitFlow", 0.0, "MaxFLow", 0.0, "Shape", "CIRCULAR", "Geom1", "1", "Geom2", "0", "Geom3", "0", "Geom4", "0", "Barrels", "1", "CulvertCode", ""), verts));
            Assert.Equal(0, model.AddPump(Row("Id", "P1", "NodeIN", "S1", "NodeOUT", "O1", "Description", "", "Tag", "", "CurveId", "K2", "InitState", "ON", "StUp", 1.0, "ShOff", 0.5), verts));
            Assert.Equal(0, model.AddWeir(Row("Id", "W1", "NodeIN", "J1", "NodeOUT", "O1", "Type", "TRANSVERSE", "Tag", "", "Description", "", "OffsetIN", 1.0, "DiscCoef", 1.8, "Flap", "NO", "EndCoef", 0.0, "EndContractions", "0", "Surcharge", "YES", "RoadWidth", 0.0, "RoadSurf", "", "CoefCurve", ""), verts));
            Assert.Equal(0, model.AddOrifice(Row("Id", "R1", "NodeIN", "J1", "NodeOUT", "O1", "Type", "SIDE", "Shape", "CIRCULAR", "Tag", "", "Description", "", "OffsetIN", 0.0, "Height", 0.5, "Width", 0.0, "DiscCoef", 0.65, "Flap", "NO", "TimeToClose", 0.0), verts));
            Assert.Equal(0, model.AddOutlet(Row("Id", "U1", "From", "J1", "To", "O1", "OffsetUp", 0.0, "OffsetDown", 0.0, "RatingCurve", "FUNCTIONAL/DEPTH", "Acoef", "1", "Bexponent", "0.5", "Description", "", "Flap", "NO", "Tag", ""), verts));
            Assert.Equal(-1, model.AddJunction(Row("Id", "J9"), 0, 0));
            Assert.Equal(1, model.AddCurve(new List<string> { "K1", "", "STORAGE", "0 1 2", "10 20 30" }));
            Assert.Equal(0, model.AddCurve(new List<string> { "K2", "", "PUMP1", "0 1", "10" }));
            Assert.Equal(1, model.AddTimeSerieRecord(new List<string> { "T1", "", "01/01/2020", "00:00", "1.5" }));
            Assert.Equal(0, model.AddTransect(new List<string> { "X1", "0.03", "0.03", "0.015", "0", "10", "5\t0\t5", "0\t5\t10" }));

            Assert.Equal(new[] { 10.0, 20, 30 }, model.Curves["K1"].Coords.Select(c => c.Y));
            Assert.Equal(new[] { 5.0, 0, 5 }, model.Transects[0].Coords.Select(c => c.Y));
            Assert.Equal("CIRCULAR", model.Xsections.Single(x => x.Id == "C1").Shape);
            string inp = Path.GetTempFileName();
            model.WriteINP(inp, true);
            string text = File.ReadAllText(inp);
            foreach (string row in new[] { "J1\t100\t3", "S1\t97\t4\t0\tTABULAR\tK1", "C1\tJ1\tO1\t100\t0.013", "P1\tS1\tO1\tK2\tON", "W1\tJ1\tO1\tTRANSVERSE", "U1\tJ1\tO1\t0\tFUNCTIONAL/DEPTH", "O1\t10\t0", "R1\t5\t5" })
                Assert.Contains(row, text);
        }

        [Fact]
        public void RowsOfGetDataTableTables_TakeSetDataRowAndReadBack()
        {
            var outlet = Outlet.GetDataTable().NewRow();
            new Outlet { Id = "U1", NodeIN = "J1", NodeOUT = "O1", OffsetOUT = 0.25, RatingCurve = "FUNCTIONAL/DEPTH", Acoef = "1", Bexponent = "0.5", Tag = "T" }.SetDataRow(outlet);
            Outlet back = Outlet.FromDataRow(outlet);
            Assert.Equal(new object[] { "FUNCTIONAL/DEPTH", 0.25, "T" }, new object[] { back.RatingCurve, back.OffsetOUT, back.Tag });
            // result columns: SetDataRow writes them into rows of fresh tables too
            new Pump { Id = "P1" }.SetDataRow(Pump.GetDataTable().NewRow());
            new Weir { Id = "W1" }.SetDataRow(Weir.GetDataTable().NewRow());
            // a gage whose rain type was never set
            var gage = RainGage.GetDataTable().NewRow();
            new RainGage().SetDataRow(gage);
            Assert.Equal("PLUVIO_RAIN_GAGE", RainGage.FromDatatRow(gage).Id);
            var infiltration = new DataTable();
            infiltration.Columns.AddRange(GreenAmpt.GetDataColumns());
            var ga = infiltration.Rows.Add("GREEN_AMPT", 3.5, 0.5, 0.25);
            Assert.Equal(3.5, GreenAmpt.FromDataRow(ga).Suction);
        }

        // The browser's favourites: a node picked in the tree (level 3, under the nodes group), added and removed from its menu.
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
        private static void Call(object o, string name) =>
            o.GetType().GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });

        private static TreeNode Pick(MainForm form, object tag)
        {
            var tree = Field<TreeView>(form, "navigationTree");
            var nodes = tree.Nodes.Add("root").Nodes.Add("nodes");
            form.GetType().GetField("nodesNode", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, nodes);
            var item = nodes.Nodes.Add("group").Nodes.Add("item");
            item.Tag = tag;
            return tree.SelectedNode = item;
        }

        [Fact]
        public void AddFavorite_SameNodeTwice_ListsItOnce()
        {
            var manager = Started(out _);
            using (var form = new MainForm(manager, true))
            {
                Pick(form, manager.Nodes["J1"]);
                Call(form, "AddFavorite");
                Call(form, "AddFavorite");
                Assert.Single(Field<ToolStripDropDownButton>(form, "favoritesButton").DropDownItems);
            }
        }

        [Fact]
        public void RemoveFavorite_SelectedNodeNotAFavourite_KeepsTheOthers()
        {
            var manager = Started(out _);
            using (var form = new MainForm(manager, true))
            {
                Pick(form, manager.Nodes["J1"]);
                Call(form, "AddFavorite");
                Pick(form, manager.Nodes["J2"]);
                Call(form, "RemoveFavorite");
                Assert.Equal("J1", Field<ToolStripDropDownButton>(form, "favoritesButton").DropDownItems.Cast<ToolStripItem>().Single().Text);
            }
        }

        [Fact]
        public void CloseProject_WithAFavourite_SavesItInTheSessionFile()
        {
            var manager = Started(out string inp);
            manager.Favorites.Add("J2" + manager.FavoriteNodeKey);   // read from the session file, since removed from the menu
            using (var form = new MainForm(manager, false))
            {
                Pick(form, manager.Nodes["J1"]);
                Call(form, "AddFavorite");
                // The start view it returns to sizes its buttons' font by a hidden constant (0 here), which GDI+ refuses.
                try { Call(form, "CloseProject"); } catch (System.Reflection.TargetInvocationException) { }
            }
            Assert.Equal(new[] { "[FAVORITES]", "J1" + manager.FavoriteNodeKey, "[MAPSETTINGS]" }, File.ReadAllLines(Path.ChangeExtension(inp, ".swa")).Take(3));
        }

        [Fact]
        public void LinkPropertyGrid_ShowsSectionResultsAndConduitRows()
        {
            var udm = new UdmStrings();
            var link = new SwmmLink
            {
                LINK = new Conduit { Id = "C1", NodeIN = "J1", NodeOUT = "J2", Length = 100, Manning = 0.013, OffsetIN = 0.2 },
                XSECTION = new Xsection { Id = "C1", Shape = "CIRCULAR", Geom1 = "1", Result = new Dict2TOut { Geom1 = "1", Geom2 = "0", Geom3 = "0", Geom4 = "0", Q = "0.8", V = "1.2" } }
            };
            link.SetLinkType(0);
            var items = new CustomPropertyCollection();
            link.GetPropertyCollection(items, udm, (a, b) => 0);
            Assert.Equal("CIRCULAR", items.Single(p => p.Name == Language.LINE_GRID_SEZ_TYPE_LABEL).Value);
            Assert.Equal("0.8", items.Single(p => p.Name == Language.GRID_SEZ_FLOW_LABEL).Value);
            Assert.Equal(0.2, items.Single(p => p.Name == Language.LINE_GRID_IN_OFFSET_LABEL).Value);
            Assert.Equal(0.013, items.Single(p => p.Name == "Manning").Value);
        }

        // Links typed by SetLinkType's codes (2 outlet, 3 pump) get their own rows.
        [Fact]
        public void LinkPropertyGrids_OutletAndPumpRowsShowTheirOwnValues()
        {
            var outlet = new SwmmLink { LINK = new Outlet { Id = "U1", Acoef = "1.5", Bexponent = "0.5" }, CDdata = new CDLinkData { Q = 7 } };
            outlet.SetLinkType(2);
            var items = new CustomPropertyCollection();
            outlet.GetCDPropertyCollection(items, new UdmStrings(), new List<string>(), null, new List<Curve>(), null, null);
            Assert.Equal(new object[] { "1.5", "1.5", "0.5" }, new[] { Language.PARAM_K + "H", Language.LINE_GRID_G4_LABEL, Language.PARAM_exp }.Select(n => items.Single(p => p.Name == n).Value));

            var pump = new SwmmLink { LINK = new Pump { Id = "P1", ShOff = 0.5 } };
            pump.SetLinkType(3);
            items.Clear();
            pump.GetPropertyCollection(items, new UdmStrings(), null);
            Assert.Equal(0.5, items.Single(p => p.Name == "ShOff").Value);
        }

        [Fact]
        public void SubcatchmentPropertyGrids_ListInputRows()
        {
            var manager = Started(out _);
            var items = new CustomPropertyCollection();
            manager.Subcs["S1"].GetPropertyCollection(items, manager.GetUnits());
            Assert.Equal("Name", items[0].Name);
            Assert.Contains(items, p => p.Name == "RouteTo");
            var cd = new CustomPropertyCollection();
            manager.Subcs["S1"].GetCDPropertyCollection(cd, manager.GetUnits(), new List<string> { "G1" }, new List<string> { "J1" });
            Assert.Contains(cd, p => p.Name == "Outlet Node");
            Assert.DoesNotContain(cd, p => p.Name == "CurbLen");
            // Horton's parameter rows are editable, like the other methods'.
            manager.Subcs["S1"].InfilMethod = "-Horton";
            cd.Clear();
            manager.Subcs["S1"].GetCDPropertyCollection(cd, manager.GetUnits(), new List<string> { "G1" }, new List<string> { "J1" });
            Assert.Equal(5, cd.Count(p => p.Category == "yes" && p.Name.StartsWith("-") && !p.ReadOnly));
        }

        [Fact]
        public void CurveChart_IsDrawnAndExportedAsPng()
        {
            var curve = new Curve { Id = "C1", Type = "STORAGE", Coords = new List<Coord> { new Coord(0, 1), new Coord(1, 2), new Coord(2, 4) } };
            ChartManager.ChartSettings = new PlotSettings { BackColor = new[] { 255, 255, 255 }, ProjectColorRGB = new[] { 0, 0, 255 }, ScenarioColorRGB = new[] { 255, 0, 0 }, ProjectThick = 2 };
            var model = new ChartManager().GetCurveChart(new SwmmCurve(curve), new UdmStrings());
            Assert.Contains(model.Series.OfType<LineSeries>(), s => s.Points.Count > 0);
            string png = Path.Combine(Path.GetTempPath(), "q023curve" + Guid.NewGuid().ToString("N") + ".png");
            new PngExporter { Width = 300, Height = 200 }.ExportToFile(model, png);
            using (var bm = new System.Drawing.Bitmap(png))
                Assert.Equal(300, bm.Width);
        }
    }
}
