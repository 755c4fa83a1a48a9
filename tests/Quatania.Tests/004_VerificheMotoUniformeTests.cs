using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Host = CadHost.Host;
using System.Windows.Forms;
using Idraulica;
using VerificheMotoUniforme;
using Xunit;
using ZedGraph;

namespace Quatania.Tests
{
    public class VerificheMotoUniformeTests
    {
        static readonly Assembly Asm = typeof(FormVerificheMotoUniforme).Assembly;
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        // Runs an action that opens a modal window of type F, reads it once shown, then closes it.
        static R WhileModal<F, R>(Action open, Func<F, R> read, Func<F, bool> which = null) where F : Form
        {
            R result = default(R);
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                F f = Application.OpenForms.OfType<F>().FirstOrDefault(x => which == null || which(x));
                if (f == null || !f.Visible) return;
                timer.Stop();
                try { result = read(f); }
                finally { f.Close(); }
            };
            timer.Start();
            open();
            timer.Dispose();
            return result;
        }

        [Fact]
        public void StartStaysBehindTheEnablementCheck()
        {
            Assert.False((bool)Asm.GetType("CDConfigMgd").GetMethod("isApplicazioneAbilitata").Invoke(null, null));
            Program.Start();
            Assert.Empty(Application.OpenForms.OfType<FormVerificheMotoUniforme>());
        }

        [Fact]
        public void RectangleFullFlowFollowsGaucklerStrickler()
        {
            // B = 2 m, H = 1 m, Ks = 70, i = 0.001 (the ratio's factor 2 is a hidden constant, so
            // the area and perimeter are set as the calculator would hold them).
            object c = Activator.CreateInstance(Asm.GetType("RectangularChannel"), true);
            Action<string, double> set = (n, x) => c.GetType().GetProperty(n).SetValue(c, x);
            Func<string, double> get = n => (double)c.GetType().GetProperty(n).GetValue(c);
            set("FullArea", 2.0); set("FullPerimeter", 4.0); set("FullRadius", 0.5); set("Roughness", 70.0); set("BedSlope", 0.001);
            c.GetType().GetMethod("ComputeFullFlow").Invoke(c, null);
            double v = 70 * Math.Pow(0.5, 2.0 / 3) * Math.Sqrt(0.001);
            Assert.Equal(v, get("FullVelocity"), 9);
            Assert.Equal(2 * v, get("FullDischarge"), 9);
        }

