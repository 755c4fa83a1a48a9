using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OOhy;
using RensaFen;
using Xunit;

namespace Quatania.Tests
{
    public class OOhyTests
    {
        // The study as the user types it: dT 15 min, 1 km2, hyetograph a 30 n 0.5 theta 1 h.
        static RensaFenForm Studio(int model, params (string, string)[] campi)
        {
            RensaFenForm f = new RensaFenForm();
            f.campi["dT"].Text = "15";
            f.campi["Area"].Text = "1";
            f.campi["ieto_a"].Text = "30";
            f.campi["ieto_n"].Text = "0.5";
            f.campi["ieto_d"].Text = "1";
            f.cb_model.SelectedIndex = model;
            foreach (var c in campi)
                f.campi[c.Item1].Text = c.Item2;
            return f;
        }

        static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        static T Campo<T>(object form, string nome)
        {
            return (T)form.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void LinearReservoir_ConstantRain_PeakAndVolumeByHand()
        {
            using (RensaFenForm f = Studio(2, ("kResv", "3600")))
            {
                Assert.Null(f.Calcola());
                // 30 mm/h for 1 h over 1 km2 = 30000 m3; 7500 m3 per 900 s step. Peak at the end of
                // the rain: 7500/900 * (1 - e^-1) = 5.2677 m3/s.
                Assert.Equal(5.2677, f.affDef.Qmax, 3);
                Assert.Equal(30000, f.affDef.Volume, 0);
                Assert.Equal("Qmax [mc/s] = 5.268", f.l_Qmax.Text);
            }
        }

        [Fact]
        public void LinearChannel_MeasuredRain_HydrographByHand()
        {
            using (RensaFenForm f = Studio(3, ("tcCh", "2700")))
            {
                f.cb_syntetic.Checked = false;
                f.dataGridViewRain.Rows.Add("6");
                f.dataGridViewRain.Rows.Add("6");
                Assert.Null(f.Calcola());
                // UH 1/2700 for three steps; 6000 m3 per step: 0, 2.22, 4.44, 4.44, 2.22, 0.
                Assert.Equal(new[] { 0, 2.2222, 4.4444, 4.4444, 2.2222, 0 }, f.affDef.Qval.Select(q => Math.Round(q, 4)));
                Assert.Equal(12000, f.affDef.Volume, 6);
            }
            // tc 2000 s is not a whole number of 900 s steps: g still reaches 1, so no volume is lost.
            using (RensaFenForm f = Studio(3, ("tcCh", "2000")))
            {
                f.cb_syntetic.Checked = false;
                f.dataGridViewRain.Rows.Add("6");
                Assert.Null(f.Calcola());
                Assert.Equal(6000, f.affDef.Volume, 6);
            }
        }

        [Fact]
        public void Nash_ShapeBelowOne_ScalesByGammaOfTheShape()
        {
            // Gamma(0.5) = sqrt(pi) and Gamma(3) = 2.
            MethodInfo gamma = typeof(Nash).GetMethod("gamma", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(Math.Sqrt(Math.PI), (double)gamma.Invoke(new Nash(), new object[] { 0.5 }), 5);
            Assert.Equal(2, (double)gamma.Invoke(new Nash(), new object[] { 3.0 }), 5);
        }

        [Theory]
        // Peaks by hand: 3750 m3 net per step; Nash 3750/900 max(g(t) - g(t - 1 h)) with
        // g = 1 - e^-x (1 + x + x^2/2), x = t/1200; Clark likewise with its closed-form g; SCS
        // 3750 * 484e-4/(232 * 0.625) * (0.31 + 0.93 + 0.93 + 0.56).
        [InlineData(0, "nNash", "3", "kNash", "1200", 2.8434)]
        [InlineData(1, "tcClark", "1800", "kClark", "1800", 3.1977)]
        [InlineData(4, "scsFp", "484", "scsLag", "0.5", 3.4172)]
        public void Model_PhiLosses_VolumeIsNetRainOverArea(int model, string c1, string v1, string c2, string v2, double qmax)
        {
            using (RensaFenForm f = Studio(model, (c1, v1), (c2, v2), ("loss_cd", "0.5")))
            {
                f.cb_loss.Checked = true;
                Assert.Null(f.Calcola());
                // Net rain 15 mm over 1 km2.
                Assert.InRange(f.affDef.Volume, 15000 * (model == 4 ? 0.98 : 0.999), 15000 * (model == 4 ? 1.02 : 1.0));
                Assert.Equal(qmax, f.affDef.Qmax, 4);
            }
        }

        [Fact]
        public void EmptyOrInvalidField_IsReported_NothingComputed()
        {
            using (RensaFenForm f = Studio(2, ("kResv", "abc")))
            {
                Assert.NotNull(f.Calcola());
                f.campi["kResv"].Text = "3600";
                f.campi["Area"].Text = "";
                Assert.NotNull(f.Calcola());
                Assert.Null(f.affDef);
            }
        }

        static Ieto Ieto(Ieto i, double a, double n, double theta)
        {
            i.A = a; i.N = n; i.Theta = theta; i.DeltaT = 0.25;
            return i;
        }

        [Fact]
        public void Hyetographs_ByHand()
        {
            IetoConst c = (IetoConst)Ieto(new IetoConst(), 30, 0.5, 1);
            c.calculateIeto();
            Assert.Equal(new double[] { 7.5, 7.5, 7.5, 7.5 }, c.rainValuesInterval);
            IetoTrian t = (IetoTrian)Ieto(new IetoTrian(), 40, 0.4, 1);
            t.calculateIeto();
            Assert.Equal(new double[] { 5, 15, 15, 5 }, t.rainValuesInterval.Select(v => Math.Round(v, 9)));
            Assert.Equal(new double[] { 20, 60, 60, 20 }, t.ietoValues.Select(v => Math.Round(v, 9)));
            IetoChicago ch = (IetoChicago)Ieto(new IetoChicago(), 40, 0.5, 1);
            ch.calculateIeto();
            Assert.Equal(new double[] { 6.202, 25.798, 34.330, 40 }, ch.rainValues.Select(v => Math.Round(v, 3)));
            IetoBlocchi b = (IetoBlocchi)Ieto(new IetoBlocchi(), 40, 0.5, 1.5);
            b.calculateIeto();
            Assert.Equal(new double[] { 4.268, 5.359, 8.284, 20, 6.357, 4.721 }, b.rainValuesInterval.Select(v => Math.Round(v, 3)));
        }

        [Fact]
        public void Blocks_LongRain_KeepsEveryBlock()
        {
            // 16 intervals (more than the 12 slots it had): all of a·theta^n = 80 mm, peak in slot 8.
            IetoBlocchi b = (IetoBlocchi)Ieto(new IetoBlocchi(), 40, 0.5, 4);
            b.calculateIeto();
            Assert.Equal(16, b.rainValuesInterval.Count);
            Assert.Equal(80, b.rainValues.Last(), 9);
            Assert.Equal(20, b.rainValuesInterval[8], 9);
        }

        [Fact]
        public void Blocks_PeakAtTheEnd_GoesInTheLastSlot()
        {
            // K 1, 4 intervals: the blocks rise to the 20 mm block in slot 3.
            IetoBlocchi b = (IetoBlocchi)Ieto(new IetoBlocchi { K = 1 }, 40, 0.5, 1);
            b.calculateIeto();
            Assert.Equal(new double[] { 5.359, 6.357, 8.284, 20 }, b.rainValuesInterval.Select(v => Math.Round(v, 3)));
        }

        [Fact]
        public void NetRain_PhiAndCN()
        {
            IetoConst c = (IetoConst)Ieto(new IetoConst(), 20, 1, 3);
            c.losses = new RainLosses { TipoLoss = 0, Fi = 0.4 };
            c.calculateIeto();
            c.calcNetRain();
            Assert.Equal(2, c.rainValuesInterval_net[0], 9);
            Assert.Equal(8, c.ietoValues_net[0], 9);
            // CN 80: S 63.5, Ia 12.7; 5 mm a step, 60 mm in all gives (47.3)^2/110.8 = 20.192 mm.
            // Nothing runs off before Ia, so the intervals add up to it.
            c = (IetoConst)Ieto(new IetoConst(), 20, 1, 3);
            c.losses = new RainLosses { TipoLoss = 1, CN = 80 };
            c.calculateIeto();
            c.calcNetRain();
            Assert.Equal(20.192, c.rainValues_net.Last(), 3);
            Assert.Equal(c.rainValues_net.Last(), c.rainValuesInterval_net.Sum(), 9);
            Assert.Equal(0, c.rainValuesInterval_net[1]);
        }

        [Fact]
        public void BrowseCN_CoverSoilAmc()
        {
            using (BrowseCN b = new BrowseCN())
            {
                Campo<ComboBox>(b, "cb_suolo").SelectedIndex = 1;
                Click(b, "b_OK_Click");
                Assert.Equal(81, b.CN);
                Campo<RadioButton>(b, "rb_AMC1").Checked = true;
                Click(b, "b_OK_Click");
                Assert.Equal(64, b.CN);
                Campo<RadioButton>(b, "rb_AMC3").Checked = true;
                Click(b, "b_OK_Click");
                Assert.Equal(90, b.CN);
            }
        }

        [Fact]
        public void BrowseCN_ThreeCoversOnTwoSoils_GiveTheScsTable()
        {
            // SCS curve numbers (AMC II), soils A and B: industrial districts 81/88, residential
            // 65% 77/85, woods with good litter and cover 25/55.
            using (RensaFenForm f = Studio(2))
                foreach (var (copertura, suolo, cn) in new[] { (2, 0, "81"), (2, 1, "88"), (3, 0, "77"), (3, 1, "85"), (17, 0, "25"), (17, 1, "55") })
                {
                    Strada.Dialoghi(() => Click(f, "b_CN_Click"), (typeof(BrowseCN), d =>
                    {
                        Campo<ComboBox>(d, "cb_copertura").SelectedIndex = copertura;
                        Campo<ComboBox>(d, "cb_suolo").SelectedIndex = suolo;
                        Campo<Button>(d, "b_OK").PerformClick();
                    }));
                    Assert.Equal(cn, f.campi["loss_CN"].Text);
                }
        }

        [Theory]
        [InlineData("cb_MP", new[] { "tb_tc" }, new[] { "1000" }, 700)]
        [InlineData("cb_PPH", new[] { "tb_L", "tb_n", "tb_i", "tb_im_PPH" }, new[] { "1000", "0.013", "50", "0.01" }, 804.9)]
        [InlineData("cb_D", new[] { "tb_S_D", "tb_Aimp_D", "tb_im_D" }, new[] { "10", "50", "0.01" }, 73.7)]
        [InlineData("cb_CP", new[] { "tb_S_CP", "tb_Aimp_CP", "tb_Dr", "tb_sr" }, new[] { "10", "50", "200", "0.01" }, 901.4)]
        public void ParametroK_FourFormulas_GiveK(string metodo, string[] caselle, string[] valori, double k)
        {
            using (RensaFenForm f = Studio(2))
            {
                f.campi["Area"].Text = "0.1";
                ParametroK p = f.parametroK;
                p.passedSup = f.campi["Area"].Text;
                Campo<CheckBox>(p, metodo).Checked = true;
                for (int i = 0; i < caselle.Length; i++)
                    Campo<TextBox>(p, caselle[i]).Text = valori[i];
                Click(p, "b_OK_Click");
                Assert.Equal(k, p.K, 0);
                f.setK(2);
                Assert.Equal(p.K.ToString("F", f.provider), f.campi["kResv"].Text);
            }
        }

        [Fact]
        public void Horton_FromPastedTable_ThenNashByRosso()
        {
            using (RensaFenForm f = Studio(0))
            {
                ParametriHorton h = f.parametriNash.Horton;
                h.OrdineMax = 3;
                h.InizializzaForm(1);
                DataGridView g = Campo<DataGridView>(h, "dataGridViewHorton");
                h.Show();
                g.CurrentCell = g[1, 0];
                Clipboard.SetText("9\t1\t1\n3\t2\t4\n1\t4\t16");
                Click(h, "toolStripMenuItemIncolla_Click");
                Click(h, "b_CalcHortonParam_Click");
                Assert.Equal(new[] { 3.0, 2.0, 4.0 }, new[] { h.RB_m, h.RL_m, h.RA_m }.Select(v => Math.Round(v, 9)));
                // A row left empty stops the calculation and keeps the old results.
                g[1, 0].Value = null;
                h.RB_m = 0;
                Click(h, "b_CalcHortonParam_Click");
                Assert.Equal(0, h.RB_m);
                h.Close();
                h.RB_m = 3;
                ParametriNash pn = f.parametriNash;
                pn.setHorton();
                pn.tb_L.Text = "10000";
                pn.tb_v.Text = "2";
                Assert.True(pn.Calcola());
                // n = 3.29 (3/4)^0.78 2^0.07 = 2.759; k = 0.70 (4/6)^0.48 10000/2 = 2881 s.
                Assert.Equal(2.759, pn.NNash, 3);
                Assert.Equal(2881, pn.KNash, 0);
            }
        }

        [Fact]
        public void Cdhorton_SelectStrahler_FillsTheTableFromTheDrawing()
        {
            // Seven segments with XData CD-C_STRAHLER (order, length km, area km2); 27 has none.
            CadHost.Host.Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../data/006/strahler.xml"));
            CadHost.Host.Answer("20 21 22 23 24 25 26 27");
            object[] table = null;
            string[] nash = null;
            using (Timer t = new Timer { Interval = 300 })
            {
                t.Tick += (s, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (top is ParametriHorton h && table == null)
                    {
                        // Outside the tick, so that the next ticks close any message it shows.
                        table = new object[0];
                        h.BeginInvoke((Action)(() =>
                        {
                            Campo<Button>(h, "b_selectStrhaler").PerformClick();
                            table = Campo<DataGridView>(h, "dataGridViewHorton").Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value)).ToArray();
                            Campo<Button>(h, "b_CalcHortonParam").PerformClick();
                            Campo<Button>(h, "b_accetta").PerformClick();
                        }));
                        return;
                    }
                    if (top is ParametriNash pn)
                        nash = new[] { pn.tb_RB.Text, pn.tb_RL.Text, pn.tb_RA.Text, pn.tb_ordine.Text, pn.tb_L.Text };
                    top?.Close();
                };
                t.Start();
                RensaFenForm.Start(1);
            }
            Assert.Equal(new[] { "1", "4", "0.50", "0.25", "2", "2", "1.00", "1.00", "3", "1", "4.50", "9.00" }, table);
            // Means of RB {4^(1/2), 2}, RL {1/0.5, (4.5/0.5)^(1/2)}, RA {1/0.25, (9/0.25)^(1/2)}; L of order 3 in m.
            Assert.Equal(new[] { "2.00", "2.50", "5.00", "3", "4500.00" }, nash);
        }

