/*
 * A Windows Forms user control that shows one OxyPlot chart at a time for a node, a link or a
 * subcatchment. The host calls SetUnits, then one of the Plot methods. Each Plot method stores its
 * object as the only selection, shows the matching dropdown and asks ChartManager for a chart of
 * the type held in the shared static fields. Picking a dropdown item changes that static type and
 * redraws the current selection. The enlarge button builds a second chart of the same kind in a
 * modal FormGraph. SetModelDefaults trims every docked chart and moves its first legend's tag into
 * the tool strip label.
 */
using OxyPlot;
using OxyPlot.WindowsForms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SwmmEngine
{
    /// <summary>
    /// Lays out a tool strip above a plot view in a split container; the tool strip stays hidden
    /// until the first Plot call and again after ResetGraph.
    /// </summary>
    public class SwmmGraphControl : UserControl
    {
        // for the chart types
        public static CHART_TYPE NodeChartType = CHART_TYPE.NODE_HEAD;
        /// <summary>
        /// Being static, these three chart types are shared by every instance of the control and
        /// survive ResetGraph; the Plot methods, the dropdown handlers and the enlarge button all
        /// read them to choose the chart to build.
        /// </summary>
        public static CHART_TYPE LinkChartType = CHART_TYPE.LINK_VELOCITY;
        public static CHART_TYPE SubcChartType = CHART_TYPE.LINK_SUBC;

        /// <summary>
        /// Passed unchanged to every ChartManager request; it stays null until SetUnits is called.
        /// </summary>
        private UdmStrings udm;

        /// <summary>
        /// Created in InitializeCharts, so that call must come before any Plot method or click
        /// handler runs.
        /// </summary>
        private ChartManager chartManager;

        // currently plotted object
        private SwmmNode selectedNode;
        /// <summary>
        /// At most one of these three selections is non-null, because each Plot method sets its own
        /// and clears the other two.
        /// </summary>
        private SwmmLink selectedLink;
        private SwmmSubc selectedSubc;

        private System.ComponentModel.IContainer components;

        // OXY
        private PlotView plotView;
        // STRIP DROP DOWNS
        private ToolStripDropDownButton nodesDropDown; // NODES
        private ToolStripDropDownButton linksDropDown; // LINKS
        private ToolStripDropDownButton subcsDropDown; // SUBCATCHMENTS
        // TOOL STRIP ITEMS
        private ToolStripMenuItem nodeDepthMenuItem;
        private ToolStripMenuItem nodeInflowMenuItem;
        private ToolStripMenuItem nodeInflowFreqMenuItem;
        private ToolStripMenuItem nodeLateralInflowMenuItem;
        private ToolStripMenuItem nodeFloodingMenuItem;
        private ToolStripMenuItem nodeHeadMenuItem;
        private ToolStripMenuItem nodeVolumeMenuItem;
        private ToolStripMenuItem nodePollutantMenuItem;
        private ToolStripMenuItem linkFlowMenuItem;
        private ToolStripMenuItem linkDepthMenuItem;
        private ToolStripMenuItem linkVelocityMenuItem;
        private ToolStripMenuItem linkFroudeMenuItem;
        private ToolStripMenuItem linkCapacityMenuItem;
        private ToolStripMenuItem linkPollutantMenuItem;
        private ToolStripMenuItem linkSubcMenuItem;
        private ToolStripMenuItem subcRunoffMenuItem;
        private ToolStripMenuItem subcInfilCapMenuItem;
        private ToolStripMenuItem subcInfilVolMenuItem;

        private SplitContainer splitContainer;
        private ToolStrip toolStrip;
        private ToolStripButton enlargeButton;
        /// <summary>
        /// Shows the tag of the first legend taken from each chart by SetModelDefaults.
        /// </summary>
        private ToolStripLabel infoLabel;

        /// <summary>
        /// InitializeComponent must run first because InitializeCharts writes Tags and checks onto
        /// the items it creates. Every item in a dropdown gets that dropdown's handler, so
        /// linkSubcMenuItem, which sits in the subcatchment list, is handled by
        /// SubcsDropDownItem_Click.
        /// </summary>
        public SwmmGraphControl()
        {
            InitializeComponent();
            InitializeCharts();

            // Add event handlers for the dropdown menu items
            foreach (ToolStripMenuItem item in nodesDropDown.DropDownItems)
            {
                item.Click += NodesDropDownItem_Click;
            }

            foreach (ToolStripMenuItem item in linksDropDown.DropDownItems)
            {
                item.Click += LinksDropDownItem_Click;
            }

            foreach (ToolStripMenuItem item in subcsDropDown.DropDownItems)
            {
                item.Click += SubcsDropDownItem_Click;
            }

            enlargeButton.Click += EnlargeButton_Click;
        }

        private void EnlargeButton_Click(object sender, EventArgs e)
        {
            // A fresh model is requested instead of reusing plotView.Model, since an OxyPlot model
            // can be attached to only one view at a time.
            var plotContainer = new PlotView();
            plotContainer.SuspendLayout();

            // Each Plot method clears the other selections, so the one non-null selection
            // decides which chart opens.
            if (selectedNode != null)
            {
                plotContainer.Model = chartManager.GetNodeChart((int)NodeChartType, selectedNode, udm, null);
            }
            else if (selectedLink != null)
            {
                plotContainer.Model = chartManager.GetLinkChart((int)LinkChartType, selectedLink, udm, null);
            }
            else if (selectedSubc != null)
            {
                plotContainer.Model = chartManager.GetSubcChart((int)SubcChartType, selectedSubc, udm, null);
            }

            // With isEnlarged true this returns at once, so the enlarged chart keeps its legends,
            // subtitle and axis styling; with no selection Model stays null and the form opens
            // empty.
            SetModelDefaults(plotContainer.Model, true);

            FormGraph formGraph = new FormGraph(CONTEXT.NONE, plotContainer, "Draw multi-segment hydrograph");
            plotContainer.Dock = DockStyle.Fill;
            plotContainer.ResumeLayout();
            formGraph.Controls.Add(plotContainer);
            // ShowDialog blocks until the enlarged form is closed.
            formGraph.ShowDialog();
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked before Click is raised, so an unchecked item
        /// here means the current choice was clicked again: it is re-checked and nothing is
        /// redrawn. A newly checked item unchecks its siblings, becomes NodeChartType and redraws
        /// selectedNode, which is set because this dropdown is only visible after PlotNodeGraph.
        /// </summary>
        private void NodesDropDownItem_Click(object sender, EventArgs e)
        {
            // Handle the click event for the nodes dropdown menu items
            ToolStripMenuItem clickedItem = sender as ToolStripMenuItem;

            // Keep the item checked when it is clicked again
            if (!clickedItem.Checked)
            {
                clickedItem.Checked = true;
                return;
            }

            // Uncheck all other menu items
            foreach (ToolStripMenuItem item in nodesDropDown.DropDownItems)
            {
                if (item != clickedItem)
                {
                    item.Checked = false;
                }
            }

            // The unboxing cast works because InitializeCharts gave every menu item a CHART_TYPE
            // Tag.
            NodeChartType = (CHART_TYPE)clickedItem.Tag;

            // Update the PlotView control with the new chart type
            plotView.Model = chartManager.GetNodeChart((int)NodeChartType, selectedNode, udm, null);

            // Set default properties for the model
            SetModelDefaults(plotView.Model, false);
        }

        /// <summary>
        /// Same flow as NodesDropDownItem_Click for the link list, updating LinkChartType and
        /// redrawing selectedLink.
        /// </summary>
        private void LinksDropDownItem_Click(object sender, EventArgs e)
        {
            // Handle the click event for the links dropdown menu items
            ToolStripMenuItem clickedItem = sender as ToolStripMenuItem;

            // Keep the item checked when it is clicked again
            if (!clickedItem.Checked)
            {
                clickedItem.Checked = true;
                return;
            }

            // Uncheck all other menu items
            foreach (ToolStripMenuItem item in linksDropDown.DropDownItems)
            {
                if (item != clickedItem)
                {
                    item.Checked = false;
                }
            }

            LinkChartType = (CHART_TYPE)clickedItem.Tag;

            // Update the PlotView control with the new chart type
            plotView.Model = chartManager.GetLinkChart((int)LinkChartType, selectedLink, udm, null);

            // Set default properties for the model
            SetModelDefaults(plotView.Model, false);
        }

        /// <summary>
        /// Same flow for the subcatchment list, which also holds linkSubcMenuItem, so LINK_SUBC can
        /// become SubcChartType.
        /// </summary>
        private void SubcsDropDownItem_Click(object sender, EventArgs e)
        {
            // Handle the click event for the subcatchments dropdown menu items
            ToolStripMenuItem clickedItem = sender as ToolStripMenuItem;

            // Keep the item checked when it is clicked again
            if (!clickedItem.Checked)
            {
                clickedItem.Checked = true;
                return;
            }

            // Uncheck all other menu items
            foreach (ToolStripMenuItem item in subcsDropDown.DropDownItems)
            {
                if (item != clickedItem)
                {
                    item.Checked = false;
                }
            }

            SubcChartType = (CHART_TYPE)clickedItem.Tag;

            // Update the PlotView control with the new chart type
            plotView.Model = chartManager.GetSubcChart((int)SubcChartType, selectedSubc, udm, null);

            // Set default properties for the model
            SetModelDefaults(plotView.Model, false);
        }

        /// <summary>
        /// Tags each menu item with the chart type it selects and checks the items that match the
        /// static defaults: node head, link velocity and the LINK_SUBC entry in the subcatchment
        /// list.
        /// </summary>
        private void InitializeCharts()
        {
            PlotController controller = new PlotController();

            chartManager = new ChartManager();
            // Hidden until a Plot method shows it, so the dropdowns and enlarge button cannot act
            // while nothing is selected.
            toolStrip.Visible = false;

            nodeDepthMenuItem.Tag = CHART_TYPE.NODE_DEPTH;
            nodeInflowMenuItem.Tag = CHART_TYPE.NODE_INFLOW;
            nodeInflowFreqMenuItem.Tag = CHART_TYPE.NODE_INFLOW_FREQ;
            nodeLateralInflowMenuItem.Tag = CHART_TYPE.NODE_LATERAL_INFLOW;
            nodeFloodingMenuItem.Tag = CHART_TYPE.NODE_FLOODING;
            nodeHeadMenuItem.Tag = CHART_TYPE.NODE_HEAD;
            nodeVolumeMenuItem.Tag = CHART_TYPE.NODE_VOLUME;
            nodePollutantMenuItem.Tag = CHART_TYPE.NODE_POLLUTANT;
            linkFlowMenuItem.Tag = CHART_TYPE.LINK_FLOW;
            linkDepthMenuItem.Tag = CHART_TYPE.LINK_DEPTH;
            linkVelocityMenuItem.Tag = CHART_TYPE.LINK_VELOCITY;
            linkFroudeMenuItem.Tag = CHART_TYPE.LINK_FROUDE;
            linkCapacityMenuItem.Tag = CHART_TYPE.LINK_CAPACITY;
            linkPollutantMenuItem.Tag = CHART_TYPE.LINK_POLLUTANT;
            linkSubcMenuItem.Tag = CHART_TYPE.LINK_SUBC;
            subcRunoffMenuItem.Tag = CHART_TYPE.SUBC_RUNOFF;
            subcInfilCapMenuItem.Tag = CHART_TYPE.SUBC_INFIL_CAP;
            subcInfilVolMenuItem.Tag = CHART_TYPE.SUBC_INFIL_VOL;

            // default chart types
            nodeHeadMenuItem.Checked = true;
            linkVelocityMenuItem.Checked = true;
            linkSubcMenuItem.Checked = true;

            // Starting text, replaced by SetModelDefaults whenever a chart carries a legend.
            infoLabel.Text = "Draw multi-segment hydrograph";

            // mouse bindings
            controller.BindMouseDown(OxyMouseButton.Left, OxyModifierKeys.Alt, PlotCommands.PanAt);
            // Alt with the left button pans, the default single right-press binding with no
            // modifier is removed, and a plain left drag zooms to a rectangle.
            controller.UnbindMouseDown(OxyMouseButton.Right, OxyModifierKeys.None, 1);
            controller.BindMouseDown(OxyMouseButton.Left, PlotCommands.ZoomRectangle);
            plotView.Controller = controller;
        }

        /// <summary>
        /// A horizontal split container with a fixed 25-pixel top panel for the tool strip and a
        /// lower panel for the plot view. The Plot methods overwrite the dropdowns' starting Text
        /// with the selected object's name, and every menu item uses CheckOnClick, which the click
        /// handlers rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.plotView = new PlotView();
            this.toolStrip = new ToolStrip();
            this.nodesDropDown = new ToolStripDropDownButton();
            this.linksDropDown = new ToolStripDropDownButton();
            this.subcsDropDown = new ToolStripDropDownButton();
            this.nodeDepthMenuItem = new ToolStripMenuItem();
            this.nodeInflowMenuItem = new ToolStripMenuItem();
            this.nodeInflowFreqMenuItem = new ToolStripMenuItem();
            this.nodeLateralInflowMenuItem = new ToolStripMenuItem();
            this.nodeFloodingMenuItem = new ToolStripMenuItem();
            this.nodeHeadMenuItem = new ToolStripMenuItem();
            this.nodeVolumeMenuItem = new ToolStripMenuItem();
            this.nodePollutantMenuItem = new ToolStripMenuItem();
            this.linkFlowMenuItem = new ToolStripMenuItem();
            this.linkDepthMenuItem = new ToolStripMenuItem();
            this.linkVelocityMenuItem = new ToolStripMenuItem();
            this.linkFroudeMenuItem = new ToolStripMenuItem();
            this.linkCapacityMenuItem = new ToolStripMenuItem();
            this.linkPollutantMenuItem = new ToolStripMenuItem();
            this.linkSubcMenuItem = new ToolStripMenuItem();
            this.subcRunoffMenuItem = new ToolStripMenuItem();
            this.subcInfilCapMenuItem = new ToolStripMenuItem();
            this.subcInfilVolMenuItem = new ToolStripMenuItem();
            this.splitContainer = new SplitContainer();
            this.enlargeButton = new ToolStripButton();
            this.infoLabel = new ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // nodesDropDown
            // 
            this.nodesDropDown.DropDownItems.AddRange(new ToolStripItem[] {
                    this.nodeDepthMenuItem,
                    this.nodeInflowMenuItem,
                    this.nodeInflowFreqMenuItem,
                    this.nodeLateralInflowMenuItem,
                    this.nodeFloodingMenuItem,
                    this.nodeHeadMenuItem,
                    this.nodeVolumeMenuItem,
                    this.nodePollutantMenuItem});
            this.nodesDropDown.Image = ImageKeys.Image16;
            this.nodesDropDown.ImageTransparentColor = Color.Magenta;
            this.nodesDropDown.Name = "nodesDropDown";
            this.nodesDropDown.Size = new Size(76, 22);
            this.nodesDropDown.Text = "Options";
            // 
            // linksDropDown
            // 
            this.linksDropDown.DropDownItems.AddRange(new ToolStripItem[] {
                    this.linkFlowMenuItem,
                    this.linkDepthMenuItem,
                    this.linkVelocityMenuItem,
                    this.linkFroudeMenuItem,
                    this.linkCapacityMenuItem,
                    this.linkPollutantMenuItem});
            this.linksDropDown.Image = ImageKeys.Image11;
            this.linksDropDown.ImageTransparentColor = Color.Magenta;
            this.linksDropDown.Name = "linksDropDown";
            this.linksDropDown.Size = new Size(63, 22);
            this.linksDropDown.Text = "Nodes";
            // 
            // subcsDropDown
            // 
            this.subcsDropDown.DropDownItems.AddRange(new ToolStripItem[] {
                    this.subcRunoffMenuItem,
                    this.subcInfilCapMenuItem,
                    this.subcInfilVolMenuItem,
                    this.linkSubcMenuItem});
            this.subcsDropDown.Image = ImageKeys.Image33;
            this.subcsDropDown.ImageTransparentColor = Color.Magenta;
            this.subcsDropDown.Name = "subcsDropDown";
            this.subcsDropDown.Size = new Size(59, 22);
            this.subcsDropDown.Text = "Links";
            // 
            // nodeDepthMenuItem
            // 
            this.nodeDepthMenuItem.CheckOnClick = true;
            this.nodeDepthMenuItem.Name = "nodeDepthMenuItem";
            this.nodeDepthMenuItem.Size = new Size(180, 22);
            this.nodeDepthMenuItem.Text = "Node Depth";
            // 
            // nodeInflowMenuItem
            // 
            this.nodeInflowMenuItem.CheckOnClick = true;
            this.nodeInflowMenuItem.Name = "nodeInflowMenuItem";
            this.nodeInflowMenuItem.Size = new Size(180, 22);
            this.nodeInflowMenuItem.Text = "Node Inflow";
            // 
            // nodeInflowFreqMenuItem
            // 
            this.nodeInflowFreqMenuItem.CheckOnClick = true;
            this.nodeInflowFreqMenuItem.Name = "nodeInflowFreqMenuItem";
            this.nodeInflowFreqMenuItem.Size = new Size(180, 22);
            this.nodeInflowFreqMenuItem.Text = "Node Inflow Freq";
            // 
            // nodeLateralInflowMenuItem
            // 
            this.nodeLateralInflowMenuItem.CheckOnClick = true;
            this.nodeLateralInflowMenuItem.Name = "nodeLateralInflowMenuItem";
            this.nodeLateralInflowMenuItem.Size = new Size(180, 22);
            this.nodeLateralInflowMenuItem.Text = "Node Lateral Inflow";
            // 
            // nodeFloodingMenuItem
            // 
            this.nodeFloodingMenuItem.CheckOnClick = true;
            this.nodeFloodingMenuItem.Name = "nodeFloodingMenuItem";
            this.nodeFloodingMenuItem.Size = new Size(180, 22);
            this.nodeFloodingMenuItem.Text = "Node Flooding";
            // 
            // nodeHeadMenuItem
            // 
            this.nodeHeadMenuItem.CheckOnClick = true;
            this.nodeHeadMenuItem.Name = "nodeHeadMenuItem";
            this.nodeHeadMenuItem.Size = new Size(180, 22);
            this.nodeHeadMenuItem.Text = "Node Hyd HEAD";
            // 
            // nodeVolumeMenuItem
            // 
            this.nodeVolumeMenuItem.CheckOnClick = true;
            this.nodeVolumeMenuItem.Name = "nodeVolumeMenuItem";
            this.nodeVolumeMenuItem.Size = new Size(180, 22);
            this.nodeVolumeMenuItem.Text = "Node Volume";
            // 
            // nodePollutantMenuItem
            // 
            this.nodePollutantMenuItem.CheckOnClick = true;
            this.nodePollutantMenuItem.Name = "nodePollutantMenuItem";
            this.nodePollutantMenuItem.Size = new Size(180, 22);
            this.nodePollutantMenuItem.Text = "Node Pollutant";
            // 
            // linkFlowMenuItem
            // 
            this.linkFlowMenuItem.CheckOnClick = true;
            this.linkFlowMenuItem.Name = "linkFlowMenuItem";
            this.linkFlowMenuItem.Size = new Size(180, 22);
            this.linkFlowMenuItem.Text = "Link Flow";
            // 
            // linkDepthMenuItem
            // 
            this.linkDepthMenuItem.CheckOnClick = true;
            this.linkDepthMenuItem.Name = "linkDepthMenuItem";
            this.linkDepthMenuItem.Size = new Size(180, 22);
            this.linkDepthMenuItem.Text = "Link Depth";
            // 
            // linkVelocityMenuItem
            // 
            this.linkVelocityMenuItem.CheckOnClick = true;
            this.linkVelocityMenuItem.Name = "linkVelocityMenuItem";
            this.linkVelocityMenuItem.Size = new Size(180, 22);
            this.linkVelocityMenuItem.Text = "Link Velocity";
            // 
            // linkFroudeMenuItem
            // 
            this.linkFroudeMenuItem.CheckOnClick = true;
            this.linkFroudeMenuItem.Name = "linkFroudeMenuItem";
            this.linkFroudeMenuItem.Size = new Size(180, 22);
            this.linkFroudeMenuItem.Text = "Link Froude";
            // 
            // linkCapacityMenuItem
            // 
            this.linkCapacityMenuItem.CheckOnClick = true;
            this.linkCapacityMenuItem.Name = "linkCapacityMenuItem";
            this.linkCapacityMenuItem.Size = new Size(180, 22);
            this.linkCapacityMenuItem.Text = "Link Capacity";
            // 
            // linkPollutantMenuItem
            // 
            this.linkPollutantMenuItem.CheckOnClick = true;
            this.linkPollutantMenuItem.Name = "linkPollutantMenuItem";
            this.linkPollutantMenuItem.Size = new Size(180, 22);
            this.linkPollutantMenuItem.Text = "Link Pollutant";
            // 
            // linkSubcMenuItem
            // 
            this.linkSubcMenuItem.CheckOnClick = true;
            this.linkSubcMenuItem.Name = "linkSubcMenuItem";
            this.linkSubcMenuItem.Size = new Size(180, 22);
            this.linkSubcMenuItem.Text = "Link Subc";
            // 
            // subcRunoffMenuItem
            // 
            this.subcRunoffMenuItem.CheckOnClick = true;
            this.subcRunoffMenuItem.Name = "subcRunoffMenuItem";
            this.subcRunoffMenuItem.Size = new Size(180, 22);
            this.subcRunoffMenuItem.Text = "Subc Runoffff";
            // 
            // subcInfilCapMenuItem
            // 
            this.subcInfilCapMenuItem.CheckOnClick = true;
            this.subcInfilCapMenuItem.Name = "subcInfilCapMenuItem";
            this.subcInfilCapMenuItem.Size = new Size(180, 22);
            this.subcInfilCapMenuItem.Text = "Subc Infil Cap";
            // 
            // subcInfilVolMenuItem
            // 
            this.subcInfilVolMenuItem.CheckOnClick = true;
            this.subcInfilVolMenuItem.Name = "subcInfilVolMenuItem";
            this.subcInfilVolMenuItem.Size = new Size(180, 22);
            this.subcInfilVolMenuItem.Text = "Subc Infil Vol";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.toolStrip);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.plotView);
            this.splitContainer.Size = new Size(766, 424);
            this.splitContainer.SplitterDistance = 25;
            this.splitContainer.TabIndex = 4;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = SystemColors.Window;
            this.toolStrip.Dock = DockStyle.Fill;
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                    this.nodesDropDown,
                    this.linksDropDown,
                    this.subcsDropDown,
                    this.enlargeButton,
                    this.infoLabel
                });
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(149, 25);
            this.toolStrip.TabIndex = 3;
            this.toolStrip.Text = "toolStrip1";
            // 
            // enlargeButton
            // 
            this.enlargeButton.Alignment = ToolStripItemAlignment.Right;
            this.enlargeButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.enlargeButton.Image = ImageKeys.Image08;
            this.enlargeButton.ImageScaling = ToolStripItemImageScaling.None;
            this.enlargeButton.ImageTransparentColor = Color.Magenta;
            this.enlargeButton.Name = "enlargeButton";
            this.enlargeButton.Size = new Size(23, 22);
            this.enlargeButton.Text = "-";
            this.enlargeButton.ToolTipText = "Enlarge graph";
            // 
            // infoLabel
            // 
            this.infoLabel.ForeColor = Color.DarkBlue;
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new Size(0, 22);
            this.infoLabel.Text = "";
            // 
            // plotView
            // 
            this.plotView.Dock = DockStyle.Fill;
            this.plotView.Location = new Point(0, 0);
            this.plotView.Name = "plotView";
            this.plotView.PanCursor = Cursors.Hand;
            this.plotView.Size = new Size(766, 398);
            this.plotView.TabIndex = 3;
            this.plotView.Text = "plotView";
            this.plotView.ZoomHorizontalCursor = Cursors.SizeWE;
            this.plotView.ZoomRectangleCursor = Cursors.SizeNWSE;
            this.plotView.ZoomVerticalCursor = Cursors.SizeNS;
            // 
            // SwmmGraphControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.splitContainer);
            this.Name = "SwmmGraphControl";
            this.Size = new Size(769, 427);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        public void SetUnits(UdmStrings _udm)
        {
            udm = _udm;  // The current UDM object managed by the host
        }

        /// <summary>
        /// Makes the node the only selection, which EnlargeButton_Click relies on. It then titles
        /// the chart, shows just the node dropdown and draws the chart for NodeChartType.
        /// </summary>
        public void PlotNodeGraph(string title, SwmmNode node)
        {
            selectedNode = node;
            selectedLink = null;
            selectedSubc = null;

            chartManager.SetTitle(title, "title");

            // Show nodes menu only
            this.nodesDropDown.Visible = true;
            this.linksDropDown.Visible = this.subcsDropDown.Visible = false;

            // Update the PlotView control with the new chart type
            plotView.Model = chartManager.GetNodeChart((int)NodeChartType, node, udm, null);

            // Set default properties for the model
            SetModelDefaults(plotView.Model, false);
            toolStrip.Visible = true;

            // For a node named J1 the dropdown reads Node: J1.
            nodesDropDown.Text = string.Concat("Node: ", node.Name);
        }

        /// <summary>
        /// Link counterpart of PlotNodeGraph, using LinkChartType and showing only the link
        /// dropdown.
        /// </summary>
        public void PlotLinkGraph(string title, SwmmLink link)
        {
            selectedLink = link;
            selectedNode = null;
            selectedSubc = null;

            chartManager.SetTitle(title, "title");

            // Show links menu only
            this.linksDropDown.Visible = true;
            this.nodesDropDown.Visible = this.subcsDropDown.Visible = false;

            // Update the PlotView control with the new chart type
            plotView.Model = chartManager.GetLinkChart((int)LinkChartType, link, udm, null);

            // Set default properties for the model
            SetModelDefaults(plotView.Model, false);
            toolStrip.Visible = true;

            linksDropDown.Text = string.Concat("Link: ", link.Name);
        }

        /// <summary>
        /// Subcatchment counterpart of PlotNodeGraph, using SubcChartType and showing only the
        /// subcatchment dropdown.
        /// </summary>
        public void PlotSubcGraph(string title, SwmmSubc subc)
        {
            selectedSubc = subc;
            selectedNode = null;
            selectedLink = null;

            chartManager.SetTitle(title, "title");

            // Show subcatchment menu only
            this.nodesDropDown.Visible = this.linksDropDown.Visible = false;
            this.subcsDropDown.Visible = true;

            // Update the PlotView control with the new chart type
            plotView.Model = chartManager.GetSubcChart((int)SubcChartType, subc, udm, null);

            // Set default properties for the model
            SetModelDefaults(plotView.Model, false);
            toolStrip.Visible = true;

            subcsDropDown.Text = string.Concat("Subc: ", subc.Name);
        }

        /// <summary>
        /// Clears the chart and all three selections and hides the tool strip, so no dropdown or
        /// enlarge click can act until the next Plot call; the static chart types and menu checks
        /// are kept.
        /// </summary>
        public void ResetGraph()
        {
            this.plotView.Model = null;

            // Reset all properties
            this.selectedSubc = null;
            this.selectedLink = null;
            this.selectedNode = null;

            this.plotView.Visible = true;
            this.toolStrip.Visible = false;
        }

        /// <summary>
        /// Applied to each docked chart after it is built; a null model or an enlarged chart is
        /// left unchanged.
        /// </summary>
        public void SetModelDefaults(PlotModel m, bool isEnlarged = false)
        {
            if (m == null) { return; }
            if (isEnlarged) { return; }

            // Customize axis labels
            m.Axes[0].Angle = -45;  // Set the angle to rotate the labels
            m.Axes[0].FontSize = 10;  // Set the font size of the labels
            m.Axes[1].FontSize = 10;

            // Passing false redraws without re-reading the series data.
            m.InvalidatePlot(false);
            m.Subtitle = null;

            // Show the legend tag in the tool strip and remove the legends
            if (m.Legends.Count > 0)
            {
                // Only the first legend's Tag is shown, read as a string; with no legends the
                // label keeps its previous text, and clearing afterwards leaves the plot with no
                // legend.
                infoLabel.Text = (string)m.Legends[0].Tag;
            }
            m.Legends.Clear();
        }

        /// <summary>
        /// Passing true makes OxyPlot re-read the series data, so this is the call to make after
        /// the plotted results change; without a model it does nothing.
        /// </summary>
        public void UpdateView()
        {
            if (this.plotView.Model != null)
            {
                this.plotView.Model.InvalidatePlot(true);
            }
        }

        /// <summary>
        /// Sets the text colour of all three dropdown buttons.
        /// </summary>
        public void SetTooltipTextColor(Color color)
        {
            linksDropDown.ForeColor = color;
            nodesDropDown.ForeColor = color;
            subcsDropDown.ForeColor = color;
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
