/*
 * Responds to a change of selection in the navigation tree. It works out what kind of model item
 * was picked from where the tree node sits, binds that item's properties, and fills the left panel
 * of the main split with a chart or table for it. Nodes, links and curves are found as
 * grandchildren of their category nodes. Subcatchments, time series and transects are found as
 * direct children of theirs. Charts for nodes, links and subcatchments are only built after the
 * input has been simulated. When scenario comparison is on and the comparison run is also
 * simulated, the matching item from the comparison collections goes to the chart as well.
 */
using OxyPlot;
using OxyPlot.Series;
using SwmmEngine;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace SwmmEngine
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Inlining is turned off, so this handler always runs as its own call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TreeSelectionChanged(object sender, TreeViewEventArgs e)
        {
            TreeNode selectNode = navigationTree.SelectedNode;
            // With no selection nothing changes, and the panel keeps whatever it last showed.
            if (selectNode == null) return;
            if (selectNode == rootNode)
            {
                // The root shows the manager's options, and the panel is left as it is.
                BindProperties(null, null, null, null, swmmManager.Opt);
                return;
            }
            // Top-level tree nodes have no parent, so the null-conditional makes this test false
            // instead of throwing.
            if (selectNode.Parent?.Parent == nodesNode)
            {
                SwmmNode node = (SwmmNode)navigationTree.SelectedNode.Tag;
                SwmmNode compNode = null;
                // Properties are bound before the simulation check, so an item from an unsimulated
                // input still shows its properties, just without a chart.
                BindProperties(node, null, null, null, null);
                if (!swmmManager.IsInpSimulated) return;
                if (swmmManager.CompareScenario && swmmManager.IsInpCompSimulated)
                {
                    // If no entry matches, FirstOrDefault returns a default pair whose Value is
                    // null, so the chart gets no comparison node.
                    KeyValuePair<string, SwmmNode> fl = swmmManager.CompNodes.FirstOrDefault(kvp => kvp.Value == node);
                    compNode = fl.Value;
                }
                // The panel is cleared first so that the new chart is the only control docked in
                // it.
                mainSplit.Panel1.Controls.Clear();
                nodeChart = new UC_NodeChart(swmmManager, node, swmmManager.GetProject(false), swmmManager.GetUnits(), compNode, swmmManager.GetCompareProject(false), false);
                nodeChart.Dock = DockStyle.Fill;
                mainSplit.Panel1.Controls.Add(nodeChart);
                return;
            }
            if (selectNode.Parent?.Parent == linksNode)
            {
                SwmmLink link = (SwmmLink)navigationTree.SelectedNode.Tag;
                SwmmLink compLink = null;
                // The link is also set on the property grid directly, before BindProperties runs.
                propertyGrid.SelectedObject = link;
                BindProperties(null, link, null, null, null);
                if (!swmmManager.IsInpSimulated) return;
                if (swmmManager.CompareScenario && swmmManager.IsInpCompSimulated)
                {
                    // The match is by value, compared with ==, not by key.
                    KeyValuePair<string, SwmmLink> fl = swmmManager.CompLinks.FirstOrDefault(kvp => kvp.Value == link);
                    compLink = fl.Value;
                }
                mainSplit.Panel1.Controls.Clear();
                linkChart = new UC_LinkChart(swmmManager, link, swmmManager.GetProject(false), swmmManager.GetUnits(), compLink, swmmManager.GetCompareProject(false), false);
                linkChart.Dock = DockStyle.Fill;
                mainSplit.Panel1.Controls.Add(linkChart);
                return;
            }
            if (selectNode.Parent == subcatchmentsNode)
            {
                SwmmSubc subc = (SwmmSubc)navigationTree.SelectedNode.Tag;
                SwmmSubc compSubc = null;
                propertyGrid.SelectedObject = subc;
                BindProperties(null, null, subc, null, null);
                if (!swmmManager.IsInpSimulated) return;
                if (swmmManager.CompareScenario && swmmManager.IsInpCompSimulated)
                {
                    // The rule is the same as for nodes: a missing match leaves compSubc null.
                    KeyValuePair<string, SwmmSubc> subc1 = swmmManager.CompSubcs.FirstOrDefault(kvp => kvp.Value == subc);
                    compSubc = subc1.Value;
                }
                mainSplit.Panel1.Controls.Clear();
                subcChart = new UC_SubcChart(swmmManager, subc, swmmManager.GetProject(false), swmmManager.GetUnits(), compSubc, swmmManager.GetCompareProject(false));
                subcChart.Dock = DockStyle.Fill;
                mainSplit.Panel1.Controls.Add(subcChart);
                return;
            }
            if (selectNode.Parent == timeSeriesNode)
            {
                mainSplit.Panel1.Controls.Clear();
                // If the tag is not a time series, the as-cast gives null and the panel stays
                // empty after the clear.
                SwmmTimeSerie timeSerie = selectNode.Tag as SwmmTimeSerie;
                if (timeSerie != null)
                {
                    tableGraph = new UC_TableGraph(timeSerie, null, null, swmmManager.GetUnits());
                    tableGraph.Dock = DockStyle.Fill;
                    mainSplit.Panel1.Controls.Add(tableGraph);
                }
                return;
            }
            // This is the same grandchild test as the node and link branches, written without the
            // null-conditional.
            if (selectNode.Parent != null && selectNode.Parent.Parent == curvesNode)
            {
                mainSplit.Panel1.Controls.Clear();
                SwmmCurve curve = selectNode.Tag as SwmmCurve;
                if (curve != null)
                {
                    tableGraph = new UC_TableGraph(null, curve, null, swmmManager.GetUnits());
                    tableGraph.Dock = DockStyle.Fill;
                    mainSplit.Panel1.Controls.Add(tableGraph);
                }
                return;
            }
            if (selectNode.Parent == transectsNode)
            {
                mainSplit.Panel1.Controls.Clear();
                SwmmTransect transect = selectNode.Tag as SwmmTransect;
                if (transect != null)
                {
                    tableGraph = new UC_TableGraph(null, null, transect, swmmManager.GetUnits());
                    tableGraph.Dock = DockStyle.Fill;
                    mainSplit.Panel1.Controls.Add(tableGraph);
                }
                return;
            }

            // Any other selection, such as a category node, clears the grid and the panel. Only
            // the nodeChart reference is dropped; the other chart fields keep their last value.
            propertyGrid.SelectedObject = null;
            mainSplit.Panel1.Controls.Clear();
            nodeChart = null;
        }
    }
}
