/*
 * Builds the data behind longitudinal profile plots and answers queries made from them.
 * LoadProfilePlotData turns a named profile's ordered link list into segments for one of two plot
 * slots, pairing each with a comparison segment built from CompLinks and CompNodes.
 * FindLinkByIntenalPoint hit-tests the segments that load produced, and FindProfilePathNearLink
 * lists up to two links on each side of a given link. GetSimulationTimeline numbers the first
 * node's result times, and EventFromPlot forwards plot events to mainForm. The plot slots are
 * shared state that each load empties before refilling.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SwmmEngine
{
    public partial class SwmmManager
    {
        /// <summary>
        /// Returns 1 when the profile name is unknown, 2 when a listed link is missing, 3 when a
        /// link's inlet or outlet node is missing, and 0 otherwise; on 2 or 3 the slot keeps the
        /// segments added before the failing link.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int LoadProfilePlotData(string profile, int numProf)
        {
            if (numProf == 1)
            {
                ProfilePlot.Segments.Clear();
                CompProfilePlot.Segments.Clear();
                ProfilePlot.ProfileName = profile;
                CompProfilePlot.ProfileName = profile;
            }
            else
            {
                ProfilePlot2.Segments.Clear();
                ProfilePlot2.ProfileName = profile;
            }
            // This runs for both slots, so loading slot 1 also empties the second comparison plot.
            CompProfilePlot2.Segments.Clear();
            CompProfilePlot2.ProfileName = profile;

            if (Profiles.ContainsKey(profile))
            {
                var linkNames = Profiles[profile];
                //start with the first link
                double progressive = 0;
                // Nothing in the loop sets this false, so each segment gets its start node and
                // start distance.
                bool setStartNodes = true;
                foreach (string linkName in linkNames)
                {
                    if (!Links.ContainsKey(linkName))
                    {
                        return 2;
                    }
                    var link = Links[linkName];
                    SwmmLink link2 = null;
                    if (CompLinks.ContainsKey(linkName))
                    {
                        link2 = CompLinks[linkName];
                    }

                    SwmmNode node1 = null;
                    if (Nodes.ContainsKey(link.NodeIN))
                    {
                        node1 = Nodes[link.NodeIN];
                    }
                    SwmmNode node2 = null;
                    if (Nodes.ContainsKey(link.NodeOUT))
                    {
                        node2 = Nodes[link.NodeOUT];
                    }
                    if (node1 == null || node2 == null)
                    {
                        return 3;
                    }
                    SwmmNode node3 = null;
                    if (CompNodes.ContainsKey(link.NodeIN))
                    {
                        node3 = CompNodes[link.NodeIN];
                    }
                    SwmmNode node4 = null;
                    if (CompNodes.ContainsKey(link.NodeOUT))
                    {
                        node4 = CompNodes[link.NodeOUT];
                    }

                    var profSegment = new ProfileSegment();
                    var profSegment2 = new ProfileSegment();
                    profSegment.Link = link;
                    profSegment2.Link = link2;

                    if (setStartNodes)
                    {
                        profSegment.Node1 = node1;
                        profSegment.ProgN1 = progressive;
                        profSegment2.Node1 = node3;
                        profSegment2.ProgN1 = progressive;
                    }

                    // Distances accumulate along the profile. With lengths 100, 0 and 50, the
                    // segments span 0–100, 100–(100 + nodeWidth) and then another 50, so a
                    // zero-length link still takes up width.
                    if (link.Length > 0)
                    {
                        progressive += link.Length;
                    }
                    else
                    {
                        progressive += ProfileSegment.nodeWidth;
                    }

                    profSegment.ProgN2 = progressive;
                    profSegment.Node2 = node2;
                    profSegment2.ProgN2 = progressive;
                    profSegment2.Node2 = node4;

                    // The comparison nodes take the base elevations and the comparison link takes
                    // the base offsets. These objects are changed in place, so the comparison
                    // model itself keeps the base geometry after the load.
                    if (compNodeFlag && hasCompareFiles)
                    {
                        // Returns 0 without adding the current segment, leaving only the segments
                        // built so far.
                        if (profSegment2.Node1 == null || profSegment2.Node2 == null)
                        {
                            return 0;
                        }
                        profSegment2.Node1.Elev = node1.Elev;
                        profSegment2.Node2.Elev = node2.Elev;
                        // Link is link2, which is null when the comparison model lacks this link
                        // name; the segment then takes the base link, whose offsets it would get.
                        if (profSegment2.Link != null)
                        {
                            profSegment2.Link.OffsetIN = link.OffsetIN;
                            profSegment2.Link.OffsetOUT = link.OffsetOUT;
                        }
                        else
                            profSegment2.Link = link;
                    }

                    if (numProf == 1)
                    {
                        ProfilePlot.Segments.Add(profSegment);
                        CompProfilePlot.Segments.Add(profSegment2);
                    }
                    else
                    {
                        ProfilePlot2.Segments.Add(profSegment);
                        CompProfilePlot2.Segments.Add(profSegment2);
                    }
                }
                return 0;
            }
            return 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dictionary<int, DateTime> GetSimulationTimeline()
        {
            // The `step += 1` expression yields the incremented value, so keys run 1, 2, 3… in
            // result order. With no nodes the dictionary comes back empty.
            var tempTimeline = new Dictionary<int, DateTime>();
            if (Nodes.Count > 0)
            {
                int step = 0;
                foreach (var nodeResult in Nodes.First().Value.Results)
                {
                    tempTimeline.Add(
                        step += 1,
                        nodeResult.Time
                    );
                }
            }
            return tempTimeline;
        }

        public void EventFromPlot(SwmmNode node, SwmmLink link, SwmmSubc subc, PLOT_ACTION plotAction, SwmmRaingage rg = null)
        {            
            // Does nothing when mainForm is null.
            mainForm?.EventFromPlot(node, link, subc, plotAction, rg);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SwmmLink FindLinkByIntenalPoint(double X, double Y, int numProf)
        {
            // Any value other than 1 selects the second plot slot.
            var profileSegments = numProf == 1 ? ProfilePlot.Segments : ProfilePlot2.Segments;
            foreach (var profileSegment in profileSegments)
            {
                // A hit needs X strictly inside the segment, more than nodeWidth away from each
                // node. With ProgN1 = 0 and ProgN2 = 100, X must lie between nodeWidth and 100 −
                // nodeWidth. Y must lie above the lower node Elev and below the higher Rim. The
                // first matching segment wins.
                if (X > profileSegment.ProgN1 + ProfileSegment.nodeWidth && X < profileSegment.ProgN2 - ProfileSegment.nodeWidth)
                {
                    if (Y > Math.Min(profileSegment.Node1.Elev, profileSegment.Node2.Elev))
                    {
                        if (Y < Math.Max(profileSegment.Node1.Rim, profileSegment.Node2.Rim))
                        {
                            return profileSegment.Link;
                        }
                    }
                }
            }
            return null;
        }

        public List<string> FindProfilePathNearLink(SwmmLink link)
        {
            List<string> path = new List<string>();
            if (link == null)
                return null;

            // On a dictionary, FirstOrDefault returns a default pair whose Value is null when
            // nothing matches. When several links meet at a node, the first one in enumeration
            // order is taken.
            SwmmLink foundL1 = Links.FirstOrDefault(
                kvLinks => kvLinks.Value.NodeOUT == link.NodeIN
            ).Value;
            SwmmLink foundL2 = Links.FirstOrDefault(
                kvLinks => kvLinks.Value.NodeIN == link.NodeOUT
            ).Value;

            SwmmLink lnk = null;
            if (foundL1 != null)
            {
                // Steps one more link upstream, from the inlet of the link already found.
                lnk = Links.FirstOrDefault(kvLinks => kvLinks.Value.NodeOUT == foundL1.NodeIN).Value;
            }
            SwmmLink lnk2 = null;
            if (foundL2 != null)
            {
                // Steps one more link downstream, from the outlet of the link already found.
                lnk2 = Links.FirstOrDefault(kvLinks => kvLinks.Value.NodeIN == foundL2.NodeOUT).Value;
            }

            // Names are added in flow order: two links upstream, one upstream, the link itself,
            // one downstream, then two downstream. Any neighbour that is not found is left out.
            if (lnk != null)
                path.Add(lnk.Name);
            if (foundL1 != null)
                path.Add(foundL1.Name);
            path.Add(link.Name);
            if (foundL2 != null)
                path.Add(foundL2.Name);
            if (lnk2 != null)
                path.Add(lnk2.Name);
            return path;
        }
    }
}