        [Fact]
        public void CompoundChannelRatingCurveCarriesTheFlowAtEachLevel()
        {
            // B = 2, H = 3, banks m = 1, berms G = 1.5 with upper banks mg = 2, Ks = 70, i = 0.001;
            // the berm levels H1 and H2 given both ways round. Each point of the curve must carry
            // the flow that the section gives at that level.
            Func<double, double, object> make = (h1, h2) =>
            {
                object c = Activator.CreateInstance(Asm.GetType("HydraulicSection"), true);
                foreach (var kv in new Dictionary<string, double> { { "Flow", 2 }, { "Depth", 3 }, { "SlopeTerm", 1 }, { "ShapeTerm", 1 }, { "BaseLevel", 1.5 }, { "StartLevel", 1.5 }, { "StartSlope", 2 }, { "EndSlope", 2 }, { "StartBound", h1 }, { "EndBound", h2 }, { "Roughness", 70 }, { "BedSlope", 0.001 } })
                    for (Type t = c.GetType(); t != null; t = t.BaseType)
                    {
                        PropertyInfo p = t.GetProperty(kv.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                        if (p != null) { p.SetValue(c, kv.Value); break; }
                    }
                return c;
            };
            foreach (double[] bounds in new[] { new[] { 1.0, 2.0 }, new[] { 2.0, 1.0 } })
            {
                object c = make(bounds[0], bounds[1]);
                c.GetType().GetMethod("BuildProfilePoints").Invoke(c, new object[] { 0.5, null });
                var points = (List<sp_coords>)c.GetType().GetProperty("Results").GetValue(c);
                Assert.Equal(5, points.Count);
                Assert.True(points[0].Y > 0, "flow at 0.5: " + points[0].Y);
                foreach (sp_coords p in points)
                {
                    object at = make(bounds[0], bounds[1]);
                    at.GetType().GetMethod("UpdateSectionState").Invoke(at, new object[] { p.X });
                    Assert.Equal((double)at.GetType().GetProperty("ResultFlow").GetValue(at), p.Y);
                }
            }
        }

        [Fact]
        public void MainFormShowsItsTabsAndTheirInputs()
        {
            using (var f = new FormVerificheMotoUniforme())
            {
                f.Show();
                var tabs = Field<TabControl>(f, "mainTabs");
                Assert.Equal(8, tabs.TabPages.Count);
                // The tabs fill what the menu, tool strip, tree and bottom panel leave, and the
                // first tab's boxes lie inside the window.
                Assert.True(tabs.Height > f.ClientSize.Height / 2, "tabs " + tabs.Bounds);
                TextBox box = Field<TextBox>(f, "RectangularYqesBox");
                System.Drawing.Rectangle r = f.RectangleToClient(box.RectangleToScreen(box.ClientRectangle));
                Assert.True(f.ClientRectangle.Contains(r) && tabs.Bounds.Contains(r), "box " + r);
                f.Close();
            }
        }

        [Fact]
        public void RatingCurveFitsAPowerLaw()
        {
            // Q = 3 h^1.5 at h = 0.25, 0.5, 1, 2: the log-log fit gives a = 3, b = 1.5 exactly.
            var pts = new[] { 0.25, 0.5, 1.0, 2.0 }.Select(h => new sp_coords { X = h, Y = 3 * Math.Pow(h, 1.5) }).ToList();
            using (var f = new FormScalaPortate())
            {
                f.caricaLista(pts);
                f.CreateGraph("S1");
                GraphPane pane = Field<ZedGraphControl>(f, "zedGraphControl1").GraphPane;
                Assert.Equal(SymbolType.Plus, ((LineItem)pane.CurveList[0]).Symbol.Type);
                IPointList fit = pane.CurveList[1].Points;
                Assert.Equal(5, fit.Count);
                Assert.Equal(0.0, fit[0].Y);
                Assert.Equal(3 * Math.Pow(2.0, 1.5), fit[4].Y, 9);
                Assert.Equal(1.5, Field<double>(f, "espB"), 9);
                Assert.Equal(3.0, Field<double>(f, "coeffA"), 9);
            }
        }

        // The rating curve form over two points, drawn and shown, as the dialog tests start it.
        private static FormScalaPortate ShownTwoPointCurve()
        {
            var f = new FormScalaPortate();
            f.caricaLista(new List<sp_coords> { new sp_coords { X = 1, Y = 2 }, new sp_coords { X = 2, Y = 5 } });
            f.CreateGraph("S1");
            f.Show();
            return f;
        }

        [Fact]
        public void RatingCurveAxisLimitsComeFromTheScaleDialog()
        {
            using (var f = ShownTwoPointCurve())
            {
                var item = Field<ToolStripMenuItem>(f, "toolStripMenuItemImpostaScala");
                WhileModal<FormSetAssiScalaPortate, bool>(item.PerformClick, d =>
                {
                    Field<TextBox>(d, "my_x_minori").Text = "0.5";
                    Field<TextBox>(d, "my_x_maggiori").Text = "4";
                    Field<TextBox>(d, "my_y_minori").Text = "1";
                    Field<TextBox>(d, "my_y_maggiori").Text = "12";
                    Field<Button>(d, "button2").PerformClick();
                    return true;
                });
                Scale x = Field<ZedGraphControl>(f, "zedGraphControl1").GraphPane.XAxis.Scale, y = Field<ZedGraphControl>(f, "zedGraphControl1").GraphPane.YAxis.Scale;
                Assert.Equal(new[] { 0.5, 4, 1, 12 }, new[] { x.Min, x.Max, y.Min, y.Max });
            }
        }

        [Fact]
        public void RatingCurveDialogsChangeOnlyWhatIsChosen()
        {
            using (var f = ShownTwoPointCurve())
            {
                GraphPane pane = Field<ZedGraphControl>(f, "zedGraphControl1").GraphPane;
                Func<Form, bool> dialog = d => d.Modal;
                // Cancelled colour and font dialogs leave the red points line and the green titles.
                pane.Title.FontSpec.FontColor = pane.XAxis.Title.FontSpec.FontColor = System.Drawing.Color.Green;
                WhileModal<Form, bool>(Field<ToolStripButton>(f, "toolStripButtonSaveGraph").PerformClick, d => true, dialog);
                WhileModal<Form, bool>(Field<ToolStripMenuItem>(f, "toolStripMenuItemVisGriglieOrrizontali").PerformClick, d => true, dialog);
                WhileModal<Form, bool>(Field<ToolStripMenuItem>(f, "toolStripMenuItemAssiScalatura1a1").PerformClick, d => true, dialog);
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), ((LineItem)pane.CurveList[0]).Line.Color.ToArgb());
                Assert.Equal(System.Drawing.Color.Green.ToArgb(), pane.Title.FontSpec.FontColor.ToArgb());
                Assert.Equal(System.Drawing.Color.Green.ToArgb(), pane.XAxis.Title.FontSpec.FontColor.ToArgb());
                // The bold titles set to Regular and confirmed are no longer bold.
                Func<Control, IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
                Func<Form, bool> regular = d =>
                {
                    all(d).OfType<ListBox>().First(l => l.Items.Contains("Bold")).SelectedItem = "Regular";
                    all(d).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    return true;
                };
                Assert.True(pane.Title.FontSpec.IsBold && pane.XAxis.Title.FontSpec.IsBold && pane.YAxis.Title.FontSpec.IsBold);
                WhileModal(Field<ToolStripMenuItem>(f, "toolStripMenuItemVisGriglieOrrizontali").PerformClick, regular, dialog);
                WhileModal(Field<ToolStripMenuItem>(f, "toolStripMenuItemAssiScalatura1a1").PerformClick, regular, dialog);
                Assert.False(pane.Title.FontSpec.IsBold || pane.XAxis.Title.FontSpec.IsBold || pane.YAxis.Title.FontSpec.IsBold);
                // A bold italic title confirmed unchanged stays bold italic.
                pane.Title.FontSpec.IsBold = pane.Title.FontSpec.IsItalic = true;
                WhileModal(Field<ToolStripMenuItem>(f, "toolStripMenuItemVisGriglieOrrizontali").PerformClick, d => { all(d).OfType<Button>().First(b => b.Text == "OK").PerformClick(); return true; }, dialog);
                Assert.True(pane.Title.FontSpec.IsBold && pane.Title.FontSpec.IsItalic);
            }
        }

        [Fact]
        public void SectionDrawingOfRectangleAndCompoundChannel()
        {
            using (var f = new FormVerificheMotoUniforme())
            {
                f.Show();
                var tabs = Field<TabControl>(f, "mainTabs");
                // The tool button's handler (its enabled state per tab comes from hidden flags).
                Action draw = () => f.GetType().GetMethod("SelectTabPage", Any).Invoke(f, new object[] { null, EventArgs.Empty });
                Scale shown = null;
                Func<PointPairList[]> drawn = () => WhileModal<FormDisegnoSezione, PointPairList[]>(draw, d =>
                {
                    shown = Field<ZedGraphControl>(d, "zedgraphlivello").GraphPane.XAxis.Scale;
                    return new[] { d.DrawsezList, d.DrawsezList2 };
                });
                Func<PointPairList, string> text = l => string.Join(" ", l.Select(p => p.X + "," + p.Y));

                // Rectangle B = 2, H = 1, water at 0.4: outline and the closed water area.
                tabs.SelectedIndex = 0;
                Field<TextBox>(f, "RectangularBBox").Text = "2";
                Field<TextBox>(f, "RectangularHBox").Text = "1";
                Field<TextBox>(f, "RectangularYqesBox").Text = "0.4";
                PointPairList[] r = drawn();
                Assert.Equal("-1,1 -1,0 1,0 1,1", text(r[0]));
                Assert.Equal("-1,0.4 -1,0 1,0 1,0.4 -1,0.4", text(r[1]));
                Assert.True(shown.Min <= -1 && shown.Max >= 1);

                // Compound channel: B = 2, H = 3, banks m = 1 up to H1 = H2 = 1, berms G = 1.5,
                // upper banks mg = 2; no water level, so only the outline.
                tabs.SelectedIndex = 7;
                foreach (var kv in new Dictionary<string, string> { { "GolaBBox", "2" }, { "GolaHBox", "3" }, { "GolaM1Box", "1" }, { "GolaM2Box", "1" }, { "GolaG1Box", "1.5" }, { "GolaG2Box", "1.5" }, { "GolaH1Box", "1" }, { "GolaH2Box", "1" }, { "GolaMg1Box", "2" }, { "GolaMg2Box", "2" } })
                    Field<TextBox>(f, kv.Key).Text = kv.Value;
                r = drawn();
                Assert.Equal("-7.5,3 -3.5,1 -2,1 -1,0 1,0 2,1 3.5,1 7.5,3", text(r[0]));
                Assert.Empty(r[1]);

                // An empty box draws nothing.
                Field<TextBox>(f, "GolaG2Box").Text = "";
                Assert.Null(drawn());
                f.Close();
            }
        }
        [Fact]
        public void SectionDrawnIntoTheCadDrawing()
        {
            // A caller sets DisegnoCAD; the tool button would reset it from a hidden flag, so the
            // tab's drawing handler is called as the button dispatches to it.
            Host.Open(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".xml"));
            using (var f = new FormVerificheMotoUniforme())
            {
                f.Show();
                Action<string, string> draw = (handler, boxes) =>
                {
                    foreach (string kv in boxes.Split(' '))
                        Field<TextBox>(f, kv.Split('=')[0]).Text = kv.Split('=')[1];
                    f.DisegnoCAD = true;
                    f.GetType().GetMethod(handler, Any).Invoke(f, new object[] { null, EventArgs.Empty });
                    Assert.False(f.DisegnoCAD);
                };
                draw("BuildGraphPoints", "RectangularBBox=2 RectangularHBox=1 RectangularYqesBox=0.4");
                draw("ComputeSectionPoints", "GolaBBox=2 GolaHBox=3 GolaM1Box=1 GolaM2Box=1 GolaG1Box=1.5 GolaG2Box=1.5 GolaH1Box=1 GolaH2Box=1 GolaMg1Box=2 GolaMg2Box=2 GolaYqesBox=2");
                Assert.Equal(new[]
                {
                    "-1,1 -1,0 1,0 1,1", "-1,0.4 -1,0 1,0 1,0.4 -1,0.4",
                    "-7.5,3 -3.5,1 -2,1 -1,0 1,0 2,1 3.5,1 7.5,3", "-7.5,2 7.5,2",
                }, Host.Drawing.Entities.Where(e => e.Type == "LWPOLYLINE").Select(e => string.Join(" ", e.Points.Select(p => p.x + "," + p.y))));
                f.Close();
            }
        }

        [Fact]
        public void ReportCarriesTheRectangleData()
        {
            using (var f = new FormVerificheMotoUniforme())
            {
                f.Show();
                Field<TextBox>(f, "RectangularNameBox").Text = "C1";
                Field<TextBox>(f, "RectangularBBox").Text = "2";
                Field<TextBox>(f, "RectangularVyesBox").Text = "1.4";
                var data = WhileModal<FormReporting, datiRett>(Field<ToolStripMenuItem>(f, "toolItem3").PerformClick, r => r.StraightData);
                Assert.Equal(new[] { "C1", "2", "1.4" }, new[] { data.Nome, data.Breadth, data.Vyes });
                f.Close();
            }
        }
    }
}
