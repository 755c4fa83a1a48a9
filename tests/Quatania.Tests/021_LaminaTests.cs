using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lamina;
using Quatania.CDTranslatorMgd;
using Xunit;
using ZedGraph;

namespace Quatania.Tests
{
    /// <summary>
    /// 021 behind its protection checks: MainForm is created as Program.Start would after them
    /// (advanced mode, so the form's own RunAnalysis check is not run on Load).
    /// </summary>
    public class LaminaTests
    {
        static object F(object o, string n) { return o.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o); }
        static object Call(object o, string n, params object[] a) { return o.GetType().GetMethod(n, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, a); }
        static IDizionarioMgd Diz() { return IDizionarioFactoryMgd.getFactory().getDizionario("lamina.dll"); }

        static MainForm Open(int tab)
        {
            MainForm form = new MainForm(Diz(), true);
            form.Show();
            ((TabControl)F(form, "mainTabs")).SelectedIndex = tab;
            // a = 40 mm/h^n, n = 0.5, φ = 0.8, S = 2 km², Qu = 1 m³/s (whole: the form parses it with a hidden NumberStyles), K = 600 s, tc = 900 s
            string[] boxes = { "RainABox", "RainNBox", "FiBox", "SurfaceBox", "QuMaxBox", "KBox", "TcBox" };
            string[] values = { "40", "0.5", "0.8", "2", "1", "600", "900" };
            for (int i = 0; i < boxes.Length; i++)
                ((Control)F(form, boxes[i])).Text = values[i];
            return form;
        }

        [Fact]
        public void Start_ProtectionCheckRefuses_NoWindowOpens()
        {
            int open = Application.OpenForms.Count;
            Program.Start();
            Assert.Equal(open, Application.OpenForms.Count);
        }

        [Fact]
        public void DefaultWindow_ShowsEveryInputAndReservoirResultBoxWhole()
        {
            MainForm form = Open(0);
            foreach (int tab in new[] { 0, 1 })
            {
                ((TabControl)F(form, "mainTabs")).SelectedIndex = tab;
                foreach (string group in new[] { "SharedInputsGroup", tab == 0 ? "outletGroup" : "InvasoTab" })
                    foreach (Control box in ((Control)F(form, group)).Controls)
                        if (box is TextBox || box is ComboBox)
                        {
                            // what the splitter panels, tabs, groups and the window leave of the box
                            System.Drawing.Rectangle r = box.RectangleToScreen(box.ClientRectangle);
                            for (Control c = box.Parent; c != null; c = c.Parent)
                                r.Intersect(c.RectangleToScreen(c.ClientRectangle));
                            Assert.True(r.Size == box.ClientSize, group + " " + box.GetType().Name + " " + r + " of " + box.ClientSize);
                        }
            }
            form.Close();
        }

        // The same reservoir integrated step by step (1 s): dQ/dt = (Q∞ - Q)/K while it rains for theta s,
        // then -Q/K; a = 40, n = 0.5, φ = 0.6, S = 10 km², K = 3600 s, Qu = 1 m³/s. Gives the peak and the volume above Qu.
        static double[] Reservoir(double theta)
        {
            double qinf = 0.6 * 10 * 40 * Math.Pow(theta / 3600, -0.5) / 3.6, q = 0, peak = 0, w = 0;
            for (double t = 0; t < theta || q >= 1; t++)
            {
                q += ((t < theta ? qinf : 0) - q) / 3600;
                peak = Math.Max(peak, q);
                w += Math.Max(q - 1, 0);
            }
            return new[] { peak, w };
        }

        [Fact]
        public void InvasoMethod_FromTheKBox_ComputesTheReservoirAndDrawsBothHydrographs()
        {
            MainForm form = Open(1);
            ((Control)F(form, "FiBox")).Text = "0.6";
            ((Control)F(form, "SurfaceBox")).Text = "10";
            ((Control)F(form, "KBox")).Text = "3600";
            Call(form, "ValidateKBox", form, new System.ComponentModel.CancelEventArgs());
            InvasoCalc calc = (InvasoCalc)F(form, "invasoCalc");
            Assert.True(calc.IsCalculated);
            Assert.Equal(3600, calc.K);
            Assert.Equal(calc.ThetaNext * calc.K, calc.Thetaw);
            // θc and Qc: the largest outflow peak; θw and W0: the largest volume above Qu max
            foreach (double[] m in new[] { new[] { calc.ThetaC, calc.Qc, 0 }, new[] { calc.Thetaw, calc.W0, 1 } })
            {
                double best = Reservoir(m[0])[(int)m[2]];
                Assert.Equal(1, best / m[1], 3);
                Assert.True(Reservoir(m[0] * 0.8)[(int)m[2]] < best && Reservoir(m[0] * 1.25)[(int)m[2]] < best);
            }
            GraphPane pane = ((ZedGraphControl)F(form, "graphControl")).GraphPane;
            Assert.Equal(3, pane.CurveList.Count);
            Assert.Equal(new[] { calc.ThetaC, calc.Qc }, new[] { calc.IdrogrammaCritico[1].X, calc.IdrogrammaCritico[1].Y });
            Assert.Equal(new[] { calc.Thetaw, calc.Qumax }, new[] { calc.IdrogrammaLaminato[1].X, calc.IdrogrammaLaminato[1].Y });
            form.Close();
        }

