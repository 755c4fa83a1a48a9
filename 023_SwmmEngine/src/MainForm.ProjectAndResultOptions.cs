using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SwmmEngine
{
    public partial class MainForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenProject(object sender, System.EventArgs e)
        {
            DialogResult result;  // Dialog result

            OpenFileDialog d = new OpenFileDialog();
            d.Multiselect = true;
            d.Filter = "INP|*.inp|OUT|*.out|All|*.*";
            d.Title = "Select Project to Open";
            result = System.Windows.Forms.DialogResult.OK;
            if (!cancelled)
            {
                result = d.ShowDialog();
            }
            if (result != System.Windows.Forms.DialogResult.OK) return;
            // Drag-drop and the embedded start hand the file in as sender, the menu through the dialog.
            string file = sender as string ?? d.FileName;

            // Close rpt and out files, with out file set to remain open.
            swmmManager.ManageTemporaryFiles(FILE_ACTION.CLOSE_BUT_KEEP_OUT);
            navigationTree.Nodes.Clear();
            compareDropDown.DropDownItems.Clear();
            swmmManager.Reset(true, true, false);
            profilesView = null;
            runSplitButton.DropDownItems.Clear();
            helpDropDown.DropDownItems.Clear();

            // Load general project information and the input file
            swmmManager.InpFile = file;
            swmmManager.RptFile = file.Substring(0, file.Length - 4) + ".rpt";
            swmmManager.OutFile = file.Substring(0, file.Length - 4) + ".out";
            swmmManager.ManageTemporaryFiles(FILE_ACTION.CREATE);
            swmmManager.LoadSwmmStructure(false);
            swmmManager.LoadSWA();
            LoadInputFile();
            helpDropDown.DropDownItems.Add(swmmManager.GetProject(true), null, new EventHandler(RunSimulation)).ToolTipText = swmmManager.GetProject(false);
            BuildProjectTree();
            RebuildProfileMenus();

            // Update tool bar buttons
            mapViewButton.Visible = true;
            profileViewButton.Visible = true;
            loadViewButton.Visible = true;
            runViewButton.Visible = true;
            secondProfileViewButton.Visible = true;
            helpDropDown.Visible = true;
            helpDropDown2.Visible = true;
            scenariosDropDown.Visible = true;
            statusLabel.Visible = true;
            helpSeparator.Visible = true;
            toolbarSeparator.Visible = true;
            toolsDropDown2.Visible = nodeResultsDropDown.Visible = linkResultsDropDown.Visible = subcResultsDropDown.Visible = true;
            this.Text = string.Format("SwmmEngine  [{0}]", swmmManager.InpFile);
            mainToolStrip.Visible = true;
            mainReport = null;
            inpReport = null;

            // Show map layers
            ApplyViewState(CONTEXT.MAP);
            gagesLayerMenuItem.Checked = swmmManager.MapLayGages == 1;
            nodesLayerMenuItem.Checked = swmmManager.MapLayNodes == 1;
            linksLayerMenuItem.Checked = swmmManager.MapLayLinks == 1;
            subcatchmentsLayerMenuItem.Checked = swmmManager.MapLaySubcs == 1;
            backdropLayerMenuItem.Checked = swmmManager.MapLayBks == 1;
            UpdateScenarioMenus();
            ShowMapPanel(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseProject(object sender, System.EventArgs e)
        {
            floodingButton.Checked = false;

            // Save map extents
            if (mapView != null)
            {
                swmmManager.MapBottomLeft = new Coord(mapView.GetPlotView().Model.Axes[0].ActualMinimum, mapView.GetPlotView().Model.Axes[1].ActualMinimum);
                swmmManager.MapUpperRight = new Coord(mapView.GetPlotView().Model.Axes[0].ActualMaximum, mapView.GetPlotView().Model.Axes[1].ActualMaximum);
            }

            // Save favorite chart names
            swmmManager.Favorites.Clear();
            foreach (ToolStripItem item in favoritesButton.DropDownItems)
            {
                swmmManager.Favorites.Add(item.Text);
            }

            // Save general project information
            swmmManager.SaveSWA();
            swmmManager.Reset(true, true, false);

            mainSplit.Panel2.Controls.Clear();

            // Update view
            EventFromPlot(null, null, null, PLOT_ACTION.STATUS_SHOWN, null);
            profilesView = null;

            ResetToStartState(this, EventArgs.Empty);
            this.Text = "SwmmEngine";
        }

        private void ApplyNodeResultOptions(object sender, System.EventArgs e)
        {
            SwmmNodeResult.showDepth = nodeDepthMenuItem.Checked;
            SwmmNodeResult.showHead = nodeHeadMenuItem.Checked;
            SwmmNodeResult.showTotFlow = nodeTotalFlowMenuItem.Checked;
            SwmmNodeResult.showLatFlow = nodeLateralFlowMenuItem.Checked;
            SwmmNodeResult.showOverFlow = nodeOverflowMenuItem.Checked;
            SwmmNodeResult.showVolume = nodeVolumeMenuItem.Checked;
            nodeChart?.UpdateView();
        }

        private void ApplyLinkResultOptions(object sender, System.EventArgs e)
        {
            SwmmLinkResult.showFlow = linkFlowMenuItem.Checked;
            SwmmLinkResult.showDepth = linkDepthMenuItem.Checked;
            SwmmLinkResult.showVelocity = linkVelocityMenuItem.Checked;
            SwmmLinkResult.showVolume = linkVolumeMenuItem.Checked;
            SwmmLinkResult.showCapacity = linkCapacityMenuItem.Checked;
            if (linkChart != null) linkChart.UpdateView();
        }

        private void ApplySubcResultOptions(object sender, System.EventArgs e)
        {
            SwmmSubcResult.showRunoff = showRunoffMenuItem.Checked;
            SwmmSubcResult.showRainfall = showRainfallMenuItem.Checked;
            SwmmSubcResult.showEvap = showEvaporationMenuItem.Checked;
            SwmmSubcResult.showSnow = showSnowMenuItem.Checked;
            SwmmSubcResult.showInfil = showInfiltrationMenuItem.Checked;
            SwmmSubcResult.showGWFlow = showGWFlowMenuItem.Checked;
            SwmmSubcResult.showGWTable = showGWTableMenuItem.Checked;
            subcChart?.UpdateView();
        }
    }
}
