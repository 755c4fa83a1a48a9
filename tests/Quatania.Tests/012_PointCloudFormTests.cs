using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using CadHost;
using PointCloudForm;
using PointCloudLoader;
using PointCloudModel;
using Quatania.CDFoundationMix;
using Quatania.GenericDatoMgd;
using Xunit;

namespace Quatania.Tests
{
    public class PointCloudFormTests : IDisposable
    {
        static readonly string Data = Find("tests/data/012");
        // One folder, emptied for each test and kept: Mono's file dialog reopens the last folder used.
        readonly string dir = Path.Combine(Path.GetTempPath(), "pcl012");
        readonly CLoader loader = new CLoader();
        readonly string cwd = Environment.CurrentDirectory;

        static string Find(string rel)
        {
            for (string d = AppDomain.CurrentDomain.BaseDirectory; ; d = Path.GetDirectoryName(d))
                if (Directory.Exists(Path.Combine(d, rel))) return Path.Combine(d, rel);
        }

        public PointCloudFormTests()
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            // The dialogs open in the last folder used (a user setting), which must exist.
            object settings = typeof(CLoaderForm).Assembly.GetType("PointCloudForm.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.GetType().GetProperty("last_folder").SetValue(settings, dir);
            foreach (string f in Directory.GetFiles(Data)) File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            Host.Open(Path.Combine(dir, "d.xml"));
            // Started elsewhere, as the CAD stand-in in the repository root: pcloud.ini is found beside the assembly.
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            foreach (CManagedModel m in loader.GetModelsInMemoryMgd() ?? new ArrayList()) loader.DestroyModelByNameMgd(m.Name);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            Environment.CurrentDirectory = cwd;
        }

        // A path as the dialogs give it on Windows (folder and name split at a backslash).
        string W(string name) => dir + "\\" + name;

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        static void Click(object form, string button) => F<Button>(form, button).PerformClick();

        // Runs act answering its modal windows in order, as a user would: a message box (its text is
        // returned) or a dialog gets the button named by the next reply; a file dialog gets the path
        // of the next reply ("path#n" also picks filter n) and its OK; "OK#n" makes row n of a dialog's grid current.
        static List<string> Answer(Action act, params string[] replies)
        {
            var texts = new List<string>();
            var next = new Queue<string>(replies);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                if (f == null || next.Count == 0) return;
                string[] r = next.Peek().Split('#');
                Button b = All(f).OfType<Button>().FirstOrDefault(x => x.Text == r[0] && x.Visible);
                if (r[0].Contains("/"))
                {
                    var combos = All(f).OfType<ComboBox>().ToList();
                    if (r.Length > 1) combos.First(c => c.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = int.Parse(r[1]) - 1;
                    combos.First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = r[0];
                    b = f.AcceptButton as Button;
                }
                if (b == null) return;
                if (r.Length > 1 && All(f).OfType<DataGridView>().FirstOrDefault() is DataGridView g) g.CurrentCell = g[0, int.Parse(r[1]) - 1];
                if (f.GetType().Name == "MessageBoxForm") texts.Add(F<string>(f, "msgbox_text"));
                next.Dequeue();
                f.BeginInvoke((Action)b.PerformClick);
            };
            timer.Start();
            try { act(); } finally { timer.Stop(); }
            Assert.Empty(next);
            return texts;
        }

