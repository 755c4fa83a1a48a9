/*
 * Shows seven plot charts of one subcatchment's results, stacked in a one-column table panel, with
 * each model built by a ChartManager from the main and baseline subcatchments. The constructor
 * builds the context menu and then calls LoadCharts. LoadCharts assigns the models, a shared mouse
 * controller and the shared menu, then calls UpdateView. UpdateView sizes the rows from the
 * SwmmSubcResult show flags and adds or removes the screenshot entries. One context menu serves
 * every plot, and its click handler finds the chart to act on and then exports, saves, opens or
 * tabulates it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OxyPlot;
using OxyPlot.WindowsForms;

namespace SwmmEngine
{
	public class UC_SubcChart : UserControl
	{
		private SwmmManager swmmManager;
		/// <summary>
		/// Subcatchment charted in every plot; baseSubc is passed with it to each GetSubcChart
		/// call, including the one for a detached graph window.
		/// </summary>
		private SwmmSubc mainSubc;
		private SwmmSubc baseSubc;
		private UdmStrings udmStrings;
		private ChartManager chartManager;
		/// <summary>
		/// A single menu shared by all seven plots and by any detached graph view; its first item
		/// is toggled off while a detached view is open.
		/// </summary>
		private ContextMenuStrip contextMenuStrip1 = new ContextMenuStrip();
		private ToolStripMenuItem copyImageMenuItem;
		private ToolStripMenuItem saveImageMenuItem;
		private ToolStripMenuItem openGraphMenuItem;
		private ToolStripMenuItem showTableMenuItem;
		/// <summary>
		/// These stay out of the menu until UpdateView sees more than one visible chart; at that
		/// point both fields are replaced by the items actually added.
		/// </summary>
		private ToolStripMenuItem screenshotMenuItem = new ToolStripMenuItem();
		private ToolStripMenuItem screenshotAllMenuItem = new ToolStripMenuItem();
		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private PlotView plotRainfall;
		private PlotView plotInfil;
		private PlotView plotEvap;
		private PlotView plotRunoff;
		private PlotView plotSnow;
		private PlotView plotGWFlow;
		private PlotView plotGWTable;

		public UC_SubcChart(SwmmManager ws, SwmmSubc subc, string path, UdmStrings udm, SwmmSubc baseline, string baselinePath)
		{
			InitializeComponent();
			swmmManager = ws;
			mainSubc = subc;
			baseSubc = baseline;
			udmStrings = udm;
			tableLayoutPanel1.BackColor = Color.White;
			// From here on, the chart manager built with both result paths supplies every plot
			// model.
			chartManager = new ChartManager(path, baselinePath, false);
			// Added first, so it is Items[0], the index the detached-graph branch disables and
			// re-enables.
			openGraphMenuItem = (ToolStripMenuItem)contextMenuStrip1.Items.Add("Copy visible components", null, OnChartMenuItemClick);
			contextMenuStrip1.Items.Add(new ToolStripSeparator());
			copyImageMenuItem = (ToolStripMenuItem)contextMenuStrip1.Items.Add("Copy graph to clipboard", null, OnChartMenuItemClick);
			copyImageMenuItem.ShortcutKeyDisplayString = "Ctrl+C";
			copyImageMenuItem.ShowShortcutKeys = true;
			copyImageMenuItem.ShortcutKeys = Keys.Control | Keys.C;
			saveImageMenuItem = (ToolStripMenuItem)contextMenuStrip1.Items.Add("Save as .dgv", null, OnChartMenuItemClick);
			saveImageMenuItem.ShortcutKeyDisplayString = "Ctrl+S";
			saveImageMenuItem.ShowShortcutKeys = true;
			saveImageMenuItem.ShortcutKeys = Keys.Control | Keys.S;
			showTableMenuItem = (ToolStripMenuItem)contextMenuStrip1.Items.Add("Embed images in dgv", null, OnChartMenuItemClick);
			// Runs after the menu is built, since LoadCharts attaches that menu to each plot.
			LoadCharts();
		}

		private void OnChartMenuItemClick(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
			// A chart shown in its own graph window is used when the menu was opened on it.
			// Otherwise the chart is chosen by whether the top-left screen corner of the plot the
			// menu opened on (or, with none, of the menu strip, which may be shifted near a screen
			// edge) lies inside a plot of this panel. The first plot in this order that matches
			// wins. If no plot matches, the click does nothing.
			Point menuLocation = contextMenuStrip1.SourceControl != null ? RectangleToScreen(contextMenuStrip1.SourceControl.Bounds).Location : menuItem.Owner.Location;
			PlotView boxPlot = null;
			CHART_TYPE chartType = default(CHART_TYPE);
			PlotView sourcePlot = contextMenuStrip1.SourceControl as PlotView;
			if (sourcePlot != null && sourcePlot.Tag is CHART_TYPE)
			{
				boxPlot = sourcePlot;
				chartType = (CHART_TYPE)sourcePlot.Tag;
			}
			else if (RectangleToScreen(plotRunoff.Bounds).Contains(menuLocation))
			{
				boxPlot = plotRunoff;
				chartType = CHART_TYPE.CHART_RUNOFF;
			}
			else if (RectangleToScreen(plotRainfall.Bounds).Contains(menuLocation))
			{
				boxPlot = plotRainfall;
				chartType = CHART_TYPE.CHART_RAINFALL;
			}
			else if (RectangleToScreen(plotInfil.Bounds).Contains(menuLocation))
			{
				boxPlot = plotInfil;
				chartType = CHART_TYPE.CHART_INFIL;
			}
			else if (RectangleToScreen(plotEvap.Bounds).Contains(menuLocation))
			{
				boxPlot = plotEvap;
				chartType = CHART_TYPE.CHART_EVAP;
			}
			else if (RectangleToScreen(plotSnow.Bounds).Contains(menuLocation))
			{
				boxPlot = plotSnow;
				chartType = CHART_TYPE.CHART_SNOW;
			}
			else if (RectangleToScreen(plotGWFlow.Bounds).Contains(menuLocation))
			{
				boxPlot = plotGWFlow;
				chartType = CHART_TYPE.CHART_GWFLOW;
			}
			else if (RectangleToScreen(plotGWTable.Bounds).Contains(menuLocation))
			{
				boxPlot = plotGWTable;
				chartType = CHART_TYPE.CHART_GWTABLE;
			}
			if (boxPlot == null)
			{
				return;
			}
			// Export size scales the on-screen plot size; for example, a 794 by 136 plot with a
			// scale of 2 gives a 1588 by 272 image at 96 DPI.
			PngExporter exporter = new PngExporter();
			exporter.Width = (int)(boxPlot.Width * ChartManager.ChartSettings.ImageExportScale);
			exporter.Height = (int)(boxPlot.Height * ChartManager.ChartSettings.ImageExportScale);
			exporter.Resolution = 96;
			Bitmap image = exporter.ExportToBitmap(boxPlot.Model);
			if (menuItem == copyImageMenuItem)
			{
				Clipboard.SetImage(image);
			}
			else if (menuItem == saveImageMenuItem)
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.RestoreDirectory = true;
				saveFileDialog.Filter = "PNG Image|*.png";
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					// Writes with the same exporter, so the file gets the scaled width and height
					// set above.
					exporter.ExportToFile(boxPlot.Model, saveFileDialog.FileName);
				}
			}
			else if (menuItem == openGraphMenuItem)
			{
				// Opens a modal window holding a new view of the same chart type; its Tag lets
				// later menu clicks on that view reach it through the first branch above.
				FormGraph formGraph = new FormGraph(CONTEXT.SUBC, null, "Subcatchment Chart");
				PlotView plotView = new PlotView();
				plotView.SuspendLayout();
				plotView.ContextMenuStrip = contextMenuStrip1;
				plotView.Tag = chartType;
				// ShowDialog blocks until the window closes, so this entry stays disabled for
				// exactly as long as the detached view is open and is re-enabled afterwards.
				contextMenuStrip1.Items[0].Enabled = false;
				plotView.Model = chartManager.GetSubcChart((int)chartType, mainSubc, udmStrings, baseSubc);
				plotView.Dock = DockStyle.Fill;
				plotView.ResumeLayout();
				formGraph.Controls.Add(plotView);
				formGraph.ShowDialog();
				contextMenuStrip1.Items[0].Enabled = true;
			}
			else if (menuItem == showTableMenuItem)
			{
				// Opens a non-modal table for the main subcatchment and the chosen chart type; the
				// baseline is not passed to it.
				FormTable table = new FormTable(null, null, mainSubc, chartType);
				table.Show();
			}
		}

		private void OnScreenshotMenuItemClick(object sender, EventArgs e)
		{
			// The plain screenshot entry passes false; any other sender, which here is the full
			// entry, passes true.
			if (sender == screenshotMenuItem)
			{
				swmmManager.GetGraphScreenshot(false);
			}
			else
			{
				swmmManager.GetGraphScreenshot(true);
			}
		}

		private void LoadCharts()
		{
			// One controller is shared by all seven plots: right-drag draws a zoom rectangle and
			// left-drag pans.
			PlotController plotController = new PlotController();
			plotController.BindMouseDown(OxyMouseButton.Right, PlotCommands.ZoomRectangle);
			plotController.BindMouseDown(OxyMouseButton.Left, PlotCommands.PanAt);
			// Models are set before UpdateView below, because it calls ResetAllAxes on every model
			// and a null model would throw.
			plotRunoff.Model = chartManager.GetSubcChart((int)CHART_TYPE.CHART_RUNOFF, mainSubc, udmStrings, baseSubc);
			plotRainfall.Model = chartManager.GetSubcChart((int)CHART_TYPE.CHART_RAINFALL, mainSubc, udmStrings, baseSubc);
			plotInfil.Model = chartManager.GetSubcChart((int)CHART_TYPE.CHART_INFIL, mainSubc, udmStrings, baseSubc);
			plotEvap.Model = chartManager.GetSubcChart((int)CHART_TYPE.CHART_EVAP, mainSubc, udmStrings, baseSubc);
			plotSnow.Model = chartManager.GetSubcChart((int)CHART_TYPE.CHART_SNOW, mainSubc, udmStrings, baseSubc);
			plotGWFlow.Model = chartManager.GetSubcChart((int)CHART_TYPE.CHART_GWFLOW, mainSubc, udmStrings, baseSubc);
			plotGWTable.Model = chartManager.GetSubcChart((int)CHART_TYPE.CHART_GWTABLE, mainSubc, udmStrings, baseSubc);
			plotRainfall.Controller = plotController;
			plotInfil.Controller = plotController;
			plotEvap.Controller = plotController;
			plotSnow.Controller = plotController;
			plotRunoff.Controller = plotController;
			plotGWFlow.Controller = plotController;
			plotGWTable.Controller = plotController;
			plotRainfall.ContextMenuStrip = contextMenuStrip1;
			plotInfil.ContextMenuStrip = contextMenuStrip1;
			plotEvap.ContextMenuStrip = contextMenuStrip1;
			plotRunoff.ContextMenuStrip = contextMenuStrip1;
			plotSnow.ContextMenuStrip = contextMenuStrip1;
			plotGWFlow.ContextMenuStrip = contextMenuStrip1;
			plotGWTable.ContextMenuStrip = contextMenuStrip1;
			// Repeats the row placement from InitializeComponent; SetRowVisible depends on each
			// plot sitting in the row that matches its index in the panel's Controls.
			tableLayoutPanel1.SetRow(plotRunoff, 0);
			tableLayoutPanel1.SetRow(plotRainfall, 1);
			tableLayoutPanel1.SetRow(plotInfil, 2);
			tableLayoutPanel1.SetRow(plotEvap, 3);
			tableLayoutPanel1.SetRow(plotSnow, 4);
			tableLayoutPanel1.SetRow(plotGWFlow, 5);
			tableLayoutPanel1.SetRow(plotGWTable, 6);
			UpdateView();
		}

		public void UpdateView()
		{
			// Each shown row gets a percent height of 100, so shown rows split the space evenly:
			// with three shown, each takes 100 of 300, one third. Hidden rows collapse to zero
			// absolute height, and visibleCount is the number of rows shown.
			int visibleCount = SetRowVisible(SwmmSubcResult.showRunoff, 0) + SetRowVisible(SwmmSubcResult.showRainfall, 1) + SetRowVisible(SwmmSubcResult.showInfil, 2) + SetRowVisible(SwmmSubcResult.showEvap, 3) + SetRowVisible(SwmmSubcResult.showSnow, 4) + SetRowVisible(SwmmSubcResult.showGWFlow, 5) + SetRowVisible(SwmmSubcResult.showGWTable, 6);
			// Resetting the axes drops any zoom or pan, so each chart refits to its new row size.
			plotRainfall.Model.ResetAllAxes();
			plotInfil.Model.ResetAllAxes();
			plotEvap.Model.ResetAllAxes();
			plotRunoff.Model.ResetAllAxes();
			plotSnow.Model.ResetAllAxes();
			plotGWFlow.Model.ResetAllAxes();
			plotGWTable.Model.ResetAllAxes();
			// Screenshot entries exist only while at least two charts are shown; the Contains
			// check keeps repeated calls from adding them twice.
			if (visibleCount > 1)
			{
				if (!contextMenuStrip1.Items.Contains(screenshotMenuItem))
				{
					screenshotMenuItem = (ToolStripMenuItem)contextMenuStrip1.Items.Add("Graph screenshot", null, OnScreenshotMenuItemClick);
					screenshotAllMenuItem = (ToolStripMenuItem)contextMenuStrip1.Items.Add("Graph screenshot (full)", null, OnScreenshotMenuItemClick);
				}
			}
			else
			{
				if (contextMenuStrip1.Items.Contains(screenshotMenuItem))
				{
					contextMenuStrip1.Items.Remove(screenshotMenuItem);
				}
				if (contextMenuStrip1.Items.Contains(screenshotAllMenuItem))
				{
					contextMenuStrip1.Items.Remove(screenshotAllMenuItem);
				}
			}
		}

		/// <summary>
		/// Tilts the tick labels of each model's first axis by -45 degrees, then resets the axes so
		/// each plot redraws with the new labels; every model needs at least one axis.
		/// </summary>
		public void RotateXLabel()
		{
			plotRainfall.Model.Axes[0].Angle = -45;
			plotInfil.Model.Axes[0].Angle = -45;
			plotEvap.Model.Axes[0].Angle = -45;
			plotRunoff.Model.Axes[0].Angle = -45;
			plotSnow.Model.Axes[0].Angle = -45;
			plotGWFlow.Model.Axes[0].Angle = -45;
			plotGWTable.Model.Axes[0].Angle = -45;
			plotRainfall.Model.ResetAllAxes();
			plotInfil.Model.ResetAllAxes();
			plotEvap.Model.ResetAllAxes();
			plotRunoff.Model.ResetAllAxes();
			plotSnow.Model.ResetAllAxes();
			plotGWFlow.Model.ResetAllAxes();
			plotGWTable.Model.ResetAllAxes();
		}

		/// <summary>
		/// Returns 1 when the row is shown and 0 when it is hidden or row is past RowCount, so
		/// UpdateView can sum the results. Controls[row] relies on the panel's child order matching
		/// the row order, which InitializeComponent sets up by adding the plots row by row.
		/// </summary>
		private int SetRowVisible(bool show, int row)
		{
			if (row >= tableLayoutPanel1.RowCount)
			{
				return 0;
			}
			if (show)
			{
				tableLayoutPanel1.RowStyles[row].SizeType = SizeType.Percent;
				tableLayoutPanel1.RowStyles[row].Height = 100F;
				tableLayoutPanel1.Controls[row].Visible = true;
				return 1;
			}
			tableLayoutPanel1.RowStyles[row].SizeType = SizeType.Absolute;
			tableLayoutPanel1.RowStyles[row].Height = 0F;
			tableLayoutPanel1.Controls[row].Visible = false;
			return 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each of the seven rows starts at 14.28571 percent, which is 100 divided by 7, until
		/// UpdateView replaces it with 100 percent or zero.
		/// </summary>
		private void InitializeComponent()
		{
			tableLayoutPanel1 = new TableLayoutPanel();
			plotRainfall = new PlotView();
			plotInfil = new PlotView();
			plotEvap = new PlotView();
			plotRunoff = new PlotView();
			plotSnow = new PlotView();
			plotGWFlow = new PlotView();
			plotGWTable = new PlotView();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(plotRunoff, 0, 0);
			tableLayoutPanel1.Controls.Add(plotRainfall, 0, 1);
			tableLayoutPanel1.Controls.Add(plotInfil, 0, 2);
			tableLayoutPanel1.Controls.Add(plotEvap, 0, 3);
			tableLayoutPanel1.Controls.Add(plotSnow, 0, 4);
			tableLayoutPanel1.Controls.Add(plotGWFlow, 0, 5);
			tableLayoutPanel1.Controls.Add(plotGWTable, 0, 6);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 7;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
			tableLayoutPanel1.Size = new Size(800, 1000);
			tableLayoutPanel1.TabIndex = 0;
			// 
			// plotRunoff
			// 
			plotRunoff.Dock = DockStyle.Fill;
			plotRunoff.Location = new Point(3, 3);
			plotRunoff.Name = "plotRunoff";
			plotRunoff.PanCursor = Cursors.Hand;
			plotRunoff.Size = new Size(794, 136);
			plotRunoff.TabIndex = 3;
			plotRunoff.Text = "plotRunoff";
			plotRunoff.ZoomHorizontalCursor = Cursors.SizeWE;
			plotRunoff.ZoomRectangleCursor = Cursors.SizeNWSE;
			plotRunoff.ZoomVerticalCursor = Cursors.SizeNS;
			// 
			// plotRainfall
			// 
			plotRainfall.Dock = DockStyle.Fill;
			plotRainfall.Location = new Point(3, 145);
			plotRainfall.Name = "plotRainfall";
			plotRainfall.PanCursor = Cursors.Hand;
			plotRainfall.Size = new Size(794, 136);
			plotRainfall.TabIndex = 0;
			plotRainfall.Text = "plotRainfall";
			plotRainfall.ZoomHorizontalCursor = Cursors.SizeWE;
			plotRainfall.ZoomRectangleCursor = Cursors.SizeNWSE;
			plotRainfall.ZoomVerticalCursor = Cursors.SizeNS;
			// 
			// plotInfil
			// 
			plotInfil.Dock = DockStyle.Fill;
			plotInfil.Location = new Point(3, 287);
			plotInfil.Name = "plotInfil";
			plotInfil.PanCursor = Cursors.Hand;
			plotInfil.Size = new Size(794, 136);
			plotInfil.TabIndex = 1;
			plotInfil.Text = "plotInfil";
			plotInfil.ZoomHorizontalCursor = Cursors.SizeWE;
			plotInfil.ZoomRectangleCursor = Cursors.SizeNWSE;
			plotInfil.ZoomVerticalCursor = Cursors.SizeNS;
			// 
			// plotEvap
			// 
			plotEvap.Dock = DockStyle.Fill;
			plotEvap.Location = new Point(3, 429);
			plotEvap.Name = "plotEvap";
			plotEvap.PanCursor = Cursors.Hand;
			plotEvap.Size = new Size(794, 136);
			plotEvap.TabIndex = 2;
			plotEvap.Text = "plotEvap";
			plotEvap.ZoomHorizontalCursor = Cursors.SizeWE;
			plotEvap.ZoomRectangleCursor = Cursors.SizeNWSE;
			plotEvap.ZoomVerticalCursor = Cursors.SizeNS;
			// 
			// plotSnow
			// 
			plotSnow.Dock = DockStyle.Fill;
			plotSnow.Location = new Point(3, 571);
			plotSnow.Name = "plotSnow";
			plotSnow.PanCursor = Cursors.Hand;
			plotSnow.Size = new Size(794, 136);
			plotSnow.TabIndex = 4;
			plotSnow.Text = "plotSnow";
			plotSnow.ZoomHorizontalCursor = Cursors.SizeWE;
			plotSnow.ZoomRectangleCursor = Cursors.SizeNWSE;
			plotSnow.ZoomVerticalCursor = Cursors.SizeNS;
			// 
			// plotGWFlow
			// 
			plotGWFlow.Dock = DockStyle.Fill;
			plotGWFlow.Location = new Point(3, 713);
			plotGWFlow.Name = "plotGWFlow";
			plotGWFlow.PanCursor = Cursors.Hand;
			plotGWFlow.Size = new Size(794, 136);
			plotGWFlow.TabIndex = 5;
			plotGWFlow.Text = "plotGWFlow";
			plotGWFlow.ZoomHorizontalCursor = Cursors.SizeWE;
			plotGWFlow.ZoomRectangleCursor = Cursors.SizeNWSE;
			plotGWFlow.ZoomVerticalCursor = Cursors.SizeNS;
			// 
			// plotGWTable
			// 
			plotGWTable.Dock = DockStyle.Fill;
			plotGWTable.Location = new Point(3, 855);
			plotGWTable.Name = "plotGWTable";
			plotGWTable.PanCursor = Cursors.Hand;
			plotGWTable.Size = new Size(794, 142);
			plotGWTable.TabIndex = 6;
			plotGWTable.Text = "plotGWTable";
			plotGWTable.ZoomHorizontalCursor = Cursors.SizeWE;
			plotGWTable.ZoomRectangleCursor = Cursors.SizeNWSE;
			plotGWTable.ZoomVerticalCursor = Cursors.SizeNS;
			// 
			// UC_SubcChart
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tableLayoutPanel1);
			Name = "UC_SubcChart";
			Size = new Size(800, 1000);
			tableLayoutPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
