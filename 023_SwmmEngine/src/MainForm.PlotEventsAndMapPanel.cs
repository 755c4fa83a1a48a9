/*
 * Routes requests from the plot views into the main form and manages the map panel and its
 * backdrop image. EventFromPlot clears the content panel down to the property grid and sizes the
 * left splitter for the action. It then handles only the first non-null of node, link,
 * subcatchment and rain gage, in that order, and returns. ShowMapPanel and ChooseMapBackdrop share
 * the isInitialized flag, which decides whether the backdrop command inserts or removes the image.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SwmmEngine
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shows properties, a time-series chart, a tree location or a link profile for one map
        /// object; with no object given, the grid shows a fresh Options instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EventFromPlot(SwmmNode node, SwmmLink link, SwmmSubc subc, PLOT_ACTION plotAction, SwmmRaingage rg = null)
        {
            // keep only the property grid in the content panel
            foreach (Control control in contentSplitter.Panel2.Controls)
                if (control != propertyGrid)
                    contentSplitter.Panel2.Controls.Remove(control);

            // The splitter only shrinks for properties when it is already wide, so 800 becomes 300
            // while 450 is kept.
            if (plotAction == PLOT_ACTION.PROPERTIES)
            {
                if (leftSplitter.SplitterDistance >= 600)
                    leftSplitter.SplitterDistance = 300;
            }
            else if (plotAction == PLOT_ACTION.TIME_SERIES)
            {
                // Comparison gets half the form width for two series and a single scenario gets a
                // third.
                if (swmmManager.CompareScenario)
                    leftSplitter.SplitterDistance = Width / 2;
                else
                    leftSplitter.SplitterDistance = Width / 3;
            }

            // A node wins over any link, subcatchment or gage passed in the same call, because
            // this branch always returns.
            if (node != null)
            {
                if (plotAction == PLOT_ACTION.PROPERTIES)
                {
                    propertyGrid.Show();
                    // Unlike the link and subcatchment branches, SelectedObject is not assigned
                    // here, so the grid's object comes only from BindProperties.
                    BindProperties(node, null, null, null, null);
                }
                else if (plotAction == PLOT_ACTION.TIME_SERIES)
                {
                    propertyGrid.Hide();
                    SwmmNode compareNode = null;
                    // The comparison object is looked up only when comparing and the comparison
                    // input has been simulated. A missing name gives the default pair, whose Value
                    // is null, so the chart then gets no comparison node.
                    if (swmmManager.CompareScenario && swmmManager.IsInpCompSimulated)
                        compareNode = swmmManager.CompNodes.FirstOrDefault(kvp => kvp.Key == node.Name).Value;

                    // The new chart replaces the reference held in nodeChart, and the earlier
                    // chart was removed from the panel at the top of the method.
                    nodeChart = new UC_NodeChart(swmmManager, node, swmmManager.GetProject(true), swmmManager.GetUnits(),
                                                 compareNode, swmmManager.GetCompareProject(true), true);
                    nodeChart.Dock = DockStyle.Fill;
                    contentSplitter.Panel2.Controls.Add(nodeChart);
                    // Labels are rotated after the chart is docked and added; the link chart below
                    // rotates before adding.
                    nodeChart.RotateXLabels();
                }
                else if (plotAction == PLOT_ACTION.LOCATE)
                {
                    // LOCATE runs the toolbar handler for profileViewButton before searching the tree.
                    // Find with true searches all descendants, only the first match is selected,
                    // and no match leaves the selection unchanged.
                    OnToolbarClick(profileViewButton, EventArgs.Empty);
                    TreeNode[] nodeMapIds = nodesNode.Nodes.Find(node.Name, true);
                    if (nodeMapIds.Length != 0)
                    {
                        navigationTree.SelectedNode = nodeMapIds[0];
                        nodeMapIds[0].EnsureVisible();
                    }
                }
                return;
            }

            if (link != null)
            {
                if (plotAction == PLOT_ACTION.PROPERTIES)
                {
                    propertyGrid.Show();
                    propertyGrid.SelectedObject = link;
                    BindProperties(null, link, null, null, null);
                }
                else if (plotAction == PLOT_ACTION.TIME_SERIES)
                {
                    propertyGrid.Hide();
                    SwmmLink compareLink = null;
                    if (swmmManager.CompareScenario && swmmManager.IsInpCompSimulated)
                        compareLink = swmmManager.CompLinks.FirstOrDefault(kvp => kvp.Key == link.Name).Value;

                    linkChart = new UC_LinkChart(swmmManager, link, swmmManager.GetProject(true), swmmManager.GetUnits(),
                                                 compareLink, swmmManager.GetCompareProject(true), true);
                    linkChart.RotateXLabels();
                    linkChart.Dock = DockStyle.Fill;
                    contentSplitter.Panel2.Controls.Add(linkChart);
                }
                else if (plotAction == PLOT_ACTION.LOCATE)
                {
                    // Link location follows the node pattern, but searches under linksNode.
                    OnToolbarClick(profileViewButton, EventArgs.Empty);
                    TreeNode[] linkMapIds = linksNode.Nodes.Find(link.Name, true);
                    if (linkMapIds.Length != 0)
                    {
                        navigationTree.SelectedNode = linkMapIds[0];
                        linkMapIds[0].EnsureVisible();
                    }
                }
                else if (plotAction == PLOT_ACTION.PROFILE)
                {
                    // PROFILE is acted on only for links; for a node or subcatchment it just
                    // clears the panel and leaves the splitter as it was.
                    PlotProfileForLink(link);
                }
                return;
            }

            if (subc != null)
            {
                if (plotAction == PLOT_ACTION.PROPERTIES)
                {
                    propertyGrid.Show();
                    propertyGrid.SelectedObject = subc;
                    BindProperties(null, null, subc, null, null);
                }
                else if (plotAction == PLOT_ACTION.TIME_SERIES)
                {
                    propertyGrid.Hide();
                    SwmmSubc compareSubc = null;
                    if (swmmManager.CompareScenario && swmmManager.IsInpCompSimulated)
                        compareSubc = swmmManager.CompSubcs.FirstOrDefault(kvp => kvp.Key == subc.Name).Value;

                    // The subcatchment chart takes the same project, units and comparison inputs
                    // as the node and link charts, but without the final boolean argument.
                    subcChart = new UC_SubcChart(swmmManager, subc, swmmManager.GetProject(true), swmmManager.GetUnits(),
                                                 compareSubc, swmmManager.GetCompareProject(true));
                    subcChart.Dock = DockStyle.Fill;
                    subcChart.RotateXLabel();
                    contentSplitter.Panel2.Controls.Add(subcChart);
                }
                else if (plotAction == PLOT_ACTION.LOCATE)
                {
                    OnToolbarClick(profileViewButton, EventArgs.Empty);
                    TreeNode[] subcMapIds = subcatchmentsNode.Nodes.Find(subc.Name, true);
                    if (subcMapIds.Length != 0)
                    {
                        navigationTree.SelectedNode = subcMapIds[0];
                        subcMapIds[0].EnsureVisible();
                    }
                }
                return;
            }

            // A rain gage always shows its properties, whatever plotAction is.
            if (rg != null)
            {
                propertyGrid.Show();
                propertyGrid.SelectedObject = rg;
                BindProperties(null, null, null, rg, null);
                return;
            }

            // With no object, the grid is left visible on a new Options object so the panel is
            // never empty.
            propertyGrid.Show();
            propertyGrid.SelectedObject = new Options();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowMapPanel(bool refresh = false)
        {
            if (swmmManager.InpFile == "")
                return;

            // Once the map is hosted, a call without refresh stops here, and only refresh
            // reapplies the backdrop and layer handling.
            if (mainSplit.Panel2.Controls.Contains(mapView))
            {
                if (!refresh || mapView == null)
                    return;
            }
            else
            {
                // The map control is created once and reused across calls, even after it has been
                // taken out of the panel.
                if (mapView == null)
                    mapView = new UC_Map(swmmManager);

                mapView.Dock = DockStyle.Fill;
                mainSplit.Panel2.Controls.Add(mapView);
                // UpdatView runs only when the control is newly added, not on a refresh.
                mapView.UpdatView();
            }

            // The layer handlers run only when the stored backdrop path exists on disk. Each
            // OnLayerVisibilityClick call acts like a menu click, so a repeated refresh clicks
            // each layer again.
            if (File.Exists(swmmManager.MapBackdropPath))
            {
                OnLayerVisibilityClick(backdropLayerMenuItem, EventArgs.Empty);
                backdropMenuItem.Text = "";
                // isInitialized is set before the layer clicks, so any handler that reads it
                // already sees a backdrop in place.
                isInitialized = true;

                OnLayerVisibilityClick(gagesLayerMenuItem, EventArgs.Empty);
                OnLayerVisibilityClick(linksLayerMenuItem, EventArgs.Empty);
                OnLayerVisibilityClick(subcatchmentsLayerMenuItem, EventArgs.Empty);
                OnLayerVisibilityClick(nodesLayerMenuItem, EventArgs.Empty);
            }
            else
            {
                backdropMenuItem.Text = "";
                // Without a backdrop file the flag is still set, so the next ChooseMapBackdrop
                // call takes the removal branch.
                isInitialized = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChooseMapBackdrop(object sender, EventArgs e)
        {
            // The command works as a toggle: with no backdrop marked, it asks for a file,
            // otherwise it removes the current image.
            if (mapView != null && !isInitialized)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.RestoreDirectory = true;
                dialog.Title = "";
                dialog.Filter = "";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // valid starts at 1, and either extension check below can clear it to reject
                    // the choice before anything is loaded.
                    int valid = 1;
                    string extension = Path.GetExtension(dialog.FileName).ToLower();

                    if (extension == "" &&
                        !File.Exists(dialog.FileName.Substring(0, dialog.FileName.Length - 4) + ""))
                        valid = 0;

                    if (extension == "" &&
                        !File.Exists(dialog.FileName.Substring(0, dialog.FileName.Length - 4) + ""))
                        valid = 0;

                    if (valid != 0)
                    {
                        // The path and menu state are stored only after InsertImage returns, so a
                        // throwing insert leaves the manager's path unchanged.
                        mapView.InsertImage(dialog.FileName, extension);
                        swmmManager.MapBackdropPath = dialog.FileName;
                        backdropMenuItem.Text = "";
                        isInitialized = true;
                    }
                    else
                    {
                        // A rejected file changes neither the map nor the stored path or flag.
                        MessageBox.Show(null, "", "");
                    }
                }
            }
            else if (isInitialized)
            {
                // Clearing the path and the flag here lets the next call open the file dialog
                // again, as long as mapView still exists.
                mapView.RemoveImage(true);
                swmmManager.MapBackdropPath = "";
                backdropMenuItem.Text = "";
                isInitialized = false;
            }
        }
    }
}