        static void Pump(Func<bool> until)
        {
            for (int i = 0; i < 300 && !until(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        CLoaderForm Loader()
        {
            var f = new CLoaderForm();
            f.Show();
            Application.DoEvents();
            return f;
        }

        static string[] Rows(CLoaderForm f) =>
            F<ListView>(f, "listView_Models").Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(6).Select(s => s.Text))).ToArray();

        static void Select(CLoaderForm f, params string[] names)
        {
            foreach (ListViewItem i in F<ListView>(f, "listView_Models").Items) i.Selected = names.Contains(i.Text);
        }

        // Imports the .xyz files through the import button and its import dialog.
        void Import(CLoaderForm f, params string[] files)
        {
            foreach (string x in files)
                Assert.Equal(new[] { "Importazione terminata!" }, Answer(() => Click(f, "button_LoadAsciiFile"), W(x), "OK"));
        }

        [Fact]
        public void LoadXyzThenUnload()
        {
            var f = Loader();
            Import(f, "a.xyz");
            Assert.Equal(new[] { "a|25|No|Sì|100.000|106.000" }, Rows(f));
            Assert.True(File.Exists(Path.Combine(dir, "a.bpc")));
            Select(f, "a");
            Answer(() => Click(f, "button_DeleteModel"), "OK");
            Assert.Empty(Rows(f));
        }

        [Fact]
        public void CdPclStaysBehindTheLicenceGate()
        {
            // The command as support/commands.set runs it; an open dialog would be closed and noted.
            string[] c = File.ReadAllLines(Path.Combine(Find("support"), "commands.set")).Select(l => l.Split('|')).First(l => l[0] == "CD_PCL");
            Assert.Equal(c[1], typeof(CLoaderForm).Assembly.GetName().Name);
            bool shown = false;
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) => { foreach (Form x in Application.OpenForms.OfType<CLoaderForm>().ToList()) { shown = true; x.Close(); } };
            t.Start();
            typeof(CLoaderForm).Assembly.GetType(c[2]).GetMethod(c[3]).Invoke(null, null);
            t.Stop();
            Assert.False(shown);
        }

        [Fact]
        public void SaveAndSaveAsBpc()
        {
            var f = Loader();
            F<CheckBox>(f, "checkBox_saveBPC").Checked = false;
            Import(f, "a.xyz");
            Assert.Equal("a|25|No|No|100.000|106.000", Rows(f)[0]);
            Select(f, "a");
            Answer(() => Click(f, "button_WriteBinaryFile"), "OK");
            Assert.Equal("a|25|No|Sì|100.000|106.000", Rows(f)[0]);
            Select(f, "a");
            Answer(() => Click(f, "button_WriteBinaryFileAs"), W("c.bpc"));
            Answer(() => Click(f, "button_LoadBinaryFile"), W("c.bpc"));
            Assert.Equal(new[] { "a|25|No|Sì|100.000|106.000", "c|25|No|Sì|100.000|106.000" }, Rows(f));
            Assert.True(File.Exists(Path.Combine(dir, "a.bpc")));
        }

        [Fact]
        public void ExportXyzAndPly()
        {
            var f = Loader();
            Import(f, "a.xyz");
            Select(f, "a");
            Assert.Equal(new[] { "Esportazione terminata!" }, Answer(() => Click(f, "button_SaveAsciiFile"), W("e.xyz#1"), "OK"));
            Assert.Equal("40.0000 40.0000 106.0000", File.ReadLines(Path.Combine(dir, "e.xyz")).Last());
            // A second export needs a new dialog: the wait window (029) can't be shown again once closed.
            f = Loader();
            Select(f, "a");
            Assert.Equal(new[] { "Esportazione terminata!" }, Answer(() => Click(f, "button_SaveAsciiFile"), W("e.ply#2"), "OK", "OK"));
            string[] ply = File.ReadAllLines(Path.Combine(dir, "e.ply"));
            Assert.Equal(new[] { "ply", "format ascii 1.0", "element vertex 25" }, ply.Take(3));
            Assert.Equal(new[] { "end_header", "0.0000 0.0000 100.0000" }, ply.Skip(6).Take(2));
            Assert.Equal(32, ply.Length);
        }

        [Fact]
        public void MergeTwoCloudsWithoutOverlaps()
        {
            var f = Loader();
            Import(f, "a.xyz", "b.xyz");
            Select(f, "a");
            Assert.Equal(new[] { "E' necessario selezionare almeno 2 modelli" }, Answer(() => Click(f, "button_CloudMerge"), "OK"));
            Select(f, "a", "b");
            // Paths as Mono's dialogs give them, with '/'.
            Assert.Equal(new[] { "Si desidera mantenere eventuali sovrapposizioni ?", "Unione terminata" },
                Answer(() => Click(f, "button_CloudMerge"), Path.Combine(dir, "m.bpc"), "No", "OK"));
            Answer(() => Click(f, "button_LoadBinaryFile"), Path.Combine(dir, "m.bpc"));
            Assert.Equal("m|40|No|Sì|100.000|109.000", Rows(f)[2]);
        }

