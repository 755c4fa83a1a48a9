/*
 * Builds the window's nested splitters, toolbars, check-on-click menus and tree context menu.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SwmmEngine
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Layout stays suspended until every control is attached, then resumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.mainSplitter = new SplitContainer();
            this.secondaryToolStrip = new ToolStrip();
            this.toolsDropDown = new ToolStripDropDownButton();
            this.openProjectMenuItem = new ToolStripMenuItem();
            this.closeProjectMenuItem = new ToolStripMenuItem();
            this.separatorFour = new ToolStripSeparator();
            this.cleanupTempFilesMenuItem = new ToolStripMenuItem();
            this.aboutBoxMenuItem = new ToolStripMenuItem();
            this.helpDropDown2 = new ToolStripDropDownButton();
            this.helpTopicsMenuItem = new ToolStripMenuItem();
            this.editorPathMenuItem = new ToolStripMenuItem();
            this.separatorTwo = new ToolStripSeparator();
            this.runAndEditMenuItem = new ToolStripMenuItem();
            this.openEditorMenuItem = new ToolStripMenuItem();
            this.helpDropDown = new ToolStripDropDownButton();
            this.statusLabel = new ToolStripLabel();
            this.helpSeparator = new ToolStripSeparator();
            this.toolsDropDown2 = new ToolStripDropDownButton();
            this.nodeResultsDropDown = new ToolStripDropDownButton();
            this.nodeDepthMenuItem = new ToolStripMenuItem();
            this.nodeHeadMenuItem = new ToolStripMenuItem();
            this.nodeTotalFlowMenuItem = new ToolStripMenuItem();
            this.nodeLateralFlowMenuItem = new ToolStripMenuItem();
            this.nodeVolumeMenuItem = new ToolStripMenuItem();
            this.nodeOverflowMenuItem = new ToolStripMenuItem();
            this.linkResultsDropDown = new ToolStripDropDownButton();
            this.linkFlowMenuItem = new ToolStripMenuItem();
            this.linkDepthMenuItem = new ToolStripMenuItem();
            this.linkVelocityMenuItem = new ToolStripMenuItem();
            this.linkVolumeMenuItem = new ToolStripMenuItem();
            this.linkCapacityMenuItem = new ToolStripMenuItem();
            this.subcResultsDropDown = new ToolStripDropDownButton();
            this.showRainfallMenuItem = new ToolStripMenuItem();
            this.showInfiltrationMenuItem = new ToolStripMenuItem();
            this.showEvaporationMenuItem = new ToolStripMenuItem();
            this.showRunoffMenuItem = new ToolStripMenuItem();
            this.showSnowMenuItem = new ToolStripMenuItem();
            this.showGWFlowMenuItem = new ToolStripMenuItem();
            this.showGWTableMenuItem = new ToolStripMenuItem();
            this.toolbarSeparator = new ToolStripSeparator();
            this.scenariosDropDown = new ToolStripDropDownButton();
            this.addScenarioMenuItem = new ToolStripMenuItem();
            this.deleteScenarioMenu = new ToolStripMenuItem();
            this.runSplitButton = new ToolStripSplitButton();
            this.secondProfileViewButton = new ToolStripButton();
            this.runViewButton = new ToolStripButton();
            this.loadViewButton = new ToolStripButton();
            this.profileViewButton = new ToolStripButton();
            this.mapViewButton = new ToolStripButton();
            this.leftSplitter = new SplitContainer();
            this.contentSplitter = new SplitContainer();
            this.navigationTree = new TreeView();
            this.treeImageList = new ImageList(this.components);
            this.mainToolStrip2 = new ToolStrip();
            this.favoritesButton = new ToolStripDropDownButton();
            this.searchLabel = new ToolStripLabel();
            this.SearchBox = new ToolStripTextBox();
            this.propertyGrid = new PropertyGridEx.PropertyGridEx();
            this.mainSplit = new SplitContainer();
            this.mainToolStrip = new ToolStrip();
            this.mapDropDown = new ToolStripDropDownButton();
            this.backdropMenuItem = new ToolStripMenuItem();
            this.resetMapLayersMenuItem = new ToolStripMenuItem();
            this.windowSeparator = new ToolStripSeparator();
            this.defineProfileMenuItem = new ToolStripMenuItem();
            this.windowListMenuItem = new ToolStripMenuItem();
            this.mapLayersDropDown = new ToolStripDropDownButton();
            this.gagesLayerMenuItem = new ToolStripMenuItem();
            this.nodesLayerMenuItem = new ToolStripMenuItem();
            this.linksLayerMenuItem = new ToolStripMenuItem();
            this.subcatchmentsLayerMenuItem = new ToolStripMenuItem();
            this.backdropLayerMenuItem = new ToolStripMenuItem();
            this.plotSettingsButton = new ToolStripButton();
            this.chartDropDown = new ToolStripDropDownButton();
            this.pngExportMenuItem = new ToolStripMenuItem();
            this.imageExportMenuItem = new ToolStripMenuItem();
            this.compareDropDown = new ToolStripDropDownButton();
            this.compareButton = new ToolStripButton();
            this.floodingButton = new ToolStripButton();
            this.propertyLabel = new ToolStripLabel();
            this.treeContextMenu = new ContextMenuStrip(this.components);
            this.addFavoriteMenuItem = new ToolStripMenuItem();
            this.removeFavoriteMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)(this.mainSplitter)).BeginInit();
            this.mainSplitter.Panel1.SuspendLayout();
            this.mainSplitter.Panel2.SuspendLayout();
            this.mainSplitter.SuspendLayout();
            this.secondaryToolStrip.SuspendLayout();
            ((ISupportInitialize)(this.leftSplitter)).BeginInit();
            this.leftSplitter.Panel1.SuspendLayout();
            this.leftSplitter.Panel2.SuspendLayout();
            this.leftSplitter.SuspendLayout();
            ((ISupportInitialize)(this.contentSplitter)).BeginInit();
            this.contentSplitter.Panel1.SuspendLayout();
            this.contentSplitter.Panel2.SuspendLayout();
            this.contentSplitter.SuspendLayout();
            this.mainToolStrip2.SuspendLayout();
            ((ISupportInitialize)(this.mainSplit)).BeginInit();
            this.mainSplit.Panel1.SuspendLayout();
            this.mainSplit.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.treeContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainSplitter
            // 
            this.mainSplitter.BorderStyle = BorderStyle.FixedSingle;
            this.mainSplitter.Dock = DockStyle.Fill;
            this.mainSplitter.FixedPanel = FixedPanel.Panel1;
            this.mainSplitter.IsSplitterFixed = true;
            this.mainSplitter.Location = new System.Drawing.Point(3, 3);
            this.mainSplitter.Orientation = Orientation.Horizontal;
            this.mainSplitter.Panel1.Controls.Add(this.secondaryToolStrip);
            this.mainSplitter.Panel2.Controls.Add(this.leftSplitter);
            this.mainSplitter.SplitterWidth = 1;
            this.mainSplitter.TabIndex = 0;
            // 
            // secondaryToolStrip
            // 
            this.secondaryToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.secondaryToolStrip.Items.AddRange(new ToolStripItem[]
            {
                this.toolsDropDown,
                this.helpDropDown2,
                this.helpDropDown,
                this.statusLabel,
                this.helpSeparator,
                this.toolsDropDown2,
                this.nodeResultsDropDown,
                this.linkResultsDropDown,
                this.subcResultsDropDown,
                this.toolbarSeparator,
                this.scenariosDropDown,
                this.runSplitButton,
                this.secondProfileViewButton,
                this.runViewButton,
                this.loadViewButton,
                this.profileViewButton,
                this.mapViewButton
            });
            this.secondaryToolStrip.Location = new System.Drawing.Point(0, 0);
            this.secondaryToolStrip.TabIndex = 0;
            // 
            // toolsDropDown
            // 
            this.toolsDropDown.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.openProjectMenuItem,
                this.closeProjectMenuItem,
                this.separatorFour,
                this.cleanupTempFilesMenuItem,
                this.aboutBoxMenuItem
            });
            this.toolsDropDown.Image = ImageKeys.Image13;
            this.toolsDropDown.ImageScaling = ToolStripItemImageScaling.None;
            this.toolsDropDown.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // openProjectMenuItem
            // 
            this.openProjectMenuItem.Image = ImageKeys.Image17;
            // 
            // closeProjectMenuItem
            // 
            this.closeProjectMenuItem.Image = ImageKeys.Image02;
            // 
            // helpDropDown2
            // 
            this.helpDropDown2.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.helpTopicsMenuItem,
                this.editorPathMenuItem,
                this.separatorTwo,
                this.runAndEditMenuItem,
                this.openEditorMenuItem
            });
            this.helpDropDown2.Image = ImageKeys.Image05;
            this.helpDropDown2.ImageScaling = ToolStripItemImageScaling.None;
            this.helpDropDown2.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // helpDropDown
            // 
            this.helpDropDown.ImageScaling = ToolStripItemImageScaling.None;
            this.helpDropDown.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = false;
            this.statusLabel.BackgroundImage = ImageKeys.Image36;
            this.statusLabel.BackgroundImageLayout = ImageLayout.None;
            this.statusLabel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            // 
            // toolsDropDown2
            // 
            this.toolsDropDown2.Image = ImageKeys.Image23;
            this.toolsDropDown2.ImageScaling = ToolStripItemImageScaling.None;
            this.toolsDropDown2.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // nodeResultsDropDown
            // 
            this.nodeResultsDropDown.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.nodeDepthMenuItem,
                this.nodeHeadMenuItem,
                this.nodeTotalFlowMenuItem,
                this.nodeLateralFlowMenuItem,
                this.nodeVolumeMenuItem,
                this.nodeOverflowMenuItem
            });
            this.nodeResultsDropDown.Image = ImageKeys.Image15;
            this.nodeResultsDropDown.ImageScaling = ToolStripItemImageScaling.None;
            this.nodeResultsDropDown.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // nodeDepthMenuItem
            // 
            this.nodeDepthMenuItem.Checked = true;
            this.nodeDepthMenuItem.CheckOnClick = true;
            this.nodeDepthMenuItem.CheckState = CheckState.Checked;
            // 
            // nodeHeadMenuItem
            // 
            this.nodeHeadMenuItem.Checked = true;
            this.nodeHeadMenuItem.CheckOnClick = true;
            this.nodeHeadMenuItem.CheckState = CheckState.Checked;
            // 
            // nodeTotalFlowMenuItem
            // 
            this.nodeTotalFlowMenuItem.Checked = true;
            this.nodeTotalFlowMenuItem.CheckOnClick = true;
            this.nodeTotalFlowMenuItem.CheckState = CheckState.Checked;
            // 
            // nodeLateralFlowMenuItem
            // 
            this.nodeLateralFlowMenuItem.Checked = true;
            this.nodeLateralFlowMenuItem.CheckOnClick = true;
            this.nodeLateralFlowMenuItem.CheckState = CheckState.Checked;
            // 
            // nodeVolumeMenuItem
            // 
            this.nodeVolumeMenuItem.Checked = true;
            this.nodeVolumeMenuItem.CheckOnClick = true;
            this.nodeVolumeMenuItem.CheckState = CheckState.Checked;
            // 
            // nodeOverflowMenuItem
            // 
            this.nodeOverflowMenuItem.Checked = true;
            this.nodeOverflowMenuItem.CheckOnClick = true;
            this.nodeOverflowMenuItem.CheckState = CheckState.Checked;
            // 
            // linkResultsDropDown
            // 
            this.linkResultsDropDown.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.linkFlowMenuItem,
                this.linkDepthMenuItem,
                this.linkVelocityMenuItem,
                this.linkVolumeMenuItem,
                this.linkCapacityMenuItem
            });
            this.linkResultsDropDown.Image = ImageKeys.Image10;
            this.linkResultsDropDown.ImageScaling = ToolStripItemImageScaling.None;
            this.linkResultsDropDown.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // linkFlowMenuItem
            // 
            this.linkFlowMenuItem.Checked = true;
            this.linkFlowMenuItem.CheckOnClick = true;
            this.linkFlowMenuItem.CheckState = CheckState.Checked;
            // 
            // linkDepthMenuItem
            // 
            this.linkDepthMenuItem.Checked = true;
            this.linkDepthMenuItem.CheckOnClick = true;
            this.linkDepthMenuItem.CheckState = CheckState.Checked;
            // 
            // linkVelocityMenuItem
            // 
            this.linkVelocityMenuItem.Checked = true;
            this.linkVelocityMenuItem.CheckOnClick = true;
            this.linkVelocityMenuItem.CheckState = CheckState.Checked;
            // 
            // linkVolumeMenuItem
            // 
            this.linkVolumeMenuItem.Checked = true;
            this.linkVolumeMenuItem.CheckOnClick = true;
            this.linkVolumeMenuItem.CheckState = CheckState.Checked;
            // 
            // linkCapacityMenuItem
            // 
            this.linkCapacityMenuItem.Checked = true;
            this.linkCapacityMenuItem.CheckOnClick = true;
            this.linkCapacityMenuItem.CheckState = CheckState.Checked;
            // 
            // subcResultsDropDown
            // 
            this.subcResultsDropDown.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.showRainfallMenuItem,
                this.showInfiltrationMenuItem,
                this.showEvaporationMenuItem,
                this.showRunoffMenuItem,
                this.showSnowMenuItem,
                this.showGWFlowMenuItem,
                this.showGWTableMenuItem
            });
            this.subcResultsDropDown.Image = ImageKeys.Image32;
            this.subcResultsDropDown.ImageScaling = ToolStripItemImageScaling.None;
            this.subcResultsDropDown.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // showRainfallMenuItem
            // 
            this.showRainfallMenuItem.Checked = true;
            this.showRainfallMenuItem.CheckOnClick = true;
            this.showRainfallMenuItem.CheckState = CheckState.Checked;
            // 
            // showInfiltrationMenuItem
            // 
            this.showInfiltrationMenuItem.Checked = true;
            this.showInfiltrationMenuItem.CheckOnClick = true;
            this.showInfiltrationMenuItem.CheckState = CheckState.Checked;
            // 
            // showEvaporationMenuItem
            // 
            this.showEvaporationMenuItem.Checked = true;
            this.showEvaporationMenuItem.CheckOnClick = true;
            this.showEvaporationMenuItem.CheckState = CheckState.Checked;
            // 
            // showRunoffMenuItem
            // 
            this.showRunoffMenuItem.Checked = true;
            this.showRunoffMenuItem.CheckOnClick = true;
            this.showRunoffMenuItem.CheckState = CheckState.Checked;
            // 
            // showSnowMenuItem
            // 
            this.showSnowMenuItem.Checked = true;
            this.showSnowMenuItem.CheckOnClick = true;
            this.showSnowMenuItem.CheckState = CheckState.Checked;
            // 
            // showGWFlowMenuItem
            // 
            this.showGWFlowMenuItem.Checked = true;
            this.showGWFlowMenuItem.CheckOnClick = true;
            this.showGWFlowMenuItem.CheckState = CheckState.Checked;
            // 
            // showGWTableMenuItem
            // 
            this.showGWTableMenuItem.Checked = true;
            this.showGWTableMenuItem.CheckOnClick = true;
            this.showGWTableMenuItem.CheckState = CheckState.Checked;
            // 
            // scenariosDropDown
            // 
            this.scenariosDropDown.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.addScenarioMenuItem,
                this.deleteScenarioMenu
            });
            this.scenariosDropDown.Image = ImageKeys.Image30;
            this.scenariosDropDown.ImageScaling = ToolStripItemImageScaling.None;
            this.scenariosDropDown.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // runSplitButton
            // 
            this.runSplitButton.BackgroundImage = ImageKeys.Image36;
            this.runSplitButton.BackgroundImageLayout = ImageLayout.None;
            this.runSplitButton.Image = ImageKeys.Image03;
            this.runSplitButton.ImageScaling = ToolStripItemImageScaling.None;
            this.runSplitButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // secondProfileViewButton
            // 
            this.secondProfileViewButton.Alignment = ToolStripItemAlignment.Right;
            this.secondProfileViewButton.AutoSize = false;
            this.secondProfileViewButton.BackgroundImage = ImageKeys.Image36;
            this.secondProfileViewButton.BackgroundImageLayout = ImageLayout.None;
            this.secondProfileViewButton.Image = ImageKeys.Image04;
            this.secondProfileViewButton.ImageScaling = ToolStripItemImageScaling.None;
            this.secondProfileViewButton.Overflow = ToolStripItemOverflow.Never;
            this.secondProfileViewButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // runViewButton
            // 
            this.runViewButton.Alignment = ToolStripItemAlignment.Right;
            this.runViewButton.AutoSize = false;
            this.runViewButton.BackgroundImage = ImageKeys.Image36;
            this.runViewButton.BackgroundImageLayout = ImageLayout.None;
            this.runViewButton.Image = ImageKeys.Image31;
            this.runViewButton.ImageScaling = ToolStripItemImageScaling.None;
            this.runViewButton.Overflow = ToolStripItemOverflow.Never;
            this.runViewButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // loadViewButton
            // 
            this.loadViewButton.Alignment = ToolStripItemAlignment.Right;
            this.loadViewButton.AutoSize = false;
            this.loadViewButton.BackgroundImage = ImageKeys.Image36;
            this.loadViewButton.BackgroundImageLayout = ImageLayout.None;
            this.loadViewButton.Image = ImageKeys.Image25;
            this.loadViewButton.ImageScaling = ToolStripItemImageScaling.None;
            this.loadViewButton.Overflow = ToolStripItemOverflow.Never;
            this.loadViewButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // profileViewButton
            // 
            this.profileViewButton.Alignment = ToolStripItemAlignment.Right;
            this.profileViewButton.AutoSize = false;
            this.profileViewButton.BackgroundImage = ImageKeys.Image36;
            this.profileViewButton.BackgroundImageLayout = ImageLayout.None;
            this.profileViewButton.Image = ImageKeys.Image27;
            this.profileViewButton.ImageScaling = ToolStripItemImageScaling.None;
            this.profileViewButton.Overflow = ToolStripItemOverflow.Never;
            this.profileViewButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // mapViewButton
            // 
            this.mapViewButton.Alignment = ToolStripItemAlignment.Right;
            this.mapViewButton.AutoSize = false;
            this.mapViewButton.BackgroundImage = ImageKeys.Image36;
            this.mapViewButton.BackgroundImageLayout = ImageLayout.None;
            this.mapViewButton.Image = ImageKeys.Image12;
            this.mapViewButton.ImageScaling = ToolStripItemImageScaling.None;
            this.mapViewButton.Overflow = ToolStripItemOverflow.Never;
            this.mapViewButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // leftSplitter
            // 
            this.leftSplitter.BorderStyle = BorderStyle.FixedSingle;
            this.leftSplitter.Dock = DockStyle.Fill;
            this.leftSplitter.FixedPanel = FixedPanel.Panel1;
            this.leftSplitter.Location = new System.Drawing.Point(0, 0);
            this.leftSplitter.Panel1.Controls.Add(this.contentSplitter);
            this.leftSplitter.Panel2.Controls.Add(this.mainSplit);
            this.leftSplitter.TabIndex = 0;
            // 
            // contentSplitter
            // 
            this.contentSplitter.BorderStyle = BorderStyle.FixedSingle;
            this.contentSplitter.Dock = DockStyle.Fill;
            this.contentSplitter.Location = new System.Drawing.Point(0, 0);
            this.contentSplitter.Orientation = Orientation.Horizontal;
            this.contentSplitter.Panel1.Controls.Add(this.navigationTree);
            this.contentSplitter.Panel1.Controls.Add(this.mainToolStrip2);
            this.contentSplitter.Panel2.Controls.Add(this.propertyGrid);
            this.contentSplitter.TabIndex = 0;
            // 
            // navigationTree
            // 
            this.navigationTree.ImageList = this.treeImageList;
            this.navigationTree.TabIndex = 0;
            // 
            // mainToolStrip2
            // 
            this.mainToolStrip2.Dock = DockStyle.Bottom;
            this.mainToolStrip2.Items.AddRange(new ToolStripItem[]
            {
                this.favoritesButton,
                this.searchLabel,
                this.SearchBox
            });
            this.mainToolStrip2.TabIndex = 1;
            // 
            // favoritesButton
            // 
            this.favoritesButton.Alignment = ToolStripItemAlignment.Right;
            this.favoritesButton.Image = ImageKeys.Image06;
            this.favoritesButton.ImageScaling = ToolStripItemImageScaling.None;
            // 
            // SearchBox
            // 
            this.SearchBox.BorderStyle = BorderStyle.FixedSingle;
            // 
            // propertyGrid
            // 
            this.propertyGrid.PropertySort = PropertySort.Categorized;
            this.propertyGrid.TabIndex = 1;
            // 
            // mainSplit
            // 
            this.mainSplit.Dock = DockStyle.Fill;
            this.mainSplit.FixedPanel = FixedPanel.Panel1;
            this.mainSplit.IsSplitterFixed = true;
            this.mainSplit.Location = new System.Drawing.Point(0, 0);
            this.mainSplit.Orientation = Orientation.Horizontal;
            this.mainSplit.Panel1.Controls.Add(this.mainToolStrip);
            this.mainSplit.SplitterWidth = 1;
            this.mainSplit.TabIndex = 0;
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Items.AddRange(new ToolStripItem[]
            {
                this.mapDropDown,
                this.mapLayersDropDown,
                this.plotSettingsButton,
                this.chartDropDown,
                this.compareDropDown,
                this.compareButton,
                this.floodingButton,
                this.propertyLabel
            });
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.TabIndex = 0;
            // 
            // mapDropDown
            // 
            this.mapDropDown.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.backdropMenuItem,
                this.resetMapLayersMenuItem,
                this.windowSeparator,
                this.defineProfileMenuItem,
                this.windowListMenuItem
            });
            this.mapDropDown.Image = ImageKeys.Image35;
            // 
            // mapLayersDropDown
            // 
            this.mapLayersDropDown.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.gagesLayerMenuItem,
                this.nodesLayerMenuItem,
                this.linksLayerMenuItem,
                this.subcatchmentsLayerMenuItem,
                this.backdropLayerMenuItem
            });
            this.mapLayersDropDown.Image = ImageKeys.Image09;
            // 
            // gagesLayerMenuItem
            // 
            this.gagesLayerMenuItem.Checked = true;
            this.gagesLayerMenuItem.CheckOnClick = true;
            this.gagesLayerMenuItem.CheckState = CheckState.Checked;
            // 
            // nodesLayerMenuItem
            // 
            this.nodesLayerMenuItem.Checked = true;
            this.nodesLayerMenuItem.CheckOnClick = true;
            this.nodesLayerMenuItem.CheckState = CheckState.Checked;
            // 
            // linksLayerMenuItem
            // 
            this.linksLayerMenuItem.Checked = true;
            this.linksLayerMenuItem.CheckOnClick = true;
            this.linksLayerMenuItem.CheckState = CheckState.Checked;
            // 
            // subcatchmentsLayerMenuItem
            // 
            this.subcatchmentsLayerMenuItem.Checked = true;
            this.subcatchmentsLayerMenuItem.CheckOnClick = true;
            this.subcatchmentsLayerMenuItem.CheckState = CheckState.Checked;
            // 
            // backdropLayerMenuItem
            // 
            this.backdropLayerMenuItem.Checked = true;
            this.backdropLayerMenuItem.CheckOnClick = true;
            this.backdropLayerMenuItem.CheckState = CheckState.Checked;
            // 
            // plotSettingsButton
            // 
            this.plotSettingsButton.Image = ImageKeys.Image18;
            // 
            // chartDropDown
            // 
            this.chartDropDown.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.chartDropDown.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.pngExportMenuItem,
                this.imageExportMenuItem
            });
            // 
            // compareDropDown
            // 
            this.compareDropDown.Image = ImageKeys.Image26;
            this.compareDropDown.ImageScaling = ToolStripItemImageScaling.None;
            // 
            // compareButton
            // 
            this.compareButton.Image = ImageKeys.Image21;
            this.compareButton.ImageScaling = ToolStripItemImageScaling.None;
            // 
            // floodingButton
            // 
            this.floodingButton.Image = ImageKeys.Image34;
            // 
            // propertyLabel
            // 
            this.propertyLabel.Alignment = ToolStripItemAlignment.Right;
            // 
            // treeContextMenu
            // 
            this.treeContextMenu.Items.AddRange(new ToolStripItem[]
            {
                this.addFavoriteMenuItem,
                this.removeFavoriteMenuItem
            });
            this.treeContextMenu.ShowImageMargin = false;
            // 
            // MainForm
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mainSplitter);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.mainSplitter.Panel1.ResumeLayout(false);
            this.mainSplitter.Panel1.PerformLayout();
            this.mainSplitter.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.mainSplitter)).EndInit();
            this.mainSplitter.ResumeLayout(false);
            this.secondaryToolStrip.ResumeLayout(false);
            this.secondaryToolStrip.PerformLayout();
            this.leftSplitter.Panel1.ResumeLayout(false);
            this.leftSplitter.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.leftSplitter)).EndInit();
            this.leftSplitter.ResumeLayout(false);
            this.contentSplitter.Panel1.ResumeLayout(false);
            this.contentSplitter.Panel1.PerformLayout();
            this.contentSplitter.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.contentSplitter)).EndInit();
            this.contentSplitter.ResumeLayout(false);
            this.mainToolStrip2.ResumeLayout(false);
            this.mainToolStrip2.PerformLayout();
            this.mainSplit.Panel1.ResumeLayout(false);
            this.mainSplit.Panel1.PerformLayout();
            ((ISupportInitialize)(this.mainSplit)).EndInit();
            this.mainSplit.ResumeLayout(false);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.treeContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
