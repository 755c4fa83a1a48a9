using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ZedGraph;

namespace Lamina
{
    public partial class MainForm
    {
        /// <summary>
        /// Vista 0: avvio del programma; vista k (1..4): nuovo progetto sulla scheda k-1. Con un
        /// progetto aperto (data) riempie i dati come SaveProjectFile li ha scritti.
        /// </summary>
        private void ApplyView(int view, ProjectData data)
        {
            graphPane = graphControl.GraphPane;
            PopulateGrid(dataGrid.Columns.Count == 0 ? 0 : -1);
            if (view > 0 && view <= mainTabs.TabCount)
                mainTabs.SelectedIndex = view - 1;
            ClearGraphLists();
            ClearInputFields();
            ClearResultFields();
            ResetCalculators();
            if (data == null)
                return;
            OutletSizeBox.Text = data.LA.ToString();
            SurfaceBox.Text = data.S.ToString();
            DischargeCoefficientCombo.Text = data.Mu.ToString();
            RainNBox.Text = data.CPP_n.ToString();
            FiBox.Text = data.Fi.ToString();
            TimeStepCombo.Text = data.DT.ToString();
            RainABox.Text = data.CPP_a.ToString();
            KBox.Text = data.K.ToString();
            QuMaxBox.Text = data.Qu.ToString();
            TcBox.Text = data.Tc.ToString();
            foreach (PointPair p in data.Qin)
                dataGrid.Rows.Add(p.X.ToString(), p.Y.ToString());
            AutoNumberRowsForGridView(dataGrid);
        }

        /// <summary>Legge i dati comuni ai tre metodi: a, n, φ, S e Qu max.</summary>
        private bool ReadMethodInputs(LaminazioneOttimale calc)
        {
            double a, n, fi, s, qu;
            if (!double.TryParse(RainABox.Text, NumberStyles.Any, culture, out a) || !double.TryParse(RainNBox.Text, NumberStyles.Any, culture, out n)
                || !double.TryParse(FiBox.Text, NumberStyles.Any, culture, out fi) || !double.TryParse(SurfaceBox.Text, NumberStyles.Any, culture, out s)
                || !double.TryParse(QuMaxBox.Text, NumberStyles.Any, culture, out qu))
                return false;
            calc.A = a;
            calc.N = n;
            calc.Fi = fi;
            calc.Superficie = s;
            calc.Qumax = qu;
            calc.Impostazioni = settings;
            return true;
        }

        private string Format(double value)
        {
            return value.ToString(BuildDecimalText(), culture);
        }

        /// <summary>Metodo dell'invaso (InvasoTab); K è la costante d'invaso.</summary>
        private void CalculateInvaso()
        {
            double k;
            if (!ReadMethodInputs(invasoCalc) || !double.TryParse(KBox.Text, NumberStyles.Any, culture, out k))
                return;
            invasoCalc.K = k;
            invasoCalc.CalcolaInvaso();
            invasoCalc.ComputeThetawAndW0();
            invasoCalc.IsCalculated = true;
            invasoThetaCBox.Text = Format(invasoCalc.ThetaC);
            invasoThetawBox.Text = Format(invasoCalc.Thetaw);
            invasoQcBox.Text = Format(invasoCalc.Qc);
            invasoW0Box.Text = Format(invasoCalc.W0);
            UpdateReservoirDisplay();
            RefreshTabContent();
        }

        /// <summary>Metodo cinematico (CinematicoTab); tc è il tempo di corrivazione.</summary>
        private void CalculateCinematico()
        {
            double tc;
            if (!ReadMethodInputs(cinematicCalc) || !double.TryParse(TcBox.Text, NumberStyles.Any, culture, out tc))
                return;
            cinematicCalc.Tc = tc;
            cinematicCalc.ComputeQcAndVolumes();
            if (cinematicCalc.SolveThetawAndW0() == 0)
            {
                ClearResultFields();
                return;
            }
            cinematicCalc.IsCalculated = true;
            kinematicQcBox.Text = Format(cinematicCalc.Qc);
            kinematicW0Box.Text = Format(cinematicCalc.W0);
            kinematicWmaroneBox.Text = Format(cinematicCalc.Wmarone);
            kinematicWpBox.Text = Format(cinematicCalc.Wp);
            kinematicThetawBox.Text = Format(cinematicCalc.Thetaw);
            kinematicMBox.Text = Format(cinematicCalc.M);
            UpdateKinematicDisplay();
            RefreshTabContent();
        }

        /// <summary>Metodo delle sole piogge (SolePioggeTab).</summary>
        private void CalculateSolePiogge()
        {
            if (!ReadMethodInputs(solePioggeCalc))
                return;
            solePioggeCalc.ComputeTheta();
            solePioggeCalc.IsCalculated = true;
            solePioggeThetawBox.Text = Format(solePioggeCalc.Thetaw);
            solePioggeW0Box.Text = Format(solePioggeCalc.W0);
            UpdateSolePioggeDisplay();
            RefreshTabContent();
        }

        /// <summary>Grafico del metodo cinematico: idrogramma critico e laminato.</summary>
        private void DrawCinematicoGraph()
        {
            CreateVoidGraph();
            if (cinematicCalc.IsCalculated)
            {
                cinematicCalc.BuildCriticalCurve();
                cinematicCalc.BuildLaminatedCurve();
                if (settings.IsQIN_draw)
                    graphPane.AddCurve(translator.TrMsg("Idrogramma critico"), cinematicCalc.IdrogrammaCritico, Color.Green, SymbolType.Square).Line.Width = 2;
                if (settings.IsQOUT_draw)
                    graphPane.AddCurve(translator.TrMsg("Idrogramma laminato"), cinematicCalc.IdrogrammaLaminato, Color.Red, SymbolType.Circle).Line.Width = 2;
            }
            graphPane.XAxis.Scale.Min = 0;
            graphControl.AxisChange();
            graphControl.Invalidate();
        }

        /// <summary>Grafico della laminazione: portate in ingresso e in uscita, oppure altezze o volumi.</summary>
        private void DrawRoutingGraph()
        {
            CreateVoidGraph();
            if (laminationCalc.IsCalculated)
            {
                if (settings.IsH_draw)
                    graphPane.AddCurve(translator.TrMsg("Idrogramma delle altezze dell'invaso"), laminationCalc.Altezze, Color.Blue, SymbolType.None).Line.Width = 2;
                else if (settings.IsW_draw)
                    graphPane.AddCurve(translator.TrMsg("Idrogramma dei volumi invasati"), laminationCalc.Volumi, Color.Blue, SymbolType.None).Line.Width = 2;
                else
                {
                    if (settings.IsQIN_draw)
                        graphPane.AddCurve(translator.TrMsg("Idrogramma di piena in ingresso"), laminationCalc.IdrogrammaIN, Color.Green, SymbolType.None).Line.Width = 2;
                    if (settings.IsQOUT_draw)
                        graphPane.AddCurve(translator.TrMsg("Idrogramma di piena in uscita"), laminationCalc.IdrogrammaOUT, Color.Red, SymbolType.None).Line.Width = 2;
                }
            }
            graphPane.XAxis.Scale.Min = 0;
            graphControl.AxisChange();
            graphControl.Invalidate();
        }
    }
}