        [Fact]
        public void DrawPutsThePointsIntoTheDrawing()
        {
            var f = Loader();
            Import(f, "a.xyz");
            Select(f, "a");
            Click(f, "button_Draw");
            Assert.True(f.IsDisposed);
            Assert.Equal(25, Host.Drawing.Entities.Count(e => e.Type == "POINT" && e.Layer == "a"));
            Assert.Equal("a|25|Si|Si|100.000|106.000", Rows(Loader())[0]);
        }

        [Fact]
        public void ImportCancelledDropsTheModelAndItsBpc()
        {
            string fifo = Path.Combine(dir, "c.xyz");
            System.Diagnostics.Process.Start("mkfifo", fifo).WaitForExit();
            var t = new CLoaderThreadForm(dir, "c.xyz", true, FormatType.xyz);
            t.Show();
            Click(t, "button_StopThread");
            // The worker waits on the pipe until another process writes the cloud into it.
            System.Diagnostics.Process.Start("sh", "-c \"cat " + dir + "/a.xyz > " + fifo + "\"").WaitForExit();
            Pump(() => t.IsDisposed);
            Assert.True(t.IsDisposed);
            Assert.Null(loader.GetModelsInMemoryMgd());
            Assert.False(File.Exists(Path.Combine(dir, "c.bpc")));
        }

        [Fact]
        public void ScanFormatsAreRefused()
        {
            File.WriteAllText(Path.Combine(dir, "s.las"), "LASF");
            var f = Loader();
            Assert.Equal(new[] { "Importazione terminata con errore!" }, Answer(() => Click(f, "button_LoadAsciiFile"), W("s.las#5"), "OK"));
            Assert.Empty(Rows(f));
        }

        void Load(string file, bool bpc = false) => new PointCloudLoaderThread.CLoaderThread().InsertModelFromASCIIMgd(dir, file, bpc);

        // A closed polyline in the drawing (the square from lo to hi): its handle.
        static string Square(double lo, double hi)
        {
            var e = new Entity { Type = "LWPOLYLINE" };
            foreach (var (x, y) in new[] { (lo, lo), (hi, lo), (hi, hi), (lo, hi) }) e.Points.Add(new Point3DMgd(x, y, 0));
            return Host.Drawing.Add(e).Handle;
        }

        static List<Entity> Drawn(string type) => Host.Drawing.Entities.Where(e => e.Type == type && !e.Erased).ToList();

        // The plan area covered by the 3DFACEs.
        static double Area(IEnumerable<Entity> faces) =>
            faces.Sum(e => Math.Abs((e.Points[1].x - e.Points[0].x) * (e.Points[2].y - e.Points[0].y) - (e.Points[2].x - e.Points[0].x) * (e.Points[1].y - e.Points[0].y)) / 2);

        [Fact]
        public void TriangulateSelectionIntoFaces()
        {
            Load("a.xyz");
            var t = new CTriangulatorThreadForm("a", new ArrayList { Square(5, 35) });
            Assert.Equal(new[] { "Triangolazione terminata!" }, Answer(() => t.ShowDialog(), "OK"));
            Assert.Equal(8, Drawn("3DFACE").Count);
            Assert.Equal(400, Area(Drawn("3DFACE")), 6);
        }

        [Fact]
        public void ContoursAndElevationColours()
        {
            Load("a.xyz");
            new PointCloudTriangulatorThread.CTriangulatorThread().TriangulateSelectionMgd("a", new ArrayList());
            Assert.Equal(1600, Area(Drawn("3DFACE")), 6);
            var colors = new List<CDColorRangeMgd> { new CDColorRangeMgd { Color = Color.Red, Min = 100, Max = 103 }, new CDColorRangeMgd { Color = Color.Blue, Min = 103, Max = 106 } };
            var f = new CIsoThreadForm("a", "", "CURVE", 100.5, 105.5, 1, 1, 0, 0, 0, 0, 1, colors, new Point3DMgd(50, 0, 0));
            Assert.Equal(new[] { "Analisi altimetrica terminata!" }, Answer(() => f.ShowDialog(), "OK"));
            // The plane z = 100 + x/10 + y/20: one straight contour a level.
            List<Entity> curves = Drawn("POLYLINE");
            Assert.Equal(new[] { 100.5, 101.5, 102.5, 103.5, 104.5, 105.5 }, curves.Select(c => c.Points[0].z).OrderBy(z => z));
            Assert.All(curves, c => Assert.All(c.Points, p => Assert.Equal(c.Points[0].z, 100 + p.x / 10 + p.y / 20, 6)));
            Assert.Equal(14, Drawn("POINT").Count(p => (int)p.Props[420] == 0xFF0000));
            Assert.Equal(11, Drawn("POINT").Count(p => (int)p.Props[420] == 0x0000FF));
            Assert.Equal(new[] { "100.00 - 103.00", "103.00 - 106.00" }, Drawn("TEXT").Select(x => (string)x.Props[1]));
            Assert.Null(CRunningFormReference.isocurveThreadForm);
        }

