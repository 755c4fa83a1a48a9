/*
 * Builds the main window of a Windows Forms program. It holds a navigation tree, toolbars,
 * drop-down menus, chart and map views and a property grid, laid out in nested split containers.
 * The constructor stores the SwmmManager and the embedded flag, sizes the form, and gives every
 * splitter panel and the property grid the system window colors. It then subscribes the form's
 * handlers to control events, so later behaviour runs from events such as Load, tree selection,
 * menu clicks and file drops. ScreenShotGraph lets a caller trigger the same export as the two
 * image export menu items, but only while the context field holds one particular value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Services;

namespace SwmmEngine
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Manager passed into the constructor; the form keeps this reference and never creates one
		/// itself.
		/// </summary>
		private SwmmManager swmmManager;

		/// <summary>
		/// ScreenShotGraph casts this to int and compares it with a Module1 value to decide whether
		/// an export may run.
		/// </summary>
		private CONTEXT context;

		/// <summary>
		/// Tree node fields for groups of navigationTree; the constructor assigns none of them, so
		/// each is null until set.
		/// </summary>
		private TreeNode rootNode;

		private TreeNode nodesNode;

		private TreeNode ProjectNode;

		private TreeNode SubcatchmentNode;

		private TreeNode NodeGroup;

		private TreeNode LinkGroup;

		private TreeNode linksNode;

		private TreeNode PumpGroup;

		private TreeNode OutfallGroup;

		private TreeNode StorageGroup;

		private TreeNode SimulationGroup;

		private TreeNode RainGainGroup;

		private TreeNode subcatchmentsNode;

		private TreeNode timeSeriesNode;

		private TreeNode curvesNode;

		private TreeNode optionsNode;

		private TreeNode reportNode;

		private TreeNode mapNode;

		private TreeNode profilesNode;

		private TreeNode calibrationNode;

		private TreeNode scenariosNode;

		private TreeNode linkGroup;

		private TreeNode graphsNode;

		private TreeNode transectsNode;

		/// <summary>
		/// MatchedNodes has no initializer and is null until assigned; SearchText starts from a
		/// value read through Module1 rather than a literal.
		/// </summary>
		private List<TreeNode> MatchedNodes;

		private string SearchText = Module1.aad<string>(812682158);

		private int MatchIndex;

		/// <summary>
		/// View controls; the constructor creates none of them, so each stays null until assigned.
		/// </summary>
		private UC_NodeChart nodeChart;

		private UC_LinkChart linkChart;

		private UC_SubcChart subcChart;

		private UC_Profiles profilesView;

		private UC_Map mapView;

		private UC_Report mainReport;

		private UC_Report inpReport;

		private UC_TableGraph tableGraph;

		/// <summary>
		/// Created together with the form, so every use through this field reaches one instance
		/// rather than a new dialog each time.
		/// </summary>
		private FormDefineProfile defineProfileForm = new FormDefineProfile();

		/// <summary>
		/// These flags start false; isEmbedded is the only one the constructor sets.
		/// </summary>
		private bool isInitialized;

		private bool cancelled;

		private bool isEmbedded;

		private IContainer components;

		private SplitContainer mainSplitter;

		private SplitContainer leftSplitter;

		private SplitContainer contentSplitter;

		private TreeView navigationTree;

		private ImageList treeImageList;

		private ToolStrip mainToolStrip2;

		private ToolStripLabel searchLabel;

		private ToolStripTextBox SearchBox;

		private ToolStrip secondaryToolStrip;

		private ToolStripSplitButton runSplitButton;

		private ToolStripDropDownButton scenariosDropDown;

		private ToolStripMenuItem addScenarioMenuItem;

		private ToolStripMenuItem deleteScenarioMenu;

		private ContextMenuStrip treeContextMenu;

		private ToolStripMenuItem addFavoriteMenuItem;

		private ToolStripDropDownButton favoritesButton;

		private ToolStripMenuItem removeFavoriteMenuItem;

		private ToolStripDropDownButton toolsDropDown2;

		private ToolStripDropDownButton helpDropDown;

		private SplitContainer mainSplit;

		private ToolStripButton compareButton;

		private ToolStripDropDownButton compareDropDown;

		private ToolStripDropDownButton nodeResultsDropDown;

		private ToolStripDropDownButton linkResultsDropDown;

		private ToolStripDropDownButton subcResultsDropDown;

		private ToolStripMenuItem nodeDepthMenuItem;

		private ToolStripMenuItem nodeHeadMenuItem;

		private ToolStripMenuItem nodeTotalFlowMenuItem;

		private ToolStripMenuItem nodeLateralFlowMenuItem;

		private ToolStripMenuItem nodeVolumeMenuItem;

		private ToolStripMenuItem nodeOverflowMenuItem;

		private ToolStripMenuItem linkFlowMenuItem;

		private ToolStripMenuItem linkDepthMenuItem;

		private ToolStripMenuItem linkVelocityMenuItem;

		private ToolStripMenuItem linkVolumeMenuItem;

		private ToolStripMenuItem linkCapacityMenuItem;

		private ToolStripMenuItem showRainfallMenuItem;

		private ToolStripMenuItem showInfiltrationMenuItem;

		private ToolStripMenuItem showEvaporationMenuItem;

		private ToolStripMenuItem showRunoffMenuItem;

		private ToolStripMenuItem showSnowMenuItem;

		private ToolStripMenuItem showGWFlowMenuItem;

		private ToolStripMenuItem showGWTableMenuItem;

		private ToolStripButton mapViewButton;

		private ToolStripButton loadViewButton;

		private ToolStripSeparator toolbarSeparator;

		private ToolStripButton profileViewButton;

		private ToolStrip mainToolStrip;

		private ToolStripDropDownButton mapLayersDropDown;

		private ToolStripMenuItem nodesLayerMenuItem;

		private ToolStripMenuItem linksLayerMenuItem;

		private ToolStripMenuItem subcatchmentsLayerMenuItem;

		private ToolStripMenuItem backdropLayerMenuItem;

		private ToolStripDropDownButton mapDropDown;

		private ToolStripMenuItem backdropMenuItem;

		private ToolStripButton plotSettingsButton;

		private ToolStripMenuItem gagesLayerMenuItem;

		private ToolStripButton floodingButton;

		private ToolStripButton secondProfileViewButton;

		private ToolStripButton runViewButton;

		private ToolStripLabel statusLabel;

		private ToolStripDropDownButton chartDropDown;

		private ToolStripMenuItem pngExportMenuItem;

		private ToolStripMenuItem imageExportMenuItem;

		private PropertyGridEx.PropertyGridEx propertyGrid;

		private ToolStripMenuItem resetMapLayersMenuItem;

		private ToolStripLabel propertyLabel;

		private ToolStripDropDownButton helpDropDown2;

		private ToolStripMenuItem helpTopicsMenuItem;

		private ToolStripMenuItem runAndEditMenuItem;

		private ToolStripMenuItem editorPathMenuItem;

		private ToolStripSeparator separatorTwo;

		private ToolStripMenuItem openEditorMenuItem;

		private ToolStripSeparator helpSeparator;

		private ToolStripDropDownButton toolsDropDown;

		private ToolStripMenuItem openProjectMenuItem;

		private ToolStripSeparator separatorFour;

		private ToolStripMenuItem cleanupTempFilesMenuItem;

		private ToolStripMenuItem aboutBoxMenuItem;

		private ToolStripMenuItem closeProjectMenuItem;

		private ToolStripMenuItem defineProfileMenuItem;

		private ToolStripMenuItem windowListMenuItem;

		private ToolStripSeparator windowSeparator;

		/// <summary>
		/// embedded defaults to false, so callers that pass only a manager get a form that is not
		/// embedded.
		/// </summary>
		public MainForm(SwmmManager manager, bool embedded = false)
		{
			// Must run first: every later line dereferences controls that InitializeComponent
			// creates, and they are null before it.
			InitializeComponent();
			swmmManager = manager;
			isEmbedded = embedded;
			// Width and height come from Module1 values through setter delegates rather than from
			// the designer sizes.
			ControlMetricsSetters.SetWidth.Invoke(this, Module1.aac<int>(1469826888));
			ControlMetricsSetters.SetHeight.Invoke(this, Module1.aab<int>(763335858));
			// Each of the four split containers has both panels set to the system Window color,
			// eight panels in all.
			BackColorSetter.Set.Invoke(SplitterPanels.Panel1.Invoke(mainSplitter), SystemColorReader.Window.Invoke());
			BackColorSetter.Set.Invoke(SplitterPanels.Panel2.Invoke(mainSplitter), SystemColorReader.Window.Invoke());
			BackColorSetter.Set.Invoke(SplitterPanels.Panel1.Invoke(leftSplitter), SystemColorReader.Window.Invoke());
			BackColorSetter.Set.Invoke(SplitterPanels.Panel2.Invoke(leftSplitter), SystemColorReader.Window.Invoke());
			BackColorSetter.Set.Invoke(SplitterPanels.Panel1.Invoke(contentSplitter), SystemColorReader.Window.Invoke());
			BackColorSetter.Set.Invoke(SplitterPanels.Panel2.Invoke(contentSplitter), SystemColorReader.Window.Invoke());
			BackColorSetter.Set.Invoke(SplitterPanels.Panel1.Invoke(mainSplit), SystemColorReader.Window.Invoke());
			BackColorSetter.Set.Invoke(SplitterPanels.Panel2.Invoke(mainSplit), SystemColorReader.Window.Invoke());
			// Resumes layout on mainSplit; the performLayout argument is the result of comparing a
			// Module1 value with zero.
			LayoutResumer.ResumeLayout.Invoke(mainSplit, Module1.aae<int>(20252753) != 0);
			LayoutResumer.ResumeLayout.Invoke(propertyGrid, Module1.aab<int>(-1437548473) != 0);
			// The dock style is an integer from Module1 cast to DockStyle.
			propertyGrid.Dock = (DockStyle)Module1.aac<int>(1142774945);
			BackColorSetter.Set.Invoke(propertyGrid, SystemColorReader.Window.Invoke());
			// The grid's text, lines and view background follow system colors so that it matches
			// the panels set above.
			PropertyGridColorSetters.SetViewForeColor.Invoke(propertyGrid, SystemColorReader.ControlText.Invoke());
			PropertyGridColorSetters.SetLineColor.Invoke(propertyGrid, SystemColorReader.Control.Invoke());
			PropertyGridColorSetters.SetViewBackColor.Invoke(propertyGrid, SystemColorReader.Window.Invoke());
			// Reads the property grid's own tool strip, takes one item by a Module1 index, and
			// sets that item's visibility from a Module1 comparison.
			ToolStripItemStateSetters.SetVisible.Invoke(ToolStripItemAt.Get.Invoke(ToolStripItemsReader.Get.Invoke(PropertyGridToolStripReader.Get.Invoke(propertyGrid)), Module1.aab<int>(-1836167619)), Module1.aae<int>(1663788148) != 0);
			// ResetToStartState runs when the form loads, after this constructor has finished.
			LoadEvent.Add.Invoke(this, new EventHandler(ResetToStartState));
			FormClosing += HandleFormClosing;
			AfterSelectEvent.Add.Invoke(navigationTree, new TreeViewEventHandler(TreeSelectionChanged));
			NodeMouseClickEvent.Add.Invoke(navigationTree, new TreeNodeMouseClickEventHandler(TreeMouseClick));
			addFavoriteMenuItem.Click += AddFavorite;
			removeFavoriteMenuItem.Click += RemoveFavorite;
			// These four items share one handler, which has only the sender to tell them apart.
			runAndEditMenuItem.Click += Generic_Object_ToolClick;
			helpTopicsMenuItem.Click += Generic_Object_ToolClick;
			editorPathMenuItem.Click += Generic_Object_ToolClick;
			openEditorMenuItem.Click += Generic_Object_ToolClick;
			openProjectMenuItem.Click += OpenProject;
			closeProjectMenuItem.Click += CloseProject;
			cleanupTempFilesMenuItem.Click += CleanupTempFiles;
			aboutBoxMenuItem.Click += ShowAboutBox;
			addScenarioMenuItem.Click += AddScenario;
			// A click on the run split button is routed to RefreshUi.
			ClickEvent.Add.Invoke(runSplitButton, new EventHandler(RefreshUi));
			toolsDropDown2.Click += ShowPlotSettings;
			// The five view buttons share one paint handler and one click handler, and statusLabel
			// shares that paint handler too; both handlers must tell the buttons apart by sender.
			mapViewButton.Paint += OnToolStripItemPaint;
			profileViewButton.Paint += OnToolStripItemPaint;
			loadViewButton.Paint += OnToolStripItemPaint;
			runViewButton.Paint += OnToolStripItemPaint;
			secondProfileViewButton.Paint += OnToolStripItemPaint;
			mapViewButton.Click += OnToolbarClick;
			profileViewButton.Click += OnToolbarClick;
			loadViewButton.Click += OnToolbarClick;
			runViewButton.Click += OnToolbarClick;
			secondProfileViewButton.Click += OnToolbarClick;
			statusLabel.Paint += OnToolStripItemPaint;
			// Key presses in the search box go to OnSearchKeyDown.
			KeyDownEvent.Add.Invoke(SearchBox, new KeyEventHandler(OnSearchKeyDown));
			// DropDownItemClicked hands the clicked favorite item to the handler in its event
			// args.
			favoritesButton.DropDownItemClicked += SelectNodeFromMenu;
			// The six node result items share one handler.
			nodeDepthMenuItem.Click += ApplyNodeResultOptions;
			nodeHeadMenuItem.Click += ApplyNodeResultOptions;
			nodeTotalFlowMenuItem.Click += ApplyNodeResultOptions;
			nodeLateralFlowMenuItem.Click += ApplyNodeResultOptions;
			nodeVolumeMenuItem.Click += ApplyNodeResultOptions;
			nodeOverflowMenuItem.Click += ApplyNodeResultOptions;
			// The five link result items share one handler.
			linkFlowMenuItem.Click += ApplyLinkResultOptions;
			linkDepthMenuItem.Click += ApplyLinkResultOptions;
			linkVelocityMenuItem.Click += ApplyLinkResultOptions;
			linkVolumeMenuItem.Click += ApplyLinkResultOptions;
			linkCapacityMenuItem.Click += ApplyLinkResultOptions;
			// The seven subcatchment result items share one handler.
			showRainfallMenuItem.Click += ApplySubcResultOptions;
			showInfiltrationMenuItem.Click += ApplySubcResultOptions;
			showEvaporationMenuItem.Click += ApplySubcResultOptions;
			showRunoffMenuItem.Click += ApplySubcResultOptions;
			showSnowMenuItem.Click += ApplySubcResultOptions;
			showGWFlowMenuItem.Click += ApplySubcResultOptions;
			showGWTableMenuItem.Click += ApplySubcResultOptions;
			compareButton.Click += PlotWseProfileIfAny;
			// The five map layer items share one visibility handler.
			ClickEvent.Add.Invoke(nodesLayerMenuItem, new EventHandler(OnLayerVisibilityClick));
			ClickEvent.Add.Invoke(linksLayerMenuItem, new EventHandler(OnLayerVisibilityClick));
			ClickEvent.Add.Invoke(subcatchmentsLayerMenuItem, new EventHandler(OnLayerVisibilityClick));
			ClickEvent.Add.Invoke(backdropLayerMenuItem, new EventHandler(OnLayerVisibilityClick));
			ClickEvent.Add.Invoke(gagesLayerMenuItem, new EventHandler(OnLayerVisibilityClick));
			backdropMenuItem.Click += ChooseMapBackdrop;
			resetMapLayersMenuItem.Click += ResetMapLayers;
			plotSettingsButton.Click += PlotButton_Click;
			floodingButton.Click += FloodingButton_Click;
			// Both export items use ExportPlotImage; ScreenShotGraph calls it directly with one of
			// these items as sender.
			pngExportMenuItem.Click += ExportPlotImage;
			imageExportMenuItem.Click += ExportPlotImage;
			defineProfileMenuItem.Click += OpenDefineProfile;
			// A second ResumeLayout on mainSplit, now with the other Module1 flag, after all
			// handlers are attached.
			LayoutResumer.ResumeLayout.Invoke(mainSplit, Module1.aab<int>(-1437548473) != 0);
			// In Windows Forms, DragDrop is raised only if the DragEnter handler set a drag effect
			// other than None, so OnFileDragEnter decides whether HandleFileDrop ever runs.
			DragEvents.AddDragEnter.Invoke(mainSplit, new DragEventHandler(OnFileDragEnter));
			DragEvents.AddDragDrop.Invoke(mainSplit, new DragEventHandler(HandleFileDrop));
		}

		/// <summary>
		/// Lets code outside the form start an image export without the user clicking a menu item.
		/// </summary>
		public void ScreenShotGraph(bool save)
		{
			// Unless context matches this value, the call does nothing.
			if ((int)context == Module1.aac<int>(1437590068))
			{
				// save true sends imageExportMenuItem as the sender, and false sends
				// pngExportMenuItem, so the handler behaves as if that item had been clicked.
				if (save)
				{
					// Event args come from EmptyEventArgsReader because there is no real click
					// event to forward.
					ExportPlotImage(imageExportMenuItem, EmptyEventArgsReader.Get.Invoke());
				}
				else
				{
					ExportPlotImage(pngExportMenuItem, EmptyEventArgsReader.Get.Invoke());
				}
			}
		}
	}
}
