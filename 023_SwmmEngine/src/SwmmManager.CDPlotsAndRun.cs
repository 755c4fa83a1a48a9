/*
 * Computes the drawing extent of the model and opens the plot, profile, settings, report and run
 * windows for the manager's data. The extent comes from the Nodes, Raingages, Links and Subcs
 * dictionaries. Chart requests are looked up by element name and handed to SwmmControl. Time
 * series, curve and transect plots each host a UC_TableGraph inside a FormGraph. A simulation run
 * goes through a modal dialog, and only on OK does it reset state, repoint the input, report and
 * output paths, and reload the structure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

namespace SwmmEngine
{
    public partial class SwmmManager
    {
        /// <summary>
        /// Node and raingage positions form one point set, and link and subcatchment vertices form
        /// another. The min and max of each axis are taken per set, and the wider of the two ranges
        /// wins. Each side is then padded by 5% of the span. Example: x from 100 to 300 gives a
        /// span of 200, so bl.X = 90 and ur.X = 310. Both sets need at least one point, or Max
        /// throws on the empty sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetMaxProjectExtend(out Coord bl, out Coord ur)
        {
            var swmmCoordinates = Nodes.Values.Select(n => new Coord(n.Position.Xcoord, n.Position.Ycoord)).ToList();

            //Get max min project  from Raingages 
            swmmCoordinates.AddRange(Raingages.Values.Select(n => new Coord(n.Position.Xcoord, n.Position.Ycoord)).ToList());

            //Get max min project  from Nodes and Raingages
            var maxNodeCoord = new Coord { X = swmmCoordinates.Max(c => c.X), Y = swmmCoordinates.Max(c => c.Y) };
            var minNodeCoord = new Coord { X = swmmCoordinates.Min(c => c.X), Y = swmmCoordinates.Min(c => c.Y) };

            //Get max min project  from Links
            var listOfVertices = new List<Coord>();
            // Flattens the vertex collections of every link into one list so a single Min/Max pass
            // covers them.
            Links.Values.Select(l => l.Vertices).ToList().ForEach(v => listOfVertices.AddRange(v.Coordinates));
            //Get max min project  from Subcs
            Subcs.Values.Select(l => l.Vertices).ToList().ForEach(v => listOfVertices.AddRange(v.Coordinates));

            var maxVertices = new Coord { X = listOfVertices.Max(c => c.X), Y = listOfVertices.Max(c => c.Y) };
            var minVertices = new Coord { X = listOfVertices.Min(c => c.X), Y = listOfVertices.Min(c => c.Y) };

            //compare between Nodes extend and Links extend
            var urxCoord = maxNodeCoord.X > maxVertices.X ? maxNodeCoord.X : maxVertices.X;
            var uryCoord = maxNodeCoord.Y > maxVertices.Y ? maxNodeCoord.Y : maxVertices.Y;
            var blxCoord = minNodeCoord.X < minVertices.X ? minNodeCoord.X : minVertices.X;
            var blyCoord = minNodeCoord.Y < minVertices.Y ? minNodeCoord.Y : minVertices.Y;

            //add a space between extrem points and boarders of project
            var deltaX = urxCoord - blxCoord;
            // The span is measured before padding, so both sides grow by the same amount; a zero
            // span adds no margin.
            blxCoord -= deltaX * 0.05;
            urxCoord += deltaX * 0.05;
            var deltaY = uryCoord - blyCoord;
            blyCoord -= deltaY * 0.05;
            uryCoord += deltaY * 0.05;

            ur = new Coord() { X = urxCoord, Y = uryCoord };
            bl = new Coord() { X = blxCoord, Y = blyCoord };
        }

        public void GetGraphScreenshot(bool save)
        {
            mainForm.ScreenShotGraph(save);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CDPlotSettings(Point location)
        {
            // The dialog is opened for the CD context.
            PlotSettingForm pt = new PlotSettingForm(CONTEXT.CD);

            //Display the settings windows at the same position as the graph
            location.Y = location.Y - pt.Size.Height / 3;
            pt.Location = location;
            // Settings are saved and the view refreshed only when the user confirms with OK;
            // Cancel changes nothing.
            if (pt.ShowDialog() == DialogResult.OK)
            {
                SaveSettings();
                SwmmControl.UpdateView();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CDPlotProfile(string profName, List<string> newProfileLinks = null)
        {
            // A new link list is stored under profName only if that name is not already present,
            // so an existing profile keeps its links. An empty list is still registered but opens
            // no window.
            if (newProfileLinks != null)
            {
                if (!Profiles.ContainsKey(profName))
                    Profiles.Add(profName, newProfileLinks);

                if (newProfileLinks.Count == 0)
                    return;
            }

            //Create the graph
            FormGraph swmmGraphCD = new FormGraph(CONTEXT.PROFILE, null, "");
            // The profile control reads its data from this manager by name, and the window is
            // shown without blocking.
            UC_Profiles profile = new UC_Profiles(this, profName);
            profile.Dock = DockStyle.Fill;
            swmmGraphCD.SetProfile(profile);
            swmmGraphCD.panelMain.Controls.Add(profile);
            swmmGraphCD.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CDPlotChart(string name, swmm_Object elType)
        {
            // Units are pushed to the control before any graph so the axes match the project.
            var thisUnit = GetUnits();
            SwmmControl.SetUnits(thisUnit);

            switch (elType)
            {
                case swmm_Object.swmm_NODE:
                    {
                        // Unknown names return silently without touching the current graph.
                        if (!Nodes.ContainsKey(name))
                            return;
                        SwmmControl.PlotNodeGraph(GetProject(false), Nodes[name]);
                        break;
                    }
                case swmm_Object.swmm_SUBCATCH:
                    {
                        if (!Subcs.ContainsKey(name))
                            return;
                        SwmmControl.PlotSubcGraph(GetProject(true), Subcs[name]);
                        break;
                    }
                case swmm_Object.swmm_LINK:
                    {
                        if (!Links.ContainsKey(name))
                            return;
                        SwmmControl.PlotLinkGraph(GetProject(true), Links[name]);
                        break;
                    }
                // The system case clears the graph; any other element type does nothing.
                case swmm_Object.swmm_SYSTEM:
                    {
                        SwmmControl.ResetGraph();
                        break;
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CDRunSwmm(string inp, double periods)
        {
            // Returns -1 when the dialog is not accepted, 0 otherwise.
            RunSwmmForm swmm = new RunSwmmForm(inp, periods, true);
            if (swmm.ShowDialog() == DialogResult.OK)
            {
                // State is reset before the paths change, so the reload reads the new files.
                Reset(false, true, false);
                inpFilePath = inp;
                // Drops the last four characters of the input path. For example, "model.inp"
                // becomes "model.rpt" and "model.out".
                reportFilePath = inp.Substring(0, inp.Length - 4) + ".rpt";
                outFilePath = inp.Substring(0, inp.Length - 4) + ".out";
                ManageTemporaryFiles(FILE_ACTION.CLEAR_SWMM);
                LoadSwmmStructure(true);
                // Counts as simulated only when the error text equals "No errors" exactly.
                IsInpSimulated = swmm.Errors == "No errors";
            }
            else
                return -1;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CDUpdateINPFields(string inp, string inpCD)
        {
            // Replaces the active model with one read from inpCD and writes it out to inp;
            // afterwards activeModel holds the inpCD content.
            activeModel = new Swmm();
            activeModel.ReadInp(inpCD);
            activeModel.WriteINP(inp, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CDSwmmReport()
        {
            // Opens a modal MainForm tied to this manager with the flag set.
            var swmmReport = new MainForm(this, true);
            swmmReport.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CDPlotTimeSerie(SwmmTimeSerie ts, UdmStrings udm, bool onlyPlot = false)
        {
            FormGraph graphForm = new FormGraph(CONTEXT.RESULT, null, "");
            // UC_TableGraph takes a time series, curve or transect, and here only the time series
            // is passed.
            UC_TableGraph tableGraph = new UC_TableGraph(ts, null, null, udm);
            tableGraph.SetFromCD(onlyPlot);
            tableGraph.Dock = DockStyle.Fill;
            graphForm.Size = new Size(1200, 600);
            graphForm.panelMain.Controls.Add(tableGraph);
            // onlyPlot switches to manual positioning instead of centring on screen.
            graphForm.StartPosition = onlyPlot ? FormStartPosition.Manual : FormStartPosition.CenterScreen;
            graphForm.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CDPlotCurve(SwmmCurve cu, UdmStrings udm, bool onlyPlot = false)
        {
            // The title includes the curve type, and this window always centres on its parent.
            FormGraph graphForm = new FormGraph(CONTEXT.PROPERTIES, null, "Curve " + cu.CURVE.Type);

            UC_TableGraph tableGraph = new UC_TableGraph(null, cu, null, udm);
            tableGraph.SetFromCD(onlyPlot);
            tableGraph.Dock = DockStyle.Fill;
            graphForm.Size = new Size(800, 600);
            graphForm.panelMain.Controls.Add(tableGraph);
            graphForm.StartPosition = FormStartPosition.CenterParent;
            graphForm.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CDPlotTransect(SwmmTransect tr, UdmStrings udm, bool onlyPlot = false)
        {
            // Transects use the CD context and a narrow 414-pixel window.
            FormGraph transectSectionForm = new FormGraph(CONTEXT.CD, null, "Transect");
            UC_TableGraph transectGraph = new UC_TableGraph(null, null, tr, udm);
            transectGraph.SetFromCD(onlyPlot);
            transectGraph.Dock = DockStyle.Fill;

            transectSectionForm.Size = new Size(414, 600);
            transectSectionForm.panelMain.Controls.Add(transectGraph);
            transectSectionForm.StartPosition = onlyPlot ? FormStartPosition.Manual : FormStartPosition.CenterScreen;
            transectSectionForm.ShowDialog();
        }
    }
}
