/*
 * Fills the form's custom property grid from whichever objects are passed in, and handles the
 * grid's jump buttons by selecting a named entry in the navigation tree. BindProperties lets each
 * non-null object append its own items, using the current units from swmmManager. Every object
 * except the subcatchment also receives PGridButtonEvevnt as its button callback. That callback
 * triggers the profile view toolbar action and then selects the matching child of one tree folder.
 */
using System;
using System.Windows.Forms;

namespace SwmmEngine
{
    public partial class MainForm : Form
    {
        private void BindProperties(SwmmNode node, SwmmLink link, SwmmSubc SwmmObj,
        SwmmRaingage rg = null, Options Opt = null)
        {
            // Clearing first stops items from an earlier selection from lingering, and several
            // non-null arguments add their items to the same grid in argument order.
            propertyGrid.Item.Clear();
            propertyGrid.ShowCustomProperties = true;

            if (node != null)
            {
                node.GetPropertyCollection(propertyGrid.Item, swmmManager.GetUnits(), PGridButtonEvevnt);
            }

            if (link != null)
            {
                link.GetPropertyCollection(propertyGrid.Item, swmmManager.GetUnits(), PGridButtonEvevnt);
            }
            if (SwmmObj != null)
            {
                // The subcatchment gets no button callback, so its items cannot start a jump
                // through PGridButtonEvevnt.
                SwmmObj.GetPropertyCollection(propertyGrid.Item, swmmManager.GetUnits());
            }

            if (rg != null)
            {
                rg.GetPropertyCollection(propertyGrid.Item, swmmManager.GetUnits(), PGridButtonEvevnt);
            }

            if (Opt != null)
            {
                Opt.GetPropertyCollection(propertyGrid.Item, swmmManager.GetUnits(), PGridButtonEvevnt);
            }
            // Refreshing once after every object has added its items redraws the grid with the
            // full set.
            propertyGrid.Refresh();
        }

        /// <summary>
        /// Callback for the panel's jump buttons: 1 searches timeSeriesNode, 2 scenariosNode, 3
        /// linkGroup, 4 transectsNode and 99 calibrationNode. It returns _type when found and 1
        /// when not found, so a type-1 success also returns 1. Any other type does nothing and
        /// returns _type.
        /// </summary>
        public int PGridButtonEvevnt(int _type, string element)
        {
            TreeNode[] tn1, tn2, tn3, tn4, tn5;
            if (_type == 1)
            {
                // The toolbar handler runs as if profileViewButton was clicked, and it does so
                // before the search, even when no match is found.
                OnToolbarClick(profileViewButton, EventArgs.Empty);
                // Find with searchAllChildren false checks only direct children and matches on
                // each node's Name key, not its displayed Text.
                tn1 = timeSeriesNode.Nodes.Find(element, false);
                if (tn1.Length == 0)
                {
                    return 1;
                }
                // If several children share the key, the first match is the one selected.
                navigationTree.SelectedNode = tn1[0];
                return _type;
            }
            else if (_type == 2)
            {
                OnToolbarClick(profileViewButton, EventArgs.Empty);
                tn2 = scenariosNode.Nodes.Find(element, false);
                if (tn2.Length == 0)
                {
                    return 1;
                }
                navigationTree.SelectedNode = tn2[0];
                return _type;
            }
            else if (_type == 3)
            {
                OnToolbarClick(profileViewButton, EventArgs.Empty);

                tn3 = linkGroup.Nodes.Find(element, false);
                if (tn3.Length == 0)
                {
                    return 1;
                }
                navigationTree.SelectedNode = tn3[0];
                return _type;
            }
            else if (_type == 4)
            {
                OnToolbarClick(profileViewButton, EventArgs.Empty);

                tn4 = transectsNode.Nodes.Find(element, false);
                if (tn4.Length == 0)
                {
                    return 1;
                }
                navigationTree.SelectedNode = tn4[0];
                return _type;
            }
            else if (_type == 99)
            {
                OnToolbarClick(profileViewButton, EventArgs.Empty);
                tn5 = calibrationNode.Nodes.Find(element, false);
                if (tn5.Length == 0)
                {
                    return 1;
                }
                navigationTree.SelectedNode = tn5[0];
                return _type;
            }
            return _type;
        }
    }
}