        // When the analysis ends (with or without a result) the bar stays full: the progress
        // thread steps it no more.
        [Fact]
        public void ContoursLeaveTheBarFull()
        {
            Load("a.xyz");
            new PointCloudTriangulatorThread.CTriangulatorThread().TriangulateSelectionMgd("a", new ArrayList());
            foreach (var (model, text) in new[] { ("a", "Analisi altimetrica terminata!"), ("b", "Analisi altimetrica non eseguita!") })
            {
                var f = new CIsoThreadForm(model, "", "CURVE", 100.5, 105.5, 1, 1, 0, 0, 0, 0, 0, new List<CDColorRangeMgd>(), null);
                Assert.Equal(new[] { text }, Answer(() => f.ShowDialog(), "OK"));
                Assert.Equal(1000, F<ProgressBar>(f, "progressBar_curve").Value);
            }
        }

        [Fact]
        public void LayerFormPicksALayer()
        {
            Host.Drawing.Layer("CURVE").Props[62] = 3;
            var f = new PointCloud_LayerForm();
            f.Show();
            var g = F<DataGridView>(f, "dataGridView_layer");
            Assert.Equal(new[] { "0|On|7|", "CURVE|On|3|" }, g.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
            g.CurrentCell = g[0, 1];
            Click(f, "button_ok");
            Assert.Equal("CURVE", f.Selected_layer);
        }

        // Runs a conversion of the CAD <-> cloud dialog as the user sets it and presses OK.
        List<string> Convert(string op, string inFile, string outFile, string grid, params string[] replies)
        {
            var f = new DTMPCL_ConvertionForm();
            f.Show();
            F<RadioButton>(f, op).Checked = true;
            F<TextBox>(f, "textBoxPathImport").Text = inFile == null ? "" : Path.Combine(dir, inFile);
            F<TextBox>(f, "textBoxPathExport").Text = outFile == null ? "" : Path.Combine(dir, outFile);
            F<CheckBox>(f, "ck_grid").Checked = grid != null;
            F<TextBox>(f, "tb_grid").Text = grid ?? "";
            return Answer(() => Click(f, "buttonOK"), replies);
        }

        [Fact]
        public void CloudToDrawingPointsWithGridFilterAndCrop()
        {
            Load("a.xyz", true);
            Host.Answer(Square(-5, 25));
            Assert.Equal(new[] { "Importazione terminata!" }, Convert("PCL2POINT_Import", "a.bpc", null, "20", "OK"));
            Assert.Equal(new[] { "0,0", "20,0", "0,20", "20,20" }, Drawn("POINT").Select(p => p.Points[0].x + "," + p.Points[0].y));
            // A cloud without triangles gives no DTM, and the user is told.
            Assert.Equal(new[] { "Il file bpc non contiene triangoli!" }, Convert("PCL2DTM_Import", "a.bpc", null, null, "OK"));
        }

        [Fact]
        public void DtmToCloudAndBackCropped()
        {
            Load("a.xyz");
            new PointCloudTriangulatorThread.CTriangulatorThread().TriangulateSelectionMgd("a", new ArrayList());
            Host.Answer(string.Join(" ", Drawn("3DFACE").Select(e => e.Handle)));
            Assert.Equal(new[] { "Esportazione terminata!" }, Convert("DTM2PCL_Export", null, "t.bpc", null, "OK"));
            Drawn("3DFACE").ForEach(e => e.Erased = true);
            Host.Answer(Square(5, 35));
            Assert.Equal(new[] { "Importazione terminata!" }, Convert("PCL2DTM_Import", "t.bpc", null, null, "OK"));
            Assert.Equal(400, Area(Drawn("3DFACE")), 6);
            Host.Answer(Square(5, 35));
            Assert.Equal(2, Convert("PCL2PCL", "t.bpc", "k.bpc", null, "Yes", "OK").Count);
            Assert.Equal(9, loader.GetModelsInMemoryMgd().Cast<CManagedModel>().Single(m => m.Name == "k").PointsNum);
        }

        // A command typed at the CAD stand-in: what it printed (nothing when it ran). The licence gate opens no window.
        static string Command(string name)
        {
            string printed = Comando.Digita(name);
            Assert.Empty(Application.OpenForms.Cast<Form>());
            return printed;
        }

        // The tilted plane z = 100.02 + x/10 + y/20 over the 30 x 20 m rectangle, a point every 2 m in x and 1 m in y (336 points).
        void Tilted(bool bpc = false)
        {
            File.WriteAllLines(Path.Combine(dir, "p.xyz"), from x in Enumerable.Range(0, 16) from y in Enumerable.Range(0, 21)
                select 2 * x + " " + y + " " + (100.02 + 0.2 * x + 0.05 * y).ToString(System.Globalization.CultureInfo.InvariantCulture));
            Load("p.xyz", bpc);
        }

        // The triangulator as its start opens it behind the gate.
        static CTriangulatorForm Triangulator()
        {
            var f = new CTriangulatorForm();
            f.Show();
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void TriangulatorTriangulatesTheCloud()
        {
            Assert.Equal("", Command("ctriangulatorform"));
            Tilted();
            var f = Triangulator();
            Assert.Equal(new[] { "Triangolazione terminata!" }, Answer(() => Click(f, "button_Triangulate"), "OK"));
            Assert.Equal(600, Area(Drawn("3DFACE")), 6);
            // Again on the same selection: its faces replace the first ones.
            Answer(() => Click(f, "button_Triangulate"), "OK");
            Assert.Equal(600, Drawn("3DFACE").Count);
        }

        [Fact]
        public void TriangulatorContoursEveryHalfMetre()
        {
            Tilted();
            new PointCloudTriangulatorThread.CTriangulatorThread().TriangulateSelectionMgd("p", new ArrayList());
            Host.Drawing.Layer("ISO");
            var f = Triangulator();
            Answer(() => Click(f, "button_Layer"), "OK#2");
            // From 100.5 m to the cloud's top, 104.02 m.
            F<NumericUpDown>(f, "nud_MinElev").Value = 100.5m;
            F<NumericUpDown>(f, "nud_Equidist").Value = 0.5m;
            Assert.Equal(new[] { "Analisi altimetrica terminata!" }, Answer(() => Click(f, "button_Curves"), "OK"));
            List<Entity> curves = Drawn("POLYLINE");
            Assert.Equal(new[] { 100.5, 101, 101.5, 102, 102.5, 103, 103.5, 104 }, curves.Select(c => c.Points[0].z).OrderBy(z => z));
            Assert.All(curves, c => Assert.Equal("ISO", c.Layer));
            Assert.All(curves, c => Assert.All(c.Points, p => Assert.Equal(c.Points[0].z, 100.02 + p.x / 10 + p.y / 20, 6)));
            // By hand: 101.5 m meets the edge y = 0 where 100.02 + x/10 = 101.5, at x = 14.8.
            Assert.Contains(curves.Single(c => c.Points[0].z == 101.5).Points, p => Math.Abs(p.x - 14.8) < 1e-9 && p.y == 0);
        }

        [Fact]
        public void CdDtmpclCropsAndGridFiltersACloud()
        {
            Assert.Equal("", Command("cd_dtmpcl"));
            Tilted(true);
            Host.Answer(Square(3, 17));
            Assert.Equal(2, Convert("PCL2PCL", "p.bpc", "k.bpc", "4", "Yes", "OK").Count);
            // By hand: the 4 m grid keeps the first point of each cell, its corner at x, y = 0, 4, 8, ...;
            // inside 3..17 lie x and y of 4, 8, 12, 16: 16 points (91 without the grid).
            Assert.Equal(16, loader.GetModelsInMemoryMgd().Cast<CManagedModel>().Single(m => m.Name == "k").PointsNum);
        }
    }
}
