/*
 * Handles the main form's map-layer, plot, flooding and profile actions. Layer toggles show or
 * hide a map layer and store its visibility as 1 or 0 in swmmManager. Plot settings and profile
 * definition open windows placed beside their controls. Adding or deleting a profile updates both
 * swmmManager.Profiles and AddedProfiles, then calls RebuildProfileMenus so the menus match. The
 * selected node or link is read from the property grid's current object.
 */
using PropertyGridEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SwmmEngine
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// One handler serves all five layer menu items and matches the sender by identity. The
        /// first match is the only one acted on. A sender that is none of the five changes nothing,
        /// and its Checked state at call time decides visibility.
        /// </summary>
        private void OnLayerVisibilityClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item == nodesLayerMenuItem)
            {
                mapView.LayerView(swmm_Object.swmm_NODE, item.Checked);
                // The persisted flag mirrors the menu check: checked gives 1, unchecked gives 0.
                swmmManager.MapLayNodes = item.Checked ? 1 : 0;
                return;
            }

            if (item == linksLayerMenuItem)
            {
                mapView.LayerView(swmm_Object.swmm_LINK, item.Checked);
                swmmManager.MapLayLinks = item.Checked ? 1 : 0;
                return;
            }

            if (item == subcatchmentsLayerMenuItem)
            {
                mapView.LayerView(swmm_Object.swmm_SUBCATCH, item.Checked);
                swmmManager.MapLaySubcs = item.Checked ? 1 : 0;
                return;
            }

            if (item == gagesLayerMenuItem)
            {
                mapView.LayerView(swmm_Object.swmm_GAGE, item.Checked);
                swmmManager.MapLayGages = item.Checked ? 1 : 0;
                return;
            }

            if (item == backdropLayerMenuItem)
            {
                mapView.LayerView(swmm_Object.swmm_MAP, item.Checked);
                swmmManager.MapLayBks = item.Checked ? 1 : 0;
            }
        }

        private void PlotButton_Click(object sender, EventArgs e)
        {
            PlotSettingForm plotForm = new PlotSettingForm(context);
            // The dialog opens just under plotSettingsButton: its toolbar-relative top-left corner is
            // moved down by the button's height and then converted to screen coordinates.
            Point location = plotSettingsButton.Bounds.Location;
            location.Y += plotSettingsButton.Bounds.Height;
            plotForm.Location = mainToolStrip.PointToScreen(location);

            // Only OK refreshes anything, and the refresh depends on context. In PROF the profile
            // view is redrawn, in MAP the map labels are redrawn, and other contexts change
            // nothing.
            if (plotForm.ShowDialog() == DialogResult.OK)
            {
                if (context == CONTEXT.PROF)
                    profilesView?.UpdateView();
                if (context == CONTEXT.MAP)
                    mapView?.LabelsView();
            }
        }

        private void FloodingButton_Click(object sender, EventArgs e)
        {
            // The button's checked state sets whether flooding nodes are shown, and its image is
            // swapped to match.
            if (floodingButton.Checked)
            {
                mapView.ShowFloodingNodes(true);
                floodingButton.Image = ImageKeys.Image01;
            }
            else
            {
                mapView.ShowFloodingNodes(false);
                floodingButton.Image = ImageKeys.Image34;
            }
        }

        private void OpenDefineProfile(object sender, EventArgs e)
        {
            if (mapView != null)
            {
                defineProfileForm.MainPtr = this;
                // The window is placed just right of the splitter's screen position and shown
                // without blocking the main form. It opens only when a map view exists.
                Point location = leftSplitter.PointToScreen(leftSplitter.Location);
                location.X += leftSplitter.Width;
                defineProfileForm.Location = location;
                defineProfileForm.TopLevel = true;
                defineProfileForm.Show();
            }
        }

        public SwmmNode GetSelectedMapNode()
        {
            // Returns null when nothing is selected or when the selection is not a node.
            if (propertyGrid.SelectedObject == null)
                return null;
            if (propertyGrid.SelectedObject is SwmmNode)
                return propertyGrid.SelectedObject as SwmmNode;

            return null;
        }

        public SwmmLink GetSelectedMapLink()
        {
            // Returns null when nothing is selected or when the selection is not a link.
            if (propertyGrid.SelectedObject == null)
                return null;
            if (propertyGrid.SelectedObject is SwmmLink)
                return propertyGrid.SelectedObject as SwmmLink;

            return null;
        }

        /// <summary>
        /// If no key equals name, FirstOrDefault gives a default pair, so the result is the default
        /// SwmmLink value.
        /// </summary>
        public SwmmLink GetLinkByName(string name)            => swmmManager.Links.FirstOrDefault(a => a.Key == name).Value;

        public int SaveNewProfile(string name, List<string> links)
        {
            string x;

            // The name check uses ordinal, case-sensitive equality. With "A" stored, "A" returns 0
            // and adds nothing, while "a" is added and returns 1.
            foreach (var item in swmmManager.Profiles.Keys)
            {
                x = item;
                if (string.Equals(name, x))
                    return 0;
            }

            swmmManager.Profiles.Add(name, links);
            swmmManager.AddedProfiles.Add(name);

            RebuildProfileMenus();

            return 1;
        }

        public void DeleteProfile_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            // The menu item's text is used as the profile key, so it must match the stored name
            // exactly.
            swmmManager.Profiles.Remove(item.Text);
            swmmManager.AddedProfiles.Remove(item.Text);

            RebuildProfileMenus();
        }

        public List<string> GetProfilePath(string node1, string node2)
        {
            List<string> path = null;
            // FindProfilePath's own return value is ignored, and only the path it writes out is
            // returned.
            swmmManager.FindProfilePath(node1, node2, out path);
            return path;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing) { components?.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
