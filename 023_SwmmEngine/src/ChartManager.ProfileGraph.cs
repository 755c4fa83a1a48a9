/*
 * Builds an OxyPlot chart of a longitudinal profile from one of two ProfilePlotData sets held by
 * the SwmmManager. Axis ranges come from the profile's length and elevation extents, and axis
 * styling from ChartSettings. Each segment then adds rectangle annotations for its nodes, plus
 * optional labels and guide lines for nodes and links. Finally two area series draw the filled
 * profile from the three coordinate lists returned by GetSegmentsDataPoint. The model is returned
 * without being rendered.
 */
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;
using System;
using System.Collections.Generic;

namespace SwmmEngine
{
    public partial class ChartManager
    {

        /// <summary>
        /// Each node rectangle and node or link label stores the corresponding node or link object
        /// in its Tag, so the model element can be recovered from the annotation.
        /// </summary>
        public PlotModel GetProfileGraph(SwmmManager swmm, string profile, int numProf)
        {
            PlotModel m = new PlotModel() 
            {
                PlotType = PlotType.Cartesian,
                Title = string.Format("{0} - {1}", "Profile", profile),
                Background = OxyColor.FromArgb(
                    255,
                    (byte)ChartSettings.BackColor[0],
                    (byte)ChartSettings.BackColor[1],
                    (byte)ChartSettings.BackColor[2]
                    )
            };

            #region define profile

            // 1 selects the first profile, as LoadProfilePlotData fills it; any other value selects
            // ProfilePlot2.
            ProfilePlotData profilePlotData = numProf == 1 ? swmm.ProfilePlot : swmm.ProfilePlot2;

            // The longest distance and the highest and lowest elevations set the axis limits
            // below.
            double maxLen = profilePlotData.GetMaxLength();

            double maxTopO = profilePlotData.GetMaxElevation();

            double minBotO = profilePlotData.GetMinElevation();

            // define chart axes

            LinearAxis yAxis = new LinearAxis()
            {
                Position = AxisPosition.Left,
                Title = string.Format("{0} ({1})", "Elevation", swmm.GetUnits().u_length),
                TickStyle = TickStyle.Inside,
                Maximum = maxTopO + 0.5,
                Minimum = minBotO - 0.5,
                MajorGridlineStyle = ChartSettings.ProfGrid && ChartSettings.YmajGrid ? LineStyle.Solid : LineStyle.None,
                MinorGridlineStyle = ChartSettings.ProfGrid && ChartSettings.YminGrid ? LineStyle.Dot : LineStyle.None
            };

            // Setting MaximumRange to the starting span stops zooming out past the initial view.
            // For example, maxTopO 12 and minBotO 3 give limits 12.5 and 2.5, a span of 10.
            yAxis.MaximumRange = yAxis.Maximum - yAxis.Minimum;

            // The distance axis starts at zero and runs 6 units past the longest distance, so
            // maxLen 250 gives 0 to 256.
            LinearAxis xAxis = new LinearAxis()
            {
                Position = AxisPosition.Bottom,
                Title = string.Format("{0} ({1})", "Distance", swmm.GetUnits().u_length),
                TickStyle = TickStyle.Outside,
                Minimum = 0.0,
                Maximum = maxLen + 6,
                MajorGridlineStyle = ChartSettings.ProfGrid && ChartSettings.XmajGrid ? LineStyle.Solid : LineStyle.None,
                MinorGridlineStyle = ChartSettings.ProfGrid && ChartSettings.XminGrid ? LineStyle.Dot : LineStyle.None
            };

            // As on the elevation axis, zooming out past the initial horizontal span is prevented.
            xAxis.MaximumRange = xAxis.Maximum - xAxis.Minimum;

            // Pinning AbsoluteMinimum to the lower elevation limit stops panning below it when
            // ProfBlockYRange is set.
            if(ChartSettings.ProfBlockYRange)
            {
                yAxis.AbsoluteMinimum = yAxis.Minimum;
            }

            m.Axes.Add(xAxis);
            m.Axes.Add(yAxis);

            // END chart axes

            #endregion

            for (int i = 0; i < profilePlotData.Segments.Count; i++)
            {
                double x1, x2, y1, y2;

                // Node1 is drawn only for the first segment, and every segment draws its Node2, so
                // a profile of n segments yields n+1 node rectangles.
                if (i == 0)
                {
                    // GetNodePlot returns the node's reference point and writes the node
                    // rectangle's bounds into x1, x2, y1 and y2.
                    Coord p0 = profilePlotData.Segments[i].GetNodePlot(1, out x1, out x2, out y1, out y2);

                    // rettangolo nodo1
                    RectangleAnnotation n1r = new RectangleAnnotation()
                    {
                        Tag = profilePlotData.Segments[i].Node1,
                        MinimumX = x1,
                        MaximumX = x2,
                        MinimumY = y1,
                        MaximumY = y2,
                        Fill = OxyColors.Transparent,
                        Stroke = OxyColors.Black,
                        StrokeThickness = 2.0
                    };

                    // The rectangle is added whatever the settings; only the label and its guide
                    // line depend on ProfNodeLabels.
                    m.Annotations.Add(n1r);

                    // etichetta nodo1
                    var t1 = new TextAnnotation
                    {
                        Tag = profilePlotData.Segments[i].Node1,
                        Text = profilePlotData.Segments[i].Node1.Name,
                        TextPosition = new DataPoint(p0.X, yAxis.Maximum - 0.1),
                        TextRotation = 0.0,
                        TextVerticalAlignment = VerticalAlignment.Middle,
                        TextHorizontalAlignment = HorizontalAlignment.Right,
                        FontSize = ChartSettings.ProfNodesFontSize,
                        TextColor = OxyColors.Blue,
                        Background = OxyColors.LightBlue,
                        Stroke = OxyColors.AliceBlue,
                        Padding = new OxyThickness(5.0)
                    };

                    // linea verticale
                    var l1 = new LineAnnotation
                    {
                        Type = LineAnnotationType.Vertical,
                        X = p0.X,
                        MinimumY = y2,
                        Color = OxyColors.LightBlue
                    };

                    // Node labels sit 0.1 below the top of the elevation axis, and their guide
                    // line starts at the node rectangle's top (y2).
                    if(ChartSettings.ProfNodeLabels)
                    {
                        m.Annotations.Add(l1);
                        m.Annotations.Add(t1);
                    }
                }

                // Both calls write into the same out variables, so after the second call x1 to y2
                // hold Node2's rectangle, which n2r uses. p1 is kept only for its coordinates in
                // the link label and guide line.
                Coord p1 = profilePlotData.Segments[i].GetNodePlot(1, out x1, out x2, out y1, out y2);
                Coord p2 = profilePlotData.Segments[i].GetNodePlot(2, out x1, out x2, out y1, out y2);
                SwmmLink link = profilePlotData.Segments[i].Link;

                // rettangolo nodo2
                RectangleAnnotation n2r = new RectangleAnnotation()
                {
                    Tag = profilePlotData.Segments[i].Node2,
                    MinimumX = x1,
                    MaximumX = x2,
                    MinimumY = y1,
                    MaximumY = y2,
                    Fill = OxyColors.Transparent,
                    Stroke = OxyColors.Black,
                    StrokeThickness = 2.0
                };

                m.Annotations.Add(n2r);

                // etichetta nodo2
                var t2 = new TextAnnotation
                {
                    Tag = profilePlotData.Segments[i].Node2,
                    Text = profilePlotData.Segments[i].Node2.Name,
                    TextPosition = new DataPoint(p2.X, yAxis.Maximum - 0.1),
                    TextRotation = 0.0,
                    TextVerticalAlignment = VerticalAlignment.Middle,
                    TextHorizontalAlignment = HorizontalAlignment.Right,
                    FontSize = ChartSettings.ProfNodesFontSize,
                    TextColor = OxyColors.Blue,
                    Background = OxyColors.LightBlue,
                    Stroke = OxyColors.AliceBlue,
                    Padding = new OxyThickness(5.0)
                };

                // linea verticale
                var l2 = new LineAnnotation
                {
                    Type = LineAnnotationType.Vertical,
                    X = p2.X,
                    MinimumY = y2,
                    Color = OxyColors.LightBlue
                };

                // The Node2 label and guide line follow the same ProfNodeLabels rule as Node1.
                if(ChartSettings.ProfNodeLabels)
                {
                    m.Annotations.Add(l2);
                    m.Annotations.Add(t2);
                }

                // link
                var tL = new TextAnnotation
                {
                    Tag = link,
                    Text = link.Name,
                    TextPosition = new DataPoint((p1.X + p2.X) / 2, yAxis.Minimum + 0.1),
                    TextRotation = 0.0,
                    TextVerticalAlignment = VerticalAlignment.Top,
                    TextHorizontalAlignment = HorizontalAlignment.Center,
                    FontSize = ChartSettings.ProfLinksFontSize,
                    TextColor = OxyColors.Black,
                    Background = OxyColors.RosyBrown,
                    Stroke = OxyColors.AliceBlue,
                    Padding = new OxyThickness(5.0)
                };

                // The link guide line is centred between the two nodes and rises from the axis
                // bottom to the average end elevation plus offsets. For example, p1.Y 10, OffsetIN
                // 0.5, p2.Y 9 and OffsetOUT 0.3 give (10 + 0.5 + 9 + 0.3) / 2 = 9.9.
                var l3 = new LineAnnotation
                {
                    Type = LineAnnotationType.Vertical,
                    X = (p1.X + p2.X) / 2,
                    MaximumY = (p1.Y + link.OffsetIN + p2.Y + link.OffsetOUT) / 2,
                    MinimumY = yAxis.Minimum,
                    Color = OxyColors.LightYellow
                };

                // The link label is placed at the same midpoint X, 0.1 above the axis bottom, with
                // its top edge aligned there.
                if(ChartSettings.ProfLinkLabels)
                {
                    m.Annotations.Add(l3);
                    m.Annotations.Add(tL);
                }
            }

            // riempimento profilo

            #region profile filling

            List<Coord> ls = null;
            // All three lists are assigned by GetSegmentsDataPoint.
            List<Coord> lsf = null;
            List<Coord> lsb = null;

            // ls feeds the first area series. lsf and lsb form the upper and lower outline of the
            // second.
            profilePlotData.GetSegmentsDataPoint(out ls, out lsf, out lsb);

            // With no Fill or Points2 set, series F uses OxyPlot's default fill beneath the ls
            // outline.
            var of = new AreaSeries()
            {
                Title = "F",
                Color = OxyColors.Brown,
                MarkerType = MarkerType.None,
                MarkerSize = 6,
                MarkerFill = OxyColor.FromAColor(200, OxyColors.RosyBrown)
            };

            // The series is added before its points are filled. Because the same object is
            // referenced, the points added afterwards still appear.
            m.Series.Add(of);

            foreach (Coord c in ls)
                of.Points.Add(new DataPoint(c.X, c.Y));

            // Series L is filled black between Points (from lsf) and Points2 (from lsb).
            var ol = new AreaSeries()
            {
                Title = "L",
                Color = OxyColors.Green,
                Fill = OxyColors.Black,
                MarkerType = MarkerType.None,
                MarkerSize = 2,
                MarkerFill = OxyColor.FromAColor(200, OxyColors.RosyBrown)
            };

            // Series L is added after F, so its black fill is drawn over F.
            m.Series.Add(ol);

            // Point order in lsf and lsb determines the polygon that AreaSeries fills between the
            // two lines.
            foreach (Coord c in lsf)
                ol.Points.Add(new DataPoint(c.X, c.Y));

            // cover

            foreach (Coord c in lsb)
                ol.Points2.Add(new DataPoint(c.X, c.Y));

            #endregion

            // The caller receives the finished model with axes, annotations and both series
            // attached.
            return m;
        }
    }
}
