using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OxyPlot.WindowsForms;
using SwmmEngine;
using Xunit;

namespace Quatania.Tests
{
    public class SwmmEngineTests
    {
        private static string Inp(string body)
        {
            string dir = Path.Combine(Path.GetTempPath(), "q023" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string inp = Path.Combine(dir, "net.inp");
            File.WriteAllText(inp, body);
            return inp;
        }

        private const string Net = "[TITLE]\nRete prova\n\n[CURVES]\nC1 STORAGE 0 10\nC1 1 20\n\n[TIMESERIES]\nT1 01/01/2020 00:00 1.5\nT1 01/01/2020 01:00 2.5\n\n[COORDINATES]\nN1 10 20\nN2 30 40\n\n[VERTICES]\nL1 15 25\n";

        [Fact]
        public void ReadInp_ReadsCurvesSeriesAndCoordinates_AndWriteInpWritesThemBack()
        {
            var model = new Swmm();
            string inp = Inp(Net);
            Assert.Equal(0, model.ReadInp(inp));
            Assert.Equal("Rete prova", model.Title);
            Assert.Equal(new[] { 10.0, 20.0 }, model.Curves["C1"].Coords.Select(c => c.Y));
            Assert.Equal(2.5, model.TimeSeries["T1"].Values[1].Value);
            Assert.Equal(30, model.NodeCoordinates[1].Xcoord);

            string output = Path.Combine(Path.GetDirectoryName(inp), "out.inp");
            model.WriteINP(output, true);
            var again = new Swmm();
            again.ReadInp(output);
            Assert.Equal(2, again.TimeSeries["T1"].Values.Count);
            Assert.Equal(new[] { "N1", "N2" }, again.NodeCoordinates.Select(n => n.Id));
            Assert.Equal(15, again.LinkVerts["L1"].Coordinates[0].X);
        }

        [Fact]
        public void StartFromCD_CreatesItsStateAndTheGraphControl()
        {
            string inp = Inp(Net);
            var manager = new SwmmManager("5.2", 1.0);
            manager.StartFromCD(inp);
            Assert.NotNull(manager.SwmmControl);
            Assert.NotNull(manager.Nodes);
        }

        [Fact]
        public void CurveChart_IsDrawnAndExportedAsPng()
        {
            var curve = new Curve { Id = "C1", Type = "STORAGE", Coords = new List<Coord> { new Coord(0, 1), new Coord(1, 2), new Coord(2, 4) } };
            ChartManager.ChartSettings = new PlotSettings { BackColor = new[] { 255, 255, 255 }, ProjectColorRGB = new[] { 0, 0, 255 }, ScenarioColorRGB = new[] { 255, 0, 0 }, ProjectThick = 2 };
            var model = new ChartManager().GetCurveChart(new SwmmCurve(curve), new UdmStrings());
            Assert.Contains(model.Series.OfType<OxyPlot.Series.LineSeries>(), s => s.Points.Count > 0);
            string png = Path.Combine(Path.GetTempPath(), "q023curve" + Guid.NewGuid().ToString("N") + ".png");
            new PngExporter { Width = 300, Height = 200 }.ExportToFile(model, png);
            using (var bm = new System.Drawing.Bitmap(png))
                Assert.Equal(300, bm.Width);
        }
    }
}
