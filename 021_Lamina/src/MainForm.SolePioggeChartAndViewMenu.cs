/*
 * Draws the hydrograph chart for the SolePiogge tab and handles the View menu items that choose
 * volume and time units, the chart time interval and which curves are shown. The unit and curve
 * handlers write their choice into the shared settings object and end with RefreshTabContent,
 * which redraws only the selected tab; the interval handler does the same only when its text
 * parses. DrawSolePioggeGraph resets the pane through CreateVoidGraph, then, once solePioggeCalc
 * is calculated, builds the critical and laminated curves and adds them and an optional annotation
 * according to the settings flags. The unit menus act like radio groups by re-checking an item the
 * user tries to clear.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using ZedGraph;
using System.Xml.Serialization;

namespace Lamina
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        //CREA GRAFICO LEVE PER LA QUANTITA' TOTALE IN USCITA DAI CANALI
        private void DrawSolePioggeGraph()
        {
            // y is the annotation's horizontal (time) position, y2 and x2 are the two vertical
            // ends of the arrows, x is the label's vertical position and lim_min is the number
            // printed in the label.
            double y, lim_min, y2, x, x2;
            //fase 1: pulisco grafico
            // Create the graphPane
            CreateVoidGraph();

            //dimensiono il grafico
            graphPane.XAxis.Type = AxisType.Linear;
            // The time axis starts at zero and its maximum follows the data.
            graphPane.XAxis.Scale.Min = 0.0;
            graphPane.XAxis.Scale.MaxAuto = true;
            graphPane.XAxis.MajorGrid.IsVisible = true;
            graphPane.YAxis.MajorGrid.IsVisible = true;
            // Ticks are drawn only on the primary side of each axis, not mirrored on the opposite
            // edge.
            graphPane.XAxis.MajorTic.IsOpposite = false;
            graphPane.XAxis.MinorTic.IsOpposite = false;
            graphPane.YAxis.MajorTic.IsOpposite = false;
            graphPane.YAxis.MinorTic.IsOpposite = false;
            graphPane.Legend.IsVisible = true;

            // Without a finished calculation the pane stays empty, but the axes are still
            // recomputed and repainted below.
            if (solePioggeCalc.IsCalculated)
            {
                // Both curves are rebuilt on every redraw, before AddCurve reads IdrogrammaCritico
                // and IdrogrammaLaminato.
                solePioggeCalc.BuildCriticalCurve();
                solePioggeCalc.BuildLaminateCurve();
                graphPane.Fill = new ZedGraph.Fill(Color.White, Color.LightGray, 45.0f);

                if (settings.IsQIN_draw == true)
                {
                    LineItem criticalCurve = graphPane.AddCurve(translator.TrMsg("Idrogramma critico"), solePioggeCalc.IdrogrammaCritico, Color.Red, SymbolType.None);
                    criticalCurve.Line.Width = 2.0f;
                }

                if (settings.IsQOUT_draw == true)
                {
                    LineItem laminateCurve = graphPane.AddCurve(translator.TrMsg("Idrogramma laminato"), solePioggeCalc.IdrogrammaLaminato, Color.Blue, SymbolType.None);
                    laminateCurve.Line.Width = 2.0f;
                }

                if (settings.IsEtichette_draw == true)
                {
                    // Thetaw is divided by 3600 for hours and 60 for minutes; with Thetaw = 7200
                    // the annotation sits at 2 (hours), 120 (minutes) or 7200 (seconds).
                    if (settings.UItempo == UI_TEMPO.ORA)
                        y = solePioggeCalc.Thetaw / 3600.0f;
                    else if (settings.UItempo == UI_TEMPO.MINUTO)
                        y = solePioggeCalc.Thetaw / 60.0f;
                    else
                        y = solePioggeCalc.Thetaw;

                    // y2 is Qumax times Thetaw in the SECONDA unit and 250 times that otherwise;
                    // with Qumax = 0.1 and Thetaw = 7200 it is 720, or 180000.
                    if (settings.UIvolume == UI_VOLUME.SECONDA)
                        y2 = solePioggeCalc.Qumax * solePioggeCalc.Thetaw;
                    else
                        y2 = (0.25 * 1000 * solePioggeCalc.Qumax * solePioggeCalc.Thetaw);

                    // x2 uses Thetaw converted to hours as the base raised to N, multiplied by Fi,
                    // Superficie and A, and by a further 1000 outside the SECONDA unit.
                    if (settings.UIvolume == UI_VOLUME.SECONDA)
                        x2 = solePioggeCalc.Fi * solePioggeCalc.Superficie * solePioggeCalc.A * Math.Pow(solePioggeCalc.Thetaw / 3600.0f, solePioggeCalc.N);
                    else
                        x2 = 1000.0f * solePioggeCalc.Fi * solePioggeCalc.Superficie * solePioggeCalc.A * Math.Pow(solePioggeCalc.Thetaw / 3600.0f, solePioggeCalc.N);

                    // The label height is one twentieth of the sum of the two arrow ends; with y2
                    // = 720 and x2 = 1280 the label is drawn at 100.
                    x = (y2 + x2) / 20.0f;

                    //disegno i valori su grafico
                    if (settings.UIvolume == UI_VOLUME.SECONDA)
                        lim_min = solePioggeCalc.W0 * 1e3 * 1000;
                    else
                        lim_min = solePioggeCalc.W0;

                    // Draw text object
                    TextObj text = new TextObj(" [l]" + lim_min.ToString(BuildDecimalText(), culture), y, x);
                    // The label is centred on the point (y, x), and its white fill keeps it
                    // readable over the grid and curves.
                    text.Location.AlignH = AlignH.Center;
                    text.Location.AlignV = AlignV.Center;
                    text.FontSpec.Fill = new ZedGraph.Fill(Color.White);
                    text.FontSpec.StringAlignment = System.Drawing.StringAlignment.Near;
                    graphPane.GraphObjList.Add(text);

                    // Two arrows at the same time y run between y2 and x2 in opposite directions,
                    // so together they form a double-headed span; AxisXYScale places them in data
                    // units, so they follow the axis scale.
                    ArrowObj arrow = new ArrowObj(Color.Black, 3.0f, y, y2, y, x2);
                    arrow.Location.CoordinateFrame = CoordType.AxisXYScale;
                    graphPane.GraphObjList.Add(arrow);

                    arrow = new ArrowObj(Color.Black, 3.0f, y, x2, y, y2);
                    arrow.Location.CoordinateFrame = CoordType.AxisXYScale;
                    graphPane.GraphObjList.Add(arrow);
                }
            }

            // Tell ZedGraph to refigure the axes since the data have changed
            graphControl.AxisChange();

            // AxisChange has already recomputed the scales for the new curves, so the repaint
            // shows the updated range.
            graphControl.Refresh();

        }

        /// <summary>
        /// Every View-menu handler ends here; the routing tab is recalculated through
        /// CalculateResults with a placeholder sender and empty arguments.
        /// </summary>
        private void RefreshTabContent()
        {
            // Only the visible tab is redrawn. The routing tab always recalculates, while the other
            // tabs redraw only once their calculation is done. On any other tab, nothing happens.
            if (mainTabs.SelectedTab == RoutingTab)
                CalculateResults(new object(), new EventArgs());
            else if (mainTabs.SelectedTab == InvasoTab && invasoCalc.IsCalculated == true)
                DrawInvasoGraph();
            else if (mainTabs.SelectedTab == CinematicoTab && cinematicCalc.IsCalculated)
                DrawCinematicoGraph();
            else if (mainTabs.SelectedTab == SolePioggeTab && solePioggeCalc.IsCalculated)
                DrawSolePioggeGraph();
        }

        /// <summary>
        /// If the item is now unchecked, the click tried to clear the active volume unit; it is
        /// re-checked and nothing else changes, so a volume unit stays selected.
        /// </summary>
        private void OnVolumeMetercuboClick(object sender, EventArgs e)
        {
            if (!VolumeMetercuboMenu.Checked)
            {
                VolumeMetercuboMenu.Checked = true;
                return;
            }
            // The new unit is stored before the three displays and the chart are refreshed,
            // because they read settings.UIvolume.
            settings.UIvolume = UI_VOLUME.METERCUBO;
            VolumeSecondaMenu.Checked = false;
            UpdateReservoirDisplay();
            UpdateKinematicDisplay();
            UpdateSolePioggeDisplay();
            RefreshTabContent();
        }

        /// <summary>
        /// Mirror of the METERCUBO handler: re-checks on an attempted clear, otherwise selects
        /// SECONDA and clears the other item.
        /// </summary>
        private void OnVolumeSecondaClick(object sender, EventArgs e)
        {
            if (!VolumeSecondaMenu.Checked)
            {
                VolumeSecondaMenu.Checked = true;
                return;
            }
            settings.UIvolume = UI_VOLUME.SECONDA;
            VolumeMetercuboMenu.Checked = false;
            UpdateReservoirDisplay();
            UpdateKinematicDisplay();
            UpdateSolePioggeDisplay();
            RefreshTabContent();
        }

        /// <summary>
        /// Seconds, minutes and hours form one group; choosing one unchecks the other two and
        /// updates settings.UItempo before the displays are refreshed.
        /// </summary>
        private void OnTimeSecondsClick(object sender, EventArgs e)
        {
            if (!TimeSecondsMenu.Checked)
            {
                TimeSecondsMenu.Checked = true;
                return;
            }
            TimeHoursMenu.Checked = false;
            settings.UItempo = UI_TEMPO.SECONDO;
            TimeMinutesMenu.Checked = false;
            UpdateReservoirDisplay();
            UpdateKinematicDisplay();
            UpdateSolePioggeDisplay();
            RefreshTabContent();
        }

        private void OnTimeMinutesClick(object sender, EventArgs e)
        {
            if (!TimeMinutesMenu.Checked)
            {
                TimeMinutesMenu.Checked = true;
                return;
            }
            TimeSecondsMenu.Checked = false;
            TimeHoursMenu.Checked = false;
            settings.UItempo = UI_TEMPO.MINUTO;
            UpdateReservoirDisplay();
            UpdateKinematicDisplay();
            UpdateSolePioggeDisplay();
            RefreshTabContent();
        }

        private void OnTimeHoursClick(object sender, EventArgs e)
        {
            if (!TimeHoursMenu.Checked)
            {
                TimeHoursMenu.Checked = true;
                return;
            }
            TimeMinutesMenu.Checked = false;
            TimeSecondsMenu.Checked = false;
            settings.UItempo = UI_TEMPO.ORA;
            UpdateReservoirDisplay();
            UpdateKinematicDisplay();
            UpdateSolePioggeDisplay();
            RefreshTabContent();
        }

        private void OnTimeIntervalValidating(object sender, System.ComponentModel.CancelEventArgs k)
        {
            double interval = 15.0;

            // NumberStyles.Any with the form culture accepts that culture's separators, signs and
            // exponents; text that does not parse sets Cancel, which keeps focus in the box and
            // leaves the interval and chart unchanged.
            if (Double.TryParse(IntervalTextBox.Text, NumberStyles.Any,
                culture, out interval))
            {
                settings.GraphSecTimeInterval = interval;
            }
            else
            {
                k.Cancel = true;
                return;
            }
            RefreshTabContent();
        }

        /// <summary>
        /// Showing or hiding the inflow curve also clears the volume and height flags and their
        /// menu checks, so those plots are turned off together.
        /// </summary>
        private void OnQinDrawChanged(object sender, EventArgs e)
        {
            settings.IsQIN_draw = ShowInletMenu.Checked;
            ShowVolumesMenu.Checked = false;
            settings.IsW_draw = false;
            settings.IsH_draw = false;
            ShowHeightsMenu.Checked = false;
            RefreshTabContent();
        }

        /// <summary>
        /// Same rule as the inflow toggle: changing the outflow curve turns off the volume and
        /// height plots.
        /// </summary>
        private void OnQoutDrawChanged(object sender, EventArgs e)
        {
            settings.IsQOUT_draw = ShowOutletMenu.Checked;
            ShowHeightsMenu.Checked = false;
            settings.IsH_draw = false;
            ShowVolumesMenu.Checked = false;
            settings.IsW_draw = false;
            RefreshTabContent();
        }

        /// <summary>
        /// Only the Qu flag changes here; other curve choices are kept.
        /// </summary>
        private void OnQuDrawChanged(object sender, EventArgs e)
        {
            settings.IsQu_draw = ShowQuMenu.Checked;
            RefreshTabContent();
        }

        /// <summary>
        /// This flag controls the annotation block in DrawSolePioggeGraph.
        /// </summary>
        private void OnEtichetteDrawChanged(object sender, EventArgs e)
        {
            settings.IsEtichette_draw = ShowLabelsMenu.Checked;
            RefreshTabContent();
        }
    }
}
