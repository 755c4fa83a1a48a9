/*
 * Draws the ZedGraph chart for this part of MainForm. CreateVoidGraph resets the shared graphPane
 * to an empty, styled chart whose titles follow the selected tab and the time and flow units in
 * settings. DrawInvasoGraph calls it first, then, if invasoCalc holds results, adds a horizontal
 * Qu max line, two hydrograph curves and their labels, each switched on by its own settings flag.
 * Times are divided by 3600 or 60 and flows multiplied by 3.6 according to the chosen units. Both
 * methods end with AxisChange, so the scale fits the current curves, and Invalidate, so the
 * control repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;


namespace Lamina
{
    public partial class MainForm: Form
    {

        /// <summary>
        /// Resets graphPane to an empty chart: it sets the background and titles, removes every
        /// curve and every text or arrow object, then rescales and repaints. When graphPane is null
        /// the styling is skipped, but AxisChange and Invalidate still run on graphControl.
        /// </summary>
        public void CreateVoidGraph()
        {
            if (graphPane != null)
            {
                graphPane.IsFontsScaled = false;

                graphPane.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45F);

                // Only these four tabs set a title; on any other tab the title keeps whatever text
                // it held before.
                if (mainTabs.SelectedTab == RoutingTab)
                {
                    graphPane.Title.Text = translator.TrMsg("θ (CLICK ON GRAPH FOR INFLOW GRAPH...)");
                }
                else if (mainTabs.SelectedTab == InvasoTab)
                {
                    graphPane.Title.Text = translator.TrMsg("θ (CLICK ON GRAPH FOR PARAMETERS...)");
                }
                else if (mainTabs.SelectedTab == CinematicoTab)
                {
                    graphPane.Title.Text = translator.TrMsg("θ (CLICK ON GRAPH FOR PARAMETERS...)");
                }
                else if (mainTabs.SelectedTab == SolePioggeTab)
                {
                    graphPane.Title.Text = translator.TrMsg("θ (CLICK ON GRAPH FOR OUTFLOW GRAPH...)");
                }

                // As with the title, an axis title is left unchanged when UItempo or UIvolume
                // holds a value not tested here.
                if (settings.UItempo == UI_TEMPO.SECONDO)
                {
                    graphPane.XAxis.Title.Text = translator.TrMsg("θ [s]");
                }
                else if (settings.UItempo == UI_TEMPO.ORA)
                {
                    graphPane.XAxis.Title.Text = translator.TrMsg("θ [h]");
                }
                else if (settings.UItempo == UI_TEMPO.MINUTO)
                {
                    graphPane.XAxis.Title.Text = translator.TrMsg("θ [min]");
                }

                // Only SolePioggeTab gets the "qu" label. Every other tab, including ones not listed
                // above, falls through to "q".
                if (mainTabs.SelectedTab == SolePioggeTab)
                {
                    if (settings.UIvolume == UI_VOLUME.METERCUBO)
                    {
                        graphPane.YAxis.Title.Text = translator.TrMsg("qu [m³/s]");
                    }
                    else if (settings.UIvolume == UI_VOLUME.SECONDA)
                    {
                        graphPane.YAxis.Title.Text = translator.TrMsg("qu [mm/h]");
                    }
                }
                else
                {
                    if (settings.UIvolume == UI_VOLUME.METERCUBO)
                    {
                        graphPane.YAxis.Title.Text = translator.TrMsg("q [m³/s]");
                    }
                    else if (settings.UIvolume == UI_VOLUME.SECONDA)
                    {
                        graphPane.YAxis.Title.Text = translator.TrMsg("q [mm/h]");
                    }
                }

                // Tics are drawn on one side while the chart is empty. DrawInvasoGraph turns
                // opposite tics back on after it plots.
                graphPane.XAxis.MajorTic.IsOpposite = false;
                graphPane.YAxis.MajorTic.IsOpposite = false;

                graphPane.Legend.IsVisible = true;

                // Clearing both lists lets DrawInvasoGraph redraw from scratch each time without
                // stacking old curves or labels on the new ones.
                graphPane.CurveList.Clear();

                graphPane.GraphObjList.Clear();
            }

            graphControl.AxisChange();
            graphControl.Invalidate();
        }

        /// <summary>
        /// Rebuilds the chart from invasoCalc results, and the order matters. CreateVoidGraph
        /// clears the pane first, then curves and labels are added. The axis settings at the end
        /// apply whether or not a result exists, so an uncalculated state shows an empty grid
        /// starting at zero.
        /// </summary>
        private void DrawInvasoGraph()
        {
            CreateVoidGraph();


            if (invasoCalc.IsCalculated)
            {
                // Both Build calls run here. The larger of their two returned values becomes
                // thetaMax, the x extent used to size the Qu line and to offset the labels.
                double thetaMax = Math.Max(invasoCalc.BuildHydrographSeries(), invasoCalc.BuildRoutedSeries());

                // These stay 0 unless the matching flag and a known unit set them, so an unhandled
                // unit puts a line or label at zero.
                double qum = 0;

                double tetac = 0;

                double tetaw = 0;

                double qc = 0;

                double qw = 0;

                if (settings.IsQu_draw)
                {
                    PointPairList list = new PointPairList();

                    // In SECONDA mode the flow is multiplied by 3.6; for example, a Qumax of 2.0
                    // becomes 7.2 on the mm/h axis.
                    if (settings.UIvolume == UI_VOLUME.METERCUBO)
                    {
                        qum = invasoCalc.Qumax;
                    }
                    else if (settings.UIvolume == UI_VOLUME.SECONDA)
                    {
                        qum = invasoCalc.Qumax * 3.6;
                    }

                    // Two points make a horizontal dashed line at qum running from 0 to 1.5 times
                    // thetaMax, for example 0 to 60 when thetaMax is 40, so it reaches past the
                    // other curves.
                    list.Add(0, qum);

                    list.Add(thetaMax * 1.5, qum);

                    LineItem myCurve = graphPane.AddCurve(
                      translator.TrMsg("Picco di piena in corrivazione"),

                      list,

                      Color.Blue,

                      SymbolType.None);

                    myCurve.Line.Width = 2;

                    myCurve.Line.Style = DashStyle.Dash;
                }

                if (settings.IsQOUT_draw)
                {
                    LineItem curve = graphPane.AddCurve(
                      translator.TrMsg("Idrogramma laminato"),

                      invasoCalc.IdrogrammaLaminato,

                      Color.Red,

                      SymbolType.Circle);

                    curve.Line.Width = 2;

                    // The gradient runs from white to a translucent colour with alpha 60, shading
                    // the area under the curve while the other curve stays visible through it.
                    curve.Line.Fill = new Fill(
                                        Color.White,

                                        Color.FromArgb(60, 55, 100, 255),

                                        90F);
                }

                if (settings.IsQIN_draw)
                {
                    LineItem curve2 = graphPane.AddCurve(
                      translator.TrMsg("Idrogramma critico"),

                      invasoCalc.IdrogrammaCritico,

                      Color.Green,

                      SymbolType.Square);

                    curve2.Line.Width = 2;

                    curve2.Line.Fill = new Fill(
                                        Color.White,

                                        Color.FromArgb(60, 255, 100, 100),

                                        90F);
                }

                if (settings.IsEtichette_draw)
                {
                    if (settings.IsQu_draw)
                    {
                        // The label sits at three quarters of thetaMax and 5% above the line,
                        // bottom-aligned so it rests on the line; with thetaMax 40 and qum 10 it
                        // lands at (30, 10.5).
                        double pb = 0.75 * thetaMax;
                        double tc = qum + qum / 20;

                        TextObj text = new TextObj("Qu max = " + qum.ToString(BuildDecimalText(), culture), pb, tc);

                        text.Location.AlignH = AlignH.Center;
                        text.Location.AlignV = AlignV.Bottom;
                        text.FontSpec.Fill = new Fill(Color.White, Color.LightYellow, 45F);
                        text.FontSpec.StringAlignment = StringAlignment.Center;

                        graphPane.GraphObjList.Add(text);
                    }

                    if (settings.IsQOUT_draw)
                    {
                        // Thetaw is divided by 3600 or 60 in the hour and minute modes so the
                        // point matches the x axis title; for example, 7200 becomes 2 in ORA mode.
                        if (settings.UItempo == UI_TEMPO.SECONDO)
                        {
                            tetaw = invasoCalc.Thetaw;
                        }
                        else if (settings.UItempo == UI_TEMPO.ORA)
                        {
                            tetaw = invasoCalc.Thetaw / 3600;
                        }
                        else if (settings.UItempo == UI_TEMPO.MINUTO)
                        {
                            tetaw = invasoCalc.Thetaw / 60;
                        }

                        if (settings.UIvolume == UI_VOLUME.METERCUBO)
                        {
                            qw = invasoCalc.Qw;
                        }
                        else if (settings.UIvolume == UI_VOLUME.SECONDA)
                        {
                            qw = invasoCalc.Qw * 3.6;
                        }

                        // The label is shifted right by a tenth of thetaMax and up by 10% of qw,
                        // and the arrow runs from the label back to the point (tetaw, qw). With
                        // tetaw 2, thetaMax 10 and qw 5, the label sits at (3, 5.5).
                        double labelX = tetaw + thetaMax / 10;
                        double labelY = qw + qw / 10;

                        TextObj text = new TextObj("Qw = " + qw.ToString(BuildDecimalText(), culture), labelX, labelY);

                        text.Location.AlignH = AlignH.Left;
                        text.Location.AlignV = AlignV.Center;
                        text.FontSpec.Fill = new Fill(Color.White, Color.LightYellow, 45F);
                        text.FontSpec.StringAlignment = StringAlignment.Near;

                        graphPane.GraphObjList.Add(text);

                        ArrowObj arrow1 = new ArrowObj(Color.Blue, 6F, labelX, labelY, tetaw, qw);
                        // AxisXYScale makes the arrow's two ends use the same data units as the
                        // curves, so it points at the plotted value.
                        arrow1.Location.CoordinateFrame = CoordType.AxisXYScale;

                        graphPane.GraphObjList.Add(arrow1);
                    }

                    // This uses the same conversions and label placement as the Qw block, but with
                    // ThetaC and Qc for the curve drawn under IsQIN_draw.
                    if (settings.IsQIN_draw)
                    {
                        if (settings.UItempo == UI_TEMPO.SECONDO)
                        {
                            tetac = invasoCalc.ThetaC;
                        }
                        else if (settings.UItempo == UI_TEMPO.ORA)
                        {
                            tetac = invasoCalc.ThetaC / 3600;
                        }
                        else if (settings.UItempo == UI_TEMPO.MINUTO)
                        {
                            tetac = invasoCalc.ThetaC / 60;
                        }

                        if (settings.UIvolume == UI_VOLUME.METERCUBO)
                        {
                            qc = invasoCalc.Qc;
                        }
                        else if (settings.UIvolume == UI_VOLUME.SECONDA)
                        {
                            qc = invasoCalc.Qc * 3.6;
                        }

                        double labelX = tetac + thetaMax / 10;
                        double labelY = qc + qc / 10;

                        TextObj text = new TextObj("Qc = " + qc.ToString(BuildDecimalText(), culture), labelX, labelY);

                        text.Location.AlignH = AlignH.Left;
                        text.Location.AlignV = AlignV.Center;
                        text.FontSpec.Fill = new Fill(Color.White, Color.LightYellow, 45F);
                        text.FontSpec.StringAlignment = StringAlignment.Near;

                        graphPane.GraphObjList.Add(text);

                        ArrowObj arrow2 = new ArrowObj(Color.Blue, 6F, labelX, labelY, tetac, qc);
                        arrow2.Location.CoordinateFrame = CoordType.AxisXYScale;

                        graphPane.GraphObjList.Add(arrow2);
                    }
                }
            }

            // Tics on both sides undo the one-sided setting from CreateVoidGraph; x starts at
            // zero, and its maximum is left to AxisChange.
            graphPane.XAxis.Type = AxisType.Linear;
            graphPane.XAxis.MajorTic.IsOpposite = true;
            graphPane.YAxis.MajorTic.IsOpposite = true;
            graphPane.XAxis.MajorGrid.IsVisible = true;
            graphPane.YAxis.MajorGrid.IsVisible = true;
            graphPane.XAxis.MinorGrid.IsVisible = false;
            graphPane.YAxis.MinorGrid.IsVisible = false;
            graphPane.XAxis.Scale.Min = 0;
            graphPane.XAxis.Scale.MaxAuto = true;
            graphPane.Legend.IsVisible = true;

            // AxisChange must run after every curve is added so the automatic maximum covers all
            // of them; Invalidate then repaints.
            graphControl.AxisChange();

            graphControl.Invalidate();
        }

    }
}
