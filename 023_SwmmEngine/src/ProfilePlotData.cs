/*
 * Builds the point lists for a longitudinal profile plot of a chain of segments, each joining an
 * upstream node to a downstream node through a link, laid out along distance. The geometry methods
 * trace node inverts, node tops and link crowns, while the result methods trace the water surface
 * and mark flooded nodes. Results come either from a node's maximum result or from the first
 * result entry matched against a given time. Each method walks Segments in order and, at a
 * junction, looks one segment ahead to read the next link's inlet offset or depth. The
 * elevation-range methods use LINQ Min and Max, so they throw on an empty list.
 */
namespace SwmmEngine
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using OxyPlot;
    using OxyPlot.Annotations;
    using OxyPlot.Axes;
    using OxyPlot.Series;
    using OxyPlot.WindowsForms;

    public class ProfilePlotData
    {
        public string ProfileName { get; set; } = "";

        public List<ProfileSegment> Segments { get; set; } = new List<ProfileSegment>();

        /// <summary>
        /// Sums link lengths, so an empty list gives 0; lengths of 10 and 25 give 35.
        /// </summary>
        public double GetMaxLength()
        {
            double length = 0;
            Segments.ForEach(b => length += b.Link.Length);
            return length;
        }

        /// <summary>
        /// Lowest invert over both ends of every segment.
        /// </summary>
        public double GetMinElevation()
        {
            var minElevMax = Segments.Min(b => b.Node1.Elev);
            var minElevMin = Segments.Min(b => b.Node2.Elev);
            return Math.Min(minElevMax, minElevMin);
        }

        /// <summary>
        /// Highest node top, meaning invert plus maximum depth; a node at 100 with depth 3 counts
        /// as 103.
        /// </summary>
        public double GetMaxElevation()
        {
            double maxElevMax = Segments.Max(b => b.Node1.Elev + b.Node1.MaxDepth);
            double maxElevMin = Segments.Max(b => b.Node2.Elev + b.Node2.MaxDepth);
            return Math.Max(maxElevMax, maxElevMin);
        }

        /// <summary>
        /// Each node adds a left, centre and right point, and vertical steps are added at node
        /// edges where a link's inlet sits above the invert. The index i is kept only for the
        /// look-ahead into Segments[i + 1].
        /// </summary>
        public void GetSegmentsDataPoint(out List<Coord> bottom, out List<Coord> top, out List<Coord> topLink)
        {
            bottom = new List<Coord>();
            top = new List<Coord>();
            topLink = new List<Coord>();

            var i = 0;
            foreach (var s in Segments)
            {
                bottom.Add(new Coord(s.GetProgN1Left(), s.Node1.Elev));
                bottom.Add(new Coord(s.ProgN1, s.Node1.Elev));//fondo
                bottom.Add(new Coord(s.GetProgN1Right(), s.Node1.Elev));
                bottom.Add(new Coord(s.GetProgN1Right(), s.Node1.Elev + s.Link.OffsetIN));

                top.Add(new Coord(s.GetProgN1Left(), s.Node1.Elev + s.Node1.MaxDepth));
                top.Add(new Coord(s.ProgN1, s.Node1.Elev + s.Node1.MaxDepth));//techo
                top.Add(new Coord(s.GetProgN1Right(), s.Node1.Elev + s.Node1.MaxDepth));

                bottom.Add(new Coord(s.GetProgN2Left(), s.Node2.Elev));
                bottom.Add(new Coord(s.ProgN2, s.Node2.Elev));
                bottom.Add(new Coord(s.GetProgN2Right(), s.Node2.Elev));

                // The step for the next link's inlet needs a following segment, so the last
                // segment skips it; with Node2.Elev 100 and a next OffsetIN of 0.5, the point is
                // at 100.5.
                if (i < Segments.Count - 1 && s.Link.LinkTypeInt == 0)
                    bottom.Add(new Coord(s.GetProgN2Right(), s.Node2.Elev + Segments[i + 1].Link.OffsetIN));

                // Only links with LinkTypeInt 0 get a crown from FullDepth and the outlet offset;
                // other links are drawn up to the node top.
                if (s.Link.LinkTypeInt == 0)
                    topLink.Add(new Coord(s.GetProgN2Left(), s.Node2.Elev + s.Link.FullDepth + s.Link.OffsetOUT));
                else
                    topLink.Add(new Coord(s.GetProgN2Left(), s.Node2.Elev + s.Node2.MaxDepth));

                top.Add(new Coord(s.GetProgN2Left(), s.Node2.Elev + s.Node2.MaxDepth));
                top.Add(new Coord(s.ProgN2, s.Node2.Elev + s.Node2.MaxDepth));
                top.Add(new Coord(s.GetProgN2Right(), s.Node2.Elev + s.Node2.MaxDepth));

                topLink.Add(new Coord(s.GetProgN2Left(), s.Node2.Elev + s.Node2.MaxDepth));
                topLink.Add(new Coord(s.ProgN2, s.Node2.Elev + s.Node2.MaxDepth));
                topLink.Add(new Coord(s.GetProgN2Right(), s.Node2.Elev + s.Node2.MaxDepth));

                // The next link's crown starts at the right edge of this segment's downstream
                // node.
                if (i < Segments.Count - 1)
                {
                    if (Segments[i + 1].Link.LinkTypeInt == 0)
                        topLink.Add(new Coord(s.GetProgN2Right(), s.Node2.Elev + Segments[i + 1].Link.FullDepth + Segments[i + 1].Link.OffsetIN));
                    else
                        topLink.Add(new Coord(s.GetProgN2Right(), s.Node2.Elev + s.Node2.MaxDepth));
                }

                i++;
            }
        }

        /// <summary>
        /// wl starts at 0 and keeps the Node1 head until it is overwritten by a Node2 head; when no
        /// time-matched entry is found, the earlier value stays in place.
        /// </summary>
        public void GetWseProfile(out List<Coord> wse, bool max, DateTime dt)
        {
            wse = new List<Coord>();

            var i = 0;
            foreach (var s in Segments)
            {
                double wl = 0;
                if (max)
                    wl = s.Node1.NODE.Result.MaxHead;
                else
                {
                    var headDate = s.Node1.Results.FirstOrDefault(b => UnitRegistry.Fallback(b.Time, dt));
                    if (headDate != null)
                        wl = headDate.Head;
                }

                wse.Add(new Coord(s.GetProgN1Left(), wl));
                wse.Add(new Coord(s.ProgN1, wl));
                wse.Add(new Coord(s.GetProgN1Right(), wl));

                // When the water is at or below the inlet, the line steps up to the inlet height.
                if (wl <= s.Node1.Elev + s.Link.OffsetIN)
                    wse.Add(new Coord(s.GetProgN1Right(), s.Node1.Elev + s.Link.OffsetIN));

                if (max)
                    wl = s.Node2.NODE.Result.MaxHead;
                else
                {
                    var headDate = s.Node2.Results.FirstOrDefault(b => UnitRegistry.Fallback(b.Time, dt));
                    if (headDate != null)
                        wl = headDate.Head;
                }

                if (wl <= s.Node2.Elev + s.Link.OffsetOUT)
                    wse.Add(new Coord(s.GetProgN2Left(), s.Node2.Elev + s.Link.OffsetOUT));

                wse.Add(new Coord(s.GetProgN2Left(), wl));
                wse.Add(new Coord(s.ProgN2, wl));
                wse.Add(new Coord(s.GetProgN2Right(), wl));

                // Here wl is already the Node2 head, compared with the next segment's inlet
                // offset.
                if (i < Segments.Count - 1 && wl <= s.Node2.Elev + Segments[i + 1].Link.OffsetIN)
                    wse.Add(new Coord(s.GetProgN2Right(), s.Node2.Elev + Segments[i + 1].Link.OffsetIN));

                i++;
            }
        }

        /// <summary>
        /// A flooded node is marked at its rim. Node1 is checked only on the first segment, and
        /// after that each segment's Node2 is checked.
        /// </summary>
        public void GetFloodingPoints(out List<Coord> points, bool max, DateTime dt)
        {
            points = new List<Coord>();

            var i = 0;
            foreach (var s in Segments)
            {
                if (i == 0)
                {
                    // The else branch also runs when max is true but MaxFloodRate is not positive,
                    // so the time-matched entry is then tested.
                    if (max && s.Node1.NODE.Result.MaxFloodRate > 0)
                        points.Add(new Coord(s.ProgN1, s.Node1.Rim));
                    else
                    {
                        // A missing entry yields null, and a null flood fails the > 0 test, so no
                        // point is added.
                        double? flood = s.Node1.Results.FirstOrDefault(b => UnitRegistry.Fallback(b.Time, dt))?.OverFlow;
                        if (flood > 0)
                            points.Add(new Coord(s.ProgN1, s.Node1.Rim));
                    }
                }

                if (max && s.Node2.NODE.Result.MaxFloodRate > 0)
                    points.Add(new Coord(s.ProgN2, s.Node2.Rim));
                else
                {
                    double? flood = s.Node2.Results.FirstOrDefault(b => UnitRegistry.Fallback(b.Time, dt))?.OverFlow;
                    if (flood > 0)
                        points.Add(new Coord(s.ProgN2, s.Node2.Rim));
                }

                i++;
            }
        }
    }

}
