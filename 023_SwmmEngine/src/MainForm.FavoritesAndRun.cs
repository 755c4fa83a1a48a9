/*
 * Manages favourites for tree items and runs a simulation of the main or comparison input file.
 * Favourites are items in favoritesButton whose Tag holds the same SwmmNode, SwmmLink or SwmmSubc
 * object as the tree node, so membership checks compare Tag references. TreeMouseClick picks which
 * context-menu entry (add or remove) to show before AddFavorite or RemoveFavorite acts on the
 * selected node. RunSimulation reloads the model and tree after a confirmed run, and
 * ShowPlotSettings refreshes whichever view is current.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SwmmEngine
{
    public partial class MainForm : Form
    {
        // EVENTS ==============================================================

        #region Studio controls
        void TreeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Right)
                return;

            // Only level-3 nodes (nodes, links) and direct children of subcatchmentsNode get a
            // context menu; for anything else the menu is detached, so right-clicking shows
            // nothing.
            if (e.Node.Level != 3 && e.Node.Parent != subcatchmentsNode)
            {
                navigationTree.ContextMenuStrip = null;
                return;
            }

            addFavoriteMenuItem.Visible = true;
            removeFavoriteMenuItem.Visible = false;

            // Reference comparison of Tag objects: an item counts as a favourite only if it holds
            // the very object stored on this tree node.
            foreach (ToolStripItem node in favoritesButton.DropDownItems)
                if (e.Node.Tag == node.Tag)
                {
                    addFavoriteMenuItem.Visible = false;
                    removeFavoriteMenuItem.Visible = true;
                    break;
                }

            navigationTree.ContextMenuStrip = treeContextMenu;
        }

        void SelectNodeFromMenu(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Tag is SwmmNode)
            {
                var nodeName = e.ClickedItem.Tag as SwmmNode;
                // Find searches every descendant by TreeNode.Name; the first match is selected,
                // and if none matches the selection stays unchanged.
                var selection = nodesNode.Nodes.Find(nodeName.Name, true);

                if (selection.Length != 0)
                    navigationTree.SelectedNode = selection[0];
                return;
            }

            if (e.ClickedItem.Tag is SwmmLink)
            {
                var linkName = e.ClickedItem.Tag as SwmmLink;
                var selection = linksNode.Nodes.Find(linkName.Name, true);

                if (selection.Length != 0)
                    navigationTree.SelectedNode = selection[0];
                return;
            }

            if (e.ClickedItem.Tag is SwmmSubc)
            {
                var subcName = e.ClickedItem.Tag as SwmmSubc;
                var selection = subcatchmentsNode.Nodes.Find(subcName.Name, true);

                if (selection.Length != 0)
                    navigationTree.SelectedNode = selection[0];
            }
        }

        void RemoveFavorite(object sender, EventArgs e)
        {
            // Starts at -1 so that an empty favourites list removes nothing; when no item holds the
            // selected node the loop ends on the last item, which is then kept.
            int index = -1;

            foreach (ToolStripItem node in favoritesButton.DropDownItems)
            {
                index++;
                if (node.Tag == navigationTree.SelectedNode.Tag)
                    break;
            }

            if (index >= 0 && favoritesButton.DropDownItems[index].Tag == navigationTree.SelectedNode.Tag)
                favoritesButton.DropDownItems.RemoveAt(index);
        }

        private void RunSimulation(object sender, EventArgs e)
        {
            navigationTree.SelectedNode = rootNode;

            if (swmmManager.CompareScenario)
                runSplitButton.HideDropDown();

            // Every scenario entry is cleared and given the same image before the run, so no
            // scenario stays marked as in use.
            foreach (ToolStripMenuItem tsi in runSplitButton.DropDownItems)
            {
                ((Scenario)tsi.Tag).Use = false;
                tsi.Image = ImageKeys.Image34;
            }

            // The clicked item's Tag carries the path of the input file to simulate.
            string file = ((ToolStripItem)sender).Tag as string;

            double period = swmmManager.PeriodsFromInp;
            // A file other than the main input is treated as a scenario: it is loaded first, and
            // its own period count replaces the one from the main input.
            if (file != swmmManager.InpFile)
            {
                swmmManager.LoadScenario(file);
                period = swmmManager.PeriodsScenarioFromInp;
            }

            var form = new RunSwmmForm(file, period, false);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // After a run of the main file, the input is copied to its simulation copy and the
                // structure and tree are rebuilt, so the tree reflects the simulated model.
                if (file == swmmManager.InpFile)
                {
                    swmmManager.ManageTemporaryFiles(FILE_ACTION.COPY_INP_TO_INP_SIM);
                    swmmManager.LoadSwmmStructure(false);
                    BuildProjectTree();
                    // The simulated flag is true only when the dialog reports exactly the text "No
                    // errors".
                    swmmManager.IsInpSimulated = form.Errors == "No errors";
                }
                else if (file == swmmManager.InpCompFile)
                {
                    // The comparison flag is set only when the error text equals this fixed
                    // string.
                    swmmManager.IsInpCompSimulated = form.Errors == "904458662";
                }

                swmmManager.IsSimulationRun = true;
                LoadInputFile();
                ApplyViewState(CONTEXT.ST_PLAN);

                if (mapView != null)
                    mapView.UpdatView();
                return;
            }

            MessageBox.Show(null, "Error: not implemented", "TEST", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Picks the report that matches the file just run: the main report for the main input,
            // otherwise the comparison report.
            var fileOutput = file == swmmManager.InpFile ? swmmManager.RptFile : swmmManager.RptCompFile;

            if (File.Exists(fileOutput))
            {
                try
                {
                    var psi = new System.Diagnostics.ProcessStartInfo();
                    psi.Verb = "open";
                    psi.FileName = fileOutput;
                    // Opens the report with the shell's default handler for its file type. Any
                    // failure to start it is swallowed.
                    System.Diagnostics.Process.Start(psi);
                }
                catch
                {
                }
            }
        }

        void ShowPlotSettings(object sender, EventArgs e)
        {
            PlotSettingForm dlg = new PlotSettingForm(CONTEXT.ST_PROFILE);
            // Places the dialog just below toolsDropDown2; for bounds at (120, 0) with height 25
            // the point becomes (120, 25) in strip coordinates, then it is converted to screen
            // coordinates.
            Point loc = toolsDropDown2.Bounds.Location;
            loc.Y += toolsDropDown2.Bounds.Height;
            dlg.Location = secondaryToolStrip.PointToScreen(loc);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (context == CONTEXT.ST_PROFILE)
                {
                    profilesView?.UpdateView();
                    return;
                }

                // The statistics view is rebuilt by replaying a selection change on the currently
                // selected node.
                if (context == CONTEXT.ST_STATISTIC)
                    TreeSelectionChanged(navigationTree, new TreeViewEventArgs(navigationTree.SelectedNode));
            }
        }

        #endregion

        #region Single controls events

        void AddFavorite(object sender, System.EventArgs e)
        {
            TreeNode selected = navigationTree.SelectedNode;

            // Nodes and links are level 3 under their group; subcatchments sit one level higher,
            // directly under the subcatchments node.
            if (selected.Level == 3)
            {
                // The grandparent tells nodes from links; a level-3 node under any other group is
                // ignored.
                if (selected.Parent.Parent == nodesNode)
                {
                    SwmmNode node = (SwmmNode)selected.Tag;
                    // The favourite key is the element name plus a per-type suffix, e.g. "J1" plus
                    // FavoriteNodeKey. The key is also used as the item's name, which is what Find
                    // matches, so the same element is never added twice.
                    string key = node.Name + swmmManager.FavoriteNodeKey;
                    if (favoritesButton.DropDownItems.Find(key, false).Length == 0)
                        favoritesButton.DropDownItems.Add(new ToolStripMenuItem(key, ImageKeys.Image06, null, key) { Tag = node });
                }
                else if (selected.Parent.Parent == linksNode)
                {
                    SwmmLink link = (SwmmLink)selected.Tag;
                    string key = link.Name + swmmManager.FavoriteLinkKey;
                    if (favoritesButton.DropDownItems.Find(key, false).Length == 0)
                        favoritesButton.DropDownItems.Add(new ToolStripMenuItem(key, ImageKeys.Image06, null, key) { Tag = link });
                }
            }
            else if (selected.Level == 2 && selected.Parent == subcatchmentsNode)
            {
                SwmmSubc subc = (SwmmSubc)selected.Tag;
                string key = subc.Name + swmmManager.FavoriteSubcKey;
                if (favoritesButton.DropDownItems.Find(key, false).Length == 0)
                    favoritesButton.DropDownItems.Add(new ToolStripMenuItem(key, ImageKeys.Image06, null, key) { Tag = subc });
            }
        }
        #endregion
    }
}
