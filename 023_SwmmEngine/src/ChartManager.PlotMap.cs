/*
 * Builds an OxyPlot map of the drainage network from a SwmmManager and returns it as a new
 * PlotModel. The axes are pinned to the stored map corners, or to the project extent when a corner
 * is missing. Annotations are then appended in a fixed order: rain gages, subcatchment polygons
 * with dashed lines to their outlets, links with type-dependent colour and markers, and finally
 * nodes. Each annotation's Tag holds the model object it stands for. UpdateLabels runs on the
 * finished model before it is returned.
 */
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SwmmEngine
{
    public partial class ChartManager
    {
        /// <summary>
        /// Builds a fresh model on every call. Nothing is reused between calls, so each call
        /// returns a separate set of annotations.
        /// </summary>
        public PlotModel PlotMap(SwmmManager swmm)
        {
            PlotModel plotModel = new PlotModel();

            plotModel.Title = "Dynamic Load View";
            // Cartesian plot type keeps the x and y scales equal, so map shapes and the marker
            // rotation angles computed below are not distorted.
            plotModel.PlotType = PlotType.Cartesian;

            // Style the Plot
            plotModel.PlotAreaBorderThickness = new OxyThickness(0);
            plotModel.PlotMargins = new OxyThickness(0);
            plotModel.Padding = new OxyThickness(0);
            // The first three entries of BackColor are read as red, green and blue and cast to
            // byte.
            plotModel.PlotAreaBackground = OxyColor.FromRgb((byte)ChartSettings.BackColor[0], (byte)ChartSettings.BackColor[1], (byte)ChartSettings.BackColor[2]);

            var bottomLeft = swmm.MapBottomLeft;
            var upperRight = swmm.MapUpperRight;
            // Both corners are replaced through the out parameters when either one is missing, so
            // the two corners always come from the same source.
            if (bottomLeft == null || upperRight == null)
                swmm.GetMaxProjectExtend(out bottomLeft, out upperRight);

            // The axis is clamped to the map extent and its label formatter returns an empty
            // string, so no tick text is drawn. Only the coordinate frame remains.
            var xAxis = new LinearAxis
            {
                Position = AxisPosition.Bottom,
                TickStyle = TickStyle.None,
                Maximum = upperRight.X,
                Minimum = bottomLeft.X,
                LabelFormatter = delegate (double value) { return ""; }
            };
            plotModel.Axes.Add(xAxis);

            var yAxis = new LinearAxis
            {
                Position = AxisPosition.Left,
                TickStyle = TickStyle.None,
                Maximum = upperRight.Y,
                Minimum = bottomLeft.Y,
                LabelFormatter = delegate (double value) { return ""; }
            };
            plotModel.Axes.Add(yAxis);

            // Rain gages are placed at their stored position and labelled with their dictionary
            // key, with the text below the marker.
            foreach (var rgKv in swmm.Raingages)
            {
                var rgAnn = new PointAnnotation
                {
                    Tag = rgKv.Value,
                    Text = rgKv.Key,
                    FontSize = 10,
                    Size = 10,
                    X = rgKv.Value.Position.Xcoord,
                    Y = rgKv.Value.Position.Ycoord,
                    Shape = MarkerType.Square,
                    Fill = OxyColors.LightBlue,
                    Stroke = OxyColors.DarkBlue,
                    StrokeThickness = 2,
                    TextVerticalAlignment = VerticalAlignment.Bottom
                };
                plotModel.Annotations.Add(rgAnn);
            }

            foreach (var kv in swmm.Subcs)
            {
                // Fill alpha is 80 out of 255, so the polygon stays translucent and items drawn
                // beneath it remain visible.
                PolygonAnnotation pgAnn = new PolygonAnnotation
                {
                    Tag = kv.Value,
                    Text = kv.Key,
                    FontSize = ChartSettings.MapSubcFontSize,
                    LineStyle = LineStyle.Solid,
                    Fill = OxyColor.FromAColor(80, OxyColors.LightGreen),
                    Stroke = OxyColors.DarkGreen,
                    StrokeThickness = 2
                };

                // Polygon points follow the stored vertex order, and that order defines the
                // outline.
                kv.Value.Vertices.Coordinates.ForEach(x => pgAnn.Points.Add(new DataPoint(x.X, x.Y)));

                plotModel.Annotations.Add(pgAnn);

                // The outlet line starts at the plain mean of the vertices, not the area centroid.
                // For example, the vertices (0,0), (4,0), (4,2), (0,2) give (2,1).
                Coord coord = new Coord();
                kv.Value.Vertices.Coordinates.ForEach(x => { coord.X += x.X; coord.Y += x.Y; });

                coord.X /= kv.Value.Vertices.Coordinates.Count;
                coord.Y /= kv.Value.Vertices.Coordinates.Count;

                // When no node key matches the outlet, FirstOrDefault yields a default pair whose
                // Value is null. That null sends control to the subcatchment lookup below.
                SwmmNode swmmNode = swmm.Nodes.FirstOrDefault(x => x.Key == kv.Value.SUBC.Outlet).Value;

                if (swmmNode != null)
                {
                    PolylineAnnotation outfallLn = new PolylineAnnotation
                    {
                        Tag = kv.Value,
                        LineStyle = LineStyle.Dash,
                        StrokeThickness = 0.5,
                        Color = OxyColors.Black
                    };

                    outfallLn.Points.Add(new DataPoint(coord.X, coord.Y));
                    outfallLn.Points.Add(new DataPoint(swmmNode.Position.Xcoord, swmmNode.Position.Ycoord));

                    plotModel.Annotations.Add(outfallLn);
                }
                else
                {
                    // An outlet may also name another subcatchment. In that case the line ends at
                    // that subcatchment's vertex mean. When neither lookup matches, no outlet line
                    // is drawn.
                    SwmmSubc swmmSubc = swmm.Subcs.FirstOrDefault(x => x.Key == kv.Value.SUBC.Outlet).Value;

                    if (swmmSubc != null)
                    {
                        Coord outletCoord = new Coord();
                        swmmSubc.Vertices.Coordinates.ForEach(x => { outletCoord.X += x.X; outletCoord.Y += x.Y; });

                        outletCoord.X /= swmmSubc.Vertices.Coordinates.Count;
                        outletCoord.Y /= swmmSubc.Vertices.Coordinates.Count;

                        PolylineAnnotation outletLn = new PolylineAnnotation
                        {
                            Tag = kv.Value,
                            LineStyle = LineStyle.Dash,
                            StrokeThickness = 0.5,
                            Color = OxyColors.Black
                        };

                        outletLn.Points.Add(new DataPoint(coord.X, coord.Y));
                        outletLn.Points.Add(new DataPoint(outletCoord.X, outletCoord.Y));

                        plotModel.Annotations.Add(outletLn);
                    }
                }
            }

            foreach (var kv in swmm.Links)
            {
                SwmmLink swmmLink = kv.Value;

                PolylineAnnotation linkLine = new PolylineAnnotation
                {
                    Tag = swmmLink,
                    FontSize = ChartSettings.MapLinkFontSize,
                    LineStyle = LineStyle.Solid,
                    Color = OxyColors.Goldenrod,
                    StrokeThickness = 2,
                    TextOrientation = AnnotationTextOrientation.AlongLine
                };

                // The link type picks the line colour and the marker outline. Cases 1 to 4 set
                // both. Any other value keeps the Goldenrod colour and leaves the marker without
                // an outline.
                int lc = swmmLink.LinkTypeInt;

                PointAnnotation linkLabel = new PointAnnotation();
                linkLabel.FontSize = ChartSettings.MapLinkFontSize;
                linkLabel.Stroke = OxyColors.Black;
                linkLabel.StrokeThickness = 0.5;
                linkLabel.Shape = MarkerType.Custom;
                linkLabel.Size = 10;

                switch (lc)
                {
                    case 1:
                        // The chained assignment gives the marker fill and the link line the same
                        // colour.
                        linkLabel.Fill = linkLine.Color = OxyColors.Pink;

                        var ptl = new List<ScreenPoint>();
                        int rc = 0;

                        // Steps 0 to 36 inclusive give 37 points on a radius-1 circle, 10 degrees
                        // apart. The last point repeats the first because cos and sin of 2π equal
                        // those of 0.
                        while (rc <= 36)
                        {
                            double rRad = 2 * Math.PI * rc / 36;
                            ptl.Add(new ScreenPoint(Math.Cos(rRad), Math.Sin(rRad)));
                            rc += 1;
                        }

                        // Three extra points run from the circle's right edge down and back to the
                        // centre line. This adds a tab to the circular outline.
                        ptl.Add(new ScreenPoint(1.0, 0.0));
                        ptl.Add(new ScreenPoint(1.0, -0.5));
                        ptl.Add(new ScreenPoint(0.0, -0.5));

                        linkLabel.CustomOutline = ptl.ToArray();
                        break;
                    case 2:
                        linkLabel.Fill = linkLine.Color = OxyColors.Orange;
                        // The points are joined in order: a diagonal, the top edge, the other
                        // diagonal, then the bottom edge. This crosses into an hourglass shape.
                        // Cases 3 and 4 differ from this one only in their first point.
                        linkLabel.CustomOutline = new ScreenPoint[]
                        {
                            new ScreenPoint(-0.5, -0.5),
                            new ScreenPoint(0.5, 0.5),
                            new ScreenPoint(-0.5, 0.5),
                            new ScreenPoint(0.5, -0.5)
                        };
                        break;
                    case 3:
                        linkLabel.Fill = linkLine.Color = OxyColors.Cyan;
                        linkLabel.CustomOutline = new ScreenPoint[]
                        {
                            new ScreenPoint(-0.5, 0.0),
                            new ScreenPoint(0.5, 0.5),
                            new ScreenPoint(-0.5, 0.5),
                            new ScreenPoint(0.5, -0.5)
                        };
                        break;
                    case 4:
                        linkLabel.Fill = linkLine.Color = OxyColors.Purple;
                        linkLabel.CustomOutline = new ScreenPoint[]
                        {
                            new ScreenPoint(0.0, -0.5),
                            new ScreenPoint(0.5, 0.5),
                            new ScreenPoint(-0.5, 0.5),
                            new ScreenPoint(0.5, -0.5)
                        };
                        break;
                }

                SwmmNode origin = null, destination = null;
                // A missing end node is simply left out of the polyline. The line then starts or
                // ends at an interior vertex instead.
                origin = swmm.Nodes.FirstOrDefault(x => x.Key == swmmLink.NodeIN).Value;
                destination = swmm.Nodes.FirstOrDefault(x => x.Key == swmmLink.NodeOUT).Value;

                if (origin != null)
                    linkLine.Points.Add(new DataPoint(origin.Position.Xcoord, origin.Position.Ycoord));

                // Interior vertices sit between the origin and the destination, so the points run
                // from the inlet node to the outlet node.
                swmmLink.Vertices.Coordinates.ForEach(x => linkLine.Points.Add(new DataPoint(x.X, x.Y)));

                if (destination != null)
                    linkLine.Points.Add(new DataPoint(destination.Position.Xcoord, destination.Position.Ycoord));

                plotModel.Annotations.Add(linkLine);

                // Type 0 gets no marker; its name is placed at the midpoint of the two end nodes.
                // This step and the marker placement below use the end nodes only when they were
                // found.
                if (lc == 0)
                {
                    linkLine.Text = swmmLink.Name;
                    if (origin != null && destination != null)
                        linkLine.TextPosition = new DataPoint((origin.Position.Xcoord + destination.Position.Xcoord) / 2, (origin.Position.Ycoord + destination.Position.Ycoord) / 2);
                    linkLine.TextColor = OxyColors.DarkGray;
                }
                else
                {
                    int ls;
                    ScreenPoint[] vertexP;
                    double angle;

                    linkLabel.Tag = swmmLink;
                    linkLabel.Text = swmmLink.Name;

                    // With interior vertices, the marker sits on the first vertex and faces the
                    // direction from the origin node toward it. When the origin is missing, the
                    // angle is 0 and the outline stays unrotated.
                    if (swmmLink.Vertices.Coordinates.Count != 0)
                    {
                        linkLabel.X = swmmLink.Vertices.Coordinates[0].X;
                        linkLabel.Y = swmmLink.Vertices.Coordinates[0].Y;
                        angle = origin != null ? Math.Atan2(linkLabel.Y - origin.Position.Ycoord, linkLabel.X - origin.Position.Xcoord) : 0;

                        var rotated = new List<ScreenPoint>();
                        vertexP = linkLabel.CustomOutline;

                        for (ls = 0; ls < vertexP.Length; ls++)
                        {
                            double x, y;
                            ScreenPoint xl = vertexP[ls];
                            // This rotates each outline point so that its (1,0) direction follows
                            // the link. For example, an angle of π/2 maps (1,0) to (0,-1). In
                            // screen space, where y grows downward, that points up, matching a
                            // link that heads upward on the map.
                            x = xl.X * Math.Cos(angle) + xl.Y * Math.Sin(angle);
                            y = -xl.X * Math.Sin(angle) + xl.Y * Math.Cos(angle);
                            rotated.Add(new ScreenPoint(x, y));
                        }

                        linkLabel.CustomOutline = rotated.ToArray();
                    }
                    else if (origin != null && destination != null)
                    {
                        // Without interior vertices, the marker sits at the midpoint of the two
                        // end nodes and is turned to the direction from origin to destination.
                        linkLabel.X = (origin.Position.Xcoord + destination.Position.Xcoord) / 2;
                        linkLabel.Y = (origin.Position.Ycoord + destination.Position.Ycoord) / 2;
                        angle = Math.Atan2(destination.Position.Ycoord - origin.Position.Ycoord, destination.Position.Xcoord - origin.Position.Xcoord);

                        // Adding 2π moves the angle into the range 0 to 2π. Cos and sin do not
                        // change, so the rotation result is the same.
                        if (angle < 0)
                            angle += 2 * Math.PI;

                        var rotated = new List<ScreenPoint>();
                        vertexP = linkLabel.CustomOutline;

                        for (ls = 0; ls < vertexP.Length; ls++)
                        {
                            double x, y;
                            ScreenPoint xl = vertexP[ls];
                            x = xl.X * Math.Cos(angle) + xl.Y * Math.Sin(angle);
                            y = -xl.X * Math.Sin(angle) + xl.Y * Math.Cos(angle);
                            rotated.Add(new ScreenPoint(x, y));
                        }

                        linkLabel.CustomOutline = rotated.ToArray();
                    }

                    linkLabel.TextColor = OxyColors.Gray;

                    // The marker is added only when one of the two branches above gave it a
                    // position. Otherwise its X and Y were never set.
                    if (swmmLink.Vertices.Coordinates.Count != 0 || (origin != null && destination != null))
                        plotModel.Annotations.Add(linkLabel);
                }
            }

            // Nodes are appended last, so they come after every link and subcatchment annotation
            // in the collection.
            foreach (var kv in swmm.Nodes)
            {
                PointAnnotation nodeAnnotation = new PointAnnotation();

                nodeAnnotation.Tag = kv.Value;
                nodeAnnotation.Text = kv.Key;
                nodeAnnotation.FontSize = ChartSettings.MapNodeFontSize;
                nodeAnnotation.Size = 10;
                nodeAnnotation.X = kv.Value.Position.Xcoord;
                nodeAnnotation.Y = kv.Value.Position.Ycoord;
                nodeAnnotation.Shape = MarkerType.Circle;
                nodeAnnotation.Fill = OxyColors.DodgerBlue;
                nodeAnnotation.Stroke = OxyColors.Blue;
                // The DodgerBlue circle is the default. It stays for type 0 and for any type not
                // matched below.
                nodeAnnotation.StrokeThickness = 1;

                switch (kv.Value.NodeTypeInt)
                {
                    case 1:
                        nodeAnnotation.Shape = MarkerType.Custom;
                        // Outline offsets are in screen space, where positive y points down. The
                        // apex at (0, 0.5) therefore makes a triangle pointing downward.
                        nodeAnnotation.CustomOutline = new ScreenPoint[]
                        {
                            new ScreenPoint(-0.5, -0.5),
                            new ScreenPoint(0.5, -0.5),
                            new ScreenPoint(0.0, 0.5)
                        };
                        nodeAnnotation.Fill = OxyColors.LightBlue;
                        break;
                    case 2:
                        nodeAnnotation.Shape = MarkerType.Square;
                        nodeAnnotation.Fill = OxyColors.Orange;
                        break;
                    case 3:
                        nodeAnnotation.Shape = MarkerType.Diamond;
                        nodeAnnotation.Fill = OxyColors.Purple;
                        break;
                }

                plotModel.Annotations.Add(nodeAnnotation);
            }
            // UpdateLabels receives the model only after every annotation has been added.
            UpdateLabels(plotModel);
            return plotModel;
        }
    }
}