        [Fact]
        public void GraphAll_ThreePanes_FromTheStudy()
        {
            using (RensaFenForm f = Studio(2, ("kResv", "3600"), ("loss_cd", "0.5")))
            {
                f.cb_loss.Checked = true;
                f.Calcola();
                GraphAll g = f.Grafico();
                ZedGraph.MasterPane m = g.Controls.OfType<ZedGraph.ZedGraphControl>().Single().MasterPane;
                Assert.Equal(3, m.PaneList.Count);
                Assert.Equal(2, m.PaneList[0].CurveList.Count);
                Assert.Equal(4, m.PaneList[0].CurveList[0].Points.Count);
                Assert.Equal(f.affDef.Qval.Count, m.PaneList[2].CurveList[0].Points.Count);
                Assert.Equal(f.affDef.Qmax, m.PaneList[2].CurveList[0].Points[4].Y, 9);
                g.Close();
            }
        }

        [Fact]
        public void Study_SaveAndReopen()
        {
            string file = Path.Combine(Path.GetTempPath(), "rensafen006.xml");
            using (RensaFenForm f = Studio(3, ("tcCh", "2700")))
            using (RensaFenForm f2 = new RensaFenForm())
            {
                f.cb_ieto.SelectedIndex = 1;
                f.campi["ieto_k"].Text = "0.5";
                f.Calcola();
                f.parametriNash.Horton.N.AddRange(new[] { 4, 1 });
                f.parametriNash.Horton.L_M.AddRange(new[] { 1.0, 2.0 });
                f.parametriNash.Horton.S_M.AddRange(new[] { 1.0, 4.0 });
                f.Salva(file);
                f2.Apri(file);
                Assert.Equal(3, f2.cb_model.SelectedIndex);
                Assert.Equal(1, f2.cb_ieto.SelectedIndex);
                Assert.Equal("2700", f2.campi["tcCh"].Text);
                Assert.Equal(new[] { 4, 1 }, f2.parametriNash.Horton.N);
                Assert.Null(f2.Calcola());
                Assert.Equal(f.affDef.Qmax, f2.affDef.Qmax, 9);
            }
            File.Delete(file);
        }

        [Fact]
        public void Commands_RensafenAndCdhorton_OpenTheirForms()
        {
            // Each tick notes the open forms and closes the top one, so every dialog ends.
            var seen = new System.Collections.Generic.List<string>();
            using (Timer t = new Timer { Interval = 300 })
            {
                t.Tick += (s, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (top == null) return;
                    seen.Add(top.GetType().Name);
                    top.Close();
                };
                t.Start();
                RensaFenForm.Start(0);
                RensaFenForm.Start(1);
            }
            Assert.Equal(new[] { "RensaFenForm", "ParametriHorton", "ParametriNash", "RensaFenForm" }, seen);
        }
    }
}