        [Fact]
        public void SolePioggeMethod_OnTabSelection_ComputesAndDrawsCurvesAndLabels_ViewMenuTogglesThem()
        {
            MainForm form = Open(0);
            ((TabControl)F(form, "mainTabs")).SelectedIndex = 3;
            SolePioggeCalc calc = (SolePioggeCalc)F(form, "solePioggeCalc");
            Assert.True(calc.IsCalculated);
            Assert.Equal(1, calc.Qumax);
            GraphPane pane = ((ZedGraphControl)F(form, "graphControl")).GraphPane;
            Assert.Equal(2, pane.CurveList.Count);
            Assert.Equal(3, pane.GraphObjList.Count);

            ToolStripMenuItem labels = (ToolStripMenuItem)F(form, "ShowLabelsMenu");
            labels.PerformClick();
            Assert.Empty(pane.GraphObjList);
            ToolStripMenuItem inflow = (ToolStripMenuItem)F(form, "ShowInletMenu");
            inflow.PerformClick();
            Assert.Single(pane.CurveList);

            // time unit: the first click only checks the item, the second applies hours
            ToolStripMenuItem hours = (ToolStripMenuItem)F(form, "TimeHoursMenu");
            hours.PerformClick();
            hours.PerformClick();
            Assert.Equal("θ [h]", pane.XAxis.Title.Text);
            Assert.False(((ToolStripMenuItem)F(form, "TimeSecondsMenu")).Checked);
            form.Close();
        }

        [Fact]
        public void SaveProject_ThenOpen_GivesBackTheInputs()
        {
            string file = Path.Combine(Path.GetTempPath(), "lamina" + Guid.NewGuid().ToString("N") + ".xml");
            MainForm form = Open(0);
            ((Control)F(form, "OutletSizeBox")).Text = "0.25";
            ((Control)F(form, "DischargeCoefficientCombo")).Text = "0.6";
            ((Control)F(form, "TimeStepCombo")).Text = "5";
            // the grid loop of SaveProjectFile steps by a hidden constant: it is run on an empty grid
            Call(form, "ResetGridColumns", form, EventArgs.Empty);
            ((ToolStripLabel)F(form, "statusLabel")).Text = file;
            form.GetType().GetField("hasChanges", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
            Call(form, "SaveProjectFile", form, EventArgs.Empty);
            form.Close();

            ProjectData data;
            using (TextReader reader = new StreamReader(file))
                data = (ProjectData)new XmlSerializer(typeof(ProjectData)).Deserialize(reader);
            Assert.Equal(0.25, data.LA);
            Assert.Equal(600, data.K);
            MainForm opened = new MainForm(Diz(), true);
            Call(opened, "ApplyView", data.TipoLaminazione, data);
            Assert.Equal(data.Tc.ToString(), ((Control)F(opened, "TcBox")).Text);
            Assert.Equal(data.Mu.ToString(), ((Control)F(opened, "DischargeCoefficientCombo")).Text);
            opened.Close();
            File.Delete(file);
        }

        [Fact]
        public void SaveProject_WithTextInANumberBox_ShowsTheErrorAndWritesNoFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "lamina" + Guid.NewGuid().ToString("N") + ".xml");
            MainForm form = Open(0);
            ((Control)F(form, "SurfaceBox")).Text = "2 km";
            Call(form, "ResetGridColumns", form, EventArgs.Empty);
            ((ToolStripLabel)F(form, "statusLabel")).Text = file;
            form.GetType().GetField("hasChanges", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
            Assert.Single(ReportVolumiViewerTests.Answer(() => Call(form, "SaveProjectFile", form, EventArgs.Empty)));
            Assert.False(File.Exists(file));
            form.Close();
        }

        [Fact]
        public void GridPaste_CtrlV_AfterTheColumnsAreReset_DoesNothing()
        {
            MainForm form = Open(0);
            DataGridView grid = (DataGridView)F(form, "dataGrid");
            Call(form, "ResetGridColumns", form, EventArgs.Empty);
            Clipboard.SetText("5\t6");
            Call(form, "OnGridKeyDown", form, new KeyEventArgs(Keys.Control | Keys.V));
            Assert.Equal(0, grid.RowCount);
            form.Close();
        }

        [Fact]
        public void ResultsTable_ListsEveryRoutingStep()
        {
            Laminazione lam = new Laminazione();
            for (int i = 0; i < 3; i++)
            {
                lam.IdrogrammaIN.Add(i * 60, i);
                lam.IdrogrammaOUT.Add(i * 60, i / 2.0);
                lam.Altezze.Add(i * 60, i / 10.0);
                lam.Volumi.Add(i * 60, i * 30);
            }
            ResultsGridForm grid = new ResultsGridForm(lam, Diz(), CultureInfo.GetCultureInfo("en-US"), "0.00");
            DataGridView view = (DataGridView)F(grid, "grid");
            Assert.Equal(5, view.ColumnCount);
            Assert.Equal("120.00", view[0, 2].Value);
            Assert.Equal("1.00", view[2, 2].Value);
            grid.Dispose();
        }

        [Fact]
        public void Settings_OkStoresTheTypedValues()
        {
            Settings settings = new Settings();
            SettingsForm form = new SettingsForm(settings, Diz());
            form.Show();
            ((Control)F(form, "iterationsTextBox")).Text = "50";
            ((Control)F(form, "decimalsTextBox")).Text = "4";
            ((Control)F(form, "laminationToleranceTextBox")).Text = (0.001).ToString(CultureInfo.CurrentCulture);
            form.DialogResult = DialogResult.OK;
            form.Close();
            Assert.Equal(50, form.Settings.Iterazioni);
            Assert.Equal(4, settings.Decimali);
            Assert.Equal(0.001, settings.TolleranzaH);
        }
    }
}
