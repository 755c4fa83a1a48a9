/*
 * Shows six OxyPlot charts for a node, stacked in the rows of a TableLayoutPanel, each built by
 * ChartManager.GetNodeChart from the node and the compare node. The constructor builds the shared
 * context menu and the layout. InitCharts then gives every view the same PlotController and menu,
 * creates the models and calls UpdateView. UpdateView shows or hides rows from the static
 * SwmmNodeResult flags and adds or removes the screenshot items. A menu click finds the chart the
 * menu was opened on, then opens it in a modal window, lists it in a table, saves it as a PNG or
 * copies it to the clipboard.
 */
using OxyPlot;
using OxyPlot.WindowsForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SwmmEngine
{
    public class UC_NodeChart : UserControl
    {
        SwmmManager swmmManager;
        SwmmNode node;
        /// <summary>
        /// Passed together with node to every GetNodeChart call, both for the six views and for a
        /// chart opened in its own window.
        /// </summary>
        SwmmNode compareNode;
        UdmStrings udmStrings;

        ChartManager chartManager;
        /// <summary>
        /// Only handed to the ChartManager constructor; the control itself does not read it again.
        /// </summary>
        bool ownForm = false;

        /// <summary>
        /// One menu shared by all six views and by any view opened from menuOpenWindow, so its
        /// items and their visibility are common to all of them.
        /// </summary>
        ContextMenuStrip contextMenu;
        ToolStripMenuItem menuOpenWindow;
        ToolStripMenuItem menuShowTable;
        ToolStripMenuItem menuSaveImage;
        ToolStripMenuItem menuCopyImage;
        /// <summary>
        /// Both screenshot items are created in the constructor so the fields are not null when
        /// UpdateView tests and removes them; UpdateView replaces them with the items it actually
        /// adds.
        /// </summary>
        ToolStripMenuItem menuScreenshot;
        ToolStripMenuItem menuScreenshotAll;

        /// <summary>
        /// Only disposed in Dispose; the views are owned through the Controls tree instead.
        /// </summary>
        IContainer components;
        TableLayoutPanel tableLayout;
        PlotView plotDepth;
        PlotView plotHead;
        PlotView plotTotalFlow;
        PlotView plotLateralFlow;
        PlotView plotVolume;
        PlotView plotOverflow;

        /// <summary>
        /// The order matters: chartManager and udmStrings must be set before InitCharts builds the
        /// models, and the four fixed menu items are added before InitCharts runs UpdateView, so
        /// the screenshot items always come after them in the menu.
        /// </summary>
        public UC_NodeChart(SwmmManager manager, SwmmNode node, String firstText, UdmStrings udm, SwmmNode compareNode, String secondText, bool ownForm = false)
        {
            contextMenu = new ContextMenuStrip();
            menuScreenshot = new ToolStripMenuItem();
            menuScreenshotAll = new ToolStripMenuItem();

            swmmManager = manager;
            this.node = node;
            this.compareNode = compareNode;
            this.ownForm = ownForm;
            chartManager = new ChartManager(firstText, secondText, this.ownForm);

            InitializeComponent();
            udmStrings = udm;
            tableLayout.BackColor = Color.White;

            menuOpenWindow = (ToolStripMenuItem) contextMenu.Items.Add(Module1.aaf<string>(804969366), null, OnMenuItemClick);
            menuOpenWindow.ShortcutKeyDisplayString = Module1.aae<string>(1240004337);
            menuOpenWindow.ShowShortcutKeys = Module1.aac<int>(1437590068) != 0;
            menuOpenWindow.ShortcutKeys = (Keys) Module1.aac<int>(-995229975);
            menuShowTable = (ToolStripMenuItem) contextMenu.Items.Add(Module1.aad<string>(2022593551), null, OnMenuItemClick);
            menuShowTable.ShortcutKeyDisplayString = Module1.aab<string>(1400302910);
            menuShowTable.ShortcutKeys = (Keys) Module1.aaf<int>(223385419);
            menuShowTable.ShowShortcutKeys = Module1.aac<int>(1437590068) != 0;
            menuSaveImage = (ToolStripMenuItem) contextMenu.Items.Add(Module1.aaf<string>(1097688522), null, OnMenuItemClick);
            // The separator divides the items above from the copy item and the screenshot items
            // below it.
            contextMenu.Items.Add(new ToolStripSeparator());
            menuCopyImage = (ToolStripMenuItem) contextMenu.Items.Add(Module1.aab<string>(418324968), null, OnMenuItemClick);
            // Creates the models, wires the views to the menu and applies the initial row
            // visibility.
            InitCharts();
        }

        void OnMenuItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            PlotView plot = null;
            CHART_TYPE chartType = (CHART_TYPE) Module1.aac<int>(-1080427285);
            // This is the screen corner of the plot the menu opened on (the menu itself may be
            // shifted away near a screen edge), so each plot's bounds are converted to screen
            // coordinates before testing. With no such plot, the menu's position is used.
            Point location = contextMenu.SourceControl != null ? RectangleToScreen(contextMenu.SourceControl.Bounds).Location : item.Owner.Location;

            // The plots are tested in a fixed order and each later test runs only while plot is
            // still null, so the first plot whose bounds hold the point wins. Because location
            // goes through the same RectangleToScreen conversion, a menu opened on one of these
            // plots gives exactly that plot's converted corner, and Rectangle.Contains counts the
            // top-left corner as inside. A hidden row has zero height, so its plot never matches.
            Rectangle bounds = RectangleToScreen(plotDepth.Bounds);
            if (bounds.Contains(location))
            {
                plot = plotDepth;
                chartType = (CHART_TYPE) Module1.aae<int>(1663788148);
            }
            bounds = RectangleToScreen(plotHead.Bounds);
            if (plot == null && bounds.Contains(location))
            {
                plot = plotHead;
                chartType = (CHART_TYPE) Module1.aac<int>(1437590068);
            }
            bounds = RectangleToScreen(plotTotalFlow.Bounds);
            if (plot == null && bounds.Contains(location))
            {
                plot = plotTotalFlow;
                chartType = (CHART_TYPE) Module1.aac<int>(-1672360161);
            }
            bounds = RectangleToScreen(plotLateralFlow.Bounds);
            if (plot == null && bounds.Contains(location))
            {
                plot = plotLateralFlow;
                chartType = (CHART_TYPE) Module1.aae<int>(-515495007);
            }
            bounds = RectangleToScreen(plotVolume.Bounds);
            if (plot == null && bounds.Contains(location))
            {
                plot = plotVolume;
                chartType = (CHART_TYPE) Module1.aab<int>(-1836167619);
            }
            bounds = RectangleToScreen(plotOverflow.Bounds);
            if (plot == null && bounds.Contains(location))
            {
                plot = plotOverflow;
                chartType = (CHART_TYPE) Module1.aad<int>(-550896019);
            }
            // A chart in its own window carries its chart type in Tag, so it is taken from the
            // control that opened the menu.
            PlotView sourceView = contextMenu.SourceControl as PlotView;
            if (sourceView != null && sourceView.Tag is CHART_TYPE)
            {
                plot = sourceView;
                chartType = (CHART_TYPE) sourceView.Tag;
            }

            // Opening a window and showing the table need only the chart type, so they run even
            // when no plot was found; in that case the type stays at the value set at the top of
            // the method.
            if (item == menuOpenWindow)
            {
                FormGraph form = new FormGraph((CONTEXT) Module1.aac<int>(1437590068), null, Module1.aad<string>(812682158));
                PlotView view = new PlotView();
                view.SuspendLayout();
                // The new view reuses the shared menu, so one menu item, picked by index, has its
                // visibility set before the modal dialog and set again after ShowDialog returns;
                // without the second step the control's own menu would keep the window's setting.
                view.ContextMenuStrip = contextMenu;
                contextMenu.Items[Module1.aad<int>(-2145739673)].Visible = Module1.aac<int>(-1080427285) != 0;
                view.Model = chartManager.GetNodeChart((int) chartType, node, udmStrings, compareNode);
                // The Tag lets a later click on this window's menu recover the chart type through
                // the sourceView check above.
                view.Tag = chartType;
                view.Dock = (DockStyle) Module1.aab<int>(2110708744);
                view.ResumeLayout();
                form.Controls.Add(view);
                form.ShowDialog();
                contextMenu.Items[Module1.aad<int>(-2145739673)].Visible = Module1.aad<int>(86341554) != 0;
                return;
            }
            if (item == menuShowTable)
            {
                // Shown without blocking, unlike the chart window, so the table can stay open
                // beside the control.
                new FormTable(node, null, null, chartType).Show();
                return;
            }
            // Saving and copying need a plot's model and size, so without a matched plot the click
            // does nothing.
            if (plot == null)
            {
                return;
            }

            PngExporter exporter = new PngExporter();
            // The export size is the plot's on-screen size times ImageExportScale; with a scale of
            // 2, a 400 by 300 plot gives an 800 by 600 image.
            exporter.Width = plot.Width * ChartManager.ChartSettings.ImageExportScale;
            exporter.Height = plot.Height * ChartManager.ChartSettings.ImageExportScale;
            exporter.Resolution = Module1.aab<double>(-213589054);

            if (item == menuSaveImage)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.RestoreDirectory = Module1.aac<int>(1437590068) != 0;
                dialog.Filter = Module1.aac<string>(1092385293);
                // If ShowDialog returns anything other than the expected result, the method
                // returns before exporting, so no file is written.
                if ((int) dialog.ShowDialog() != Module1.aaf<int>(-958808601))
                {
                    return;
                }
                exporter.ExportToFile(plot.Model, dialog.FileName);
            }
            else if (item == menuCopyImage)
            {
                Bitmap bitmap = exporter.ExportToBitmap(plot.Model);
                Clipboard.SetImage(bitmap);
            }
        }

        /// <summary>
        /// Both screenshot items use this handler, and the sender alone decides which flag is
        /// passed to GetGraphScreenshot.
        /// </summary>
        void OnScreenshotClick(object sender, EventArgs e)
        {
            if (sender == menuScreenshot)
            {
                swmmManager.GetGraphScreenshot(Module1.aae<int>(1663788148) != 0);
                return;
            }
            swmmManager.GetGraphScreenshot(Module1.aac<int>(1437590068) != 0);
        }

        /// <summary>
        /// One PlotController serves all six views, so its mouse bindings apply to each of them
        /// alike. The binding changes must come before the controller is assigned to the views. The
        /// rows set here place each plot, and the closing UpdateView then applies the visibility
        /// flags to those rows.
        /// </summary>
        void InitCharts()
        {
            PlotController controller = new PlotController();
            controller.BindMouseDown((OxyMouseButton) Module1.aaf<int>(-958808601), (OxyModifierKeys) Module1.aab<int>(-1836167619), PlotCommands.PanAt);
            controller.UnbindMouseDown((OxyMouseButton) Module1.aad<int>(-1339306942), (OxyModifierKeys) Module1.aae<int>(1663788148), Module1.aab<int>(-1437548473));
            controller.BindMouseDown((OxyMouseButton) Module1.aae<int>(-79638376), PlotCommands.ZoomRectangle);

            plotDepth.Controller = controller;
            plotDepth.ContextMenuStrip = contextMenu;
            plotHead.Controller = controller;
            plotHead.ContextMenuStrip = contextMenu;
            plotTotalFlow.Controller = controller;
            plotTotalFlow.ContextMenuStrip = contextMenu;
            plotLateralFlow.Controller = controller;
            plotLateralFlow.ContextMenuStrip = contextMenu;
            plotVolume.Controller = controller;
            plotVolume.ContextMenuStrip = contextMenu;
            plotOverflow.Controller = controller;
            plotOverflow.ContextMenuStrip = contextMenu;

            plotDepth.Model = chartManager.GetNodeChart(Module1.aae<int>(1663788148), node, udmStrings, compareNode);
            plotHead.Model = chartManager.GetNodeChart(Module1.aad<int>(86341554), node, udmStrings, compareNode);
            plotTotalFlow.Model = chartManager.GetNodeChart(Module1.aac<int>(-1672360161), node, udmStrings, compareNode);
            plotLateralFlow.Model = chartManager.GetNodeChart(Module1.aad<int>(-1339306942), node, udmStrings, compareNode);
            plotVolume.Model = chartManager.GetNodeChart(Module1.aab<int>(-1836167619), node, udmStrings, compareNode);
            plotOverflow.Model = chartManager.GetNodeChart(Module1.aae<int>(-1223718126), node, udmStrings, compareNode);

            tableLayout.SetRow(plotDepth, Module1.aac<int>(-1080427285));
            tableLayout.SetRow(plotHead, Module1.aac<int>(1437590068));
            tableLayout.SetRow(plotTotalFlow, Module1.aac<int>(-1672360161));
            tableLayout.SetRow(plotLateralFlow, Module1.aad<int>(-1339306942));
            tableLayout.SetRow(plotVolume, Module1.aad<int>(629970644));
            tableLayout.SetRow(plotOverflow, Module1.aad<int>(-550896019));
            UpdateView();
        }

        /// <summary>
        /// Rereads the static SwmmNodeResult flags on every call, so callers can change a flag and
        /// call this again. rc adds a starting value to what SetRowVisible returns for each of the
        /// six rows. Comparing rc with a threshold decides whether the screenshot items belong in
        /// the menu. Axes are reset on every model so each chart refits its data after row sizes
        /// change.
        /// </summary>
        public void UpdateView()
        {
            int rc = Module1.aab<int>(1010301174) + SetRowVisible(SwmmNodeResult.showDepth, Module1.aae<int>(1663788148)) + SetRowVisible(SwmmNodeResult.showHead, Module1.aab<int>(-1437548473)) + SetRowVisible(SwmmNodeResult.showTotFlow, Module1.aad<int>(1079991251)) + SetRowVisible(SwmmNodeResult.showLatFlow, Module1.aac<int>(-783309532)) + SetRowVisible(SwmmNodeResult.showVolume, Module1.aad<int>(629970644)) + SetRowVisible(SwmmNodeResult.showOverFlow, Module1.aae<int>(-1223718126));
            plotDepth.Model.ResetAllAxes();
            plotHead.Model.ResetAllAxes();
            plotTotalFlow.Model.ResetAllAxes();
            plotLateralFlow.Model.ResetAllAxes();
            plotVolume.Model.ResetAllAxes();
            plotOverflow.Model.ResetAllAxes();

            if (rc > Module1.aad<int>(86341554))
            {
                // The items are added only if absent, so repeated calls never duplicate them.
                if (contextMenu.Items.Contains(menuScreenshot))
                {
                    return;
                }
                menuScreenshot = (ToolStripMenuItem) contextMenu.Items.Add(Module1.aaf<string>(-336731801), null, new EventHandler(OnScreenshotClick));
                menuScreenshotAll = (ToolStripMenuItem) contextMenu.Items.Add(Module1.aac<string>(-1011616593), null, new EventHandler(OnScreenshotClick));
                return;
            }
            // Below the threshold, both items are removed, each only if present, since either may
            // be missing.
            if (contextMenu.Items.Contains(menuScreenshot))
            {
                contextMenu.Items.Remove(menuScreenshot);
            }
            if (contextMenu.Items.Contains(menuScreenshotAll))
            {
                contextMenu.Items.Remove(menuScreenshotAll);
            }
        }

        /// <summary>
        /// Changes the angle of one axis per model, picked by index, and the legend setting. Each
        /// model must have an axis at that index or the indexer throws. The method alters the
        /// models only and does not call InvalidatePlot, so the views show the change when they are
        /// next redrawn.
        /// </summary>
        public void RotateXLabels()
        {
            plotDepth.Model.Axes[Module1.aad<int>(-2145739673)].Angle = Module1.aab<double>(-135028051);
            plotHead.Model.Axes[Module1.aaf<int>(1679857412)].Angle = Module1.aaf<double>(826386589);
            plotTotalFlow.Model.Axes[Module1.aab<int>(1010301174)].Angle = Module1.aac<double>(-189074026);
            plotLateralFlow.Model.Axes[Module1.aaf<int>(1679857412)].Angle = Module1.aaf<double>(826386589);
            plotVolume.Model.Axes[Module1.aac<int>(-1080427285)].Angle = Module1.aae<double>(-579094021);
            plotOverflow.Model.Axes[Module1.aae<int>(1663788148)].Angle = Module1.aae<double>(-579094021);
            plotDepth.Model.IsLegendVisible = Module1.aae<int>(1663788148) != 0;
            plotHead.Model.IsLegendVisible = Module1.aaf<int>(1679857412) != 0;
            plotTotalFlow.Model.IsLegendVisible = Module1.aac<int>(-1080427285) != 0;
            plotLateralFlow.Model.IsLegendVisible = Module1.aaf<int>(1679857412) != 0;
            plotVolume.Model.IsLegendVisible = Module1.aae<int>(1663788148) != 0;
            plotOverflow.Model.IsLegendVisible = Module1.aac<int>(-1080427285) != 0;
        }

        /// <summary>
        /// Rows at or past RowCount return at once without touching RowStyles or Controls, so a
        /// flag for a missing row cannot index out of range. Controls[row] picks a control by the
        /// order the panel received it in InitializeComponent, not by the row it sits in, so that
        /// order must match the rows for the right plot to be shown or hidden. The return value
        /// differs for shown, hidden and missing rows, and UpdateView adds these values into rc.
        /// </summary>
        int SetRowVisible(bool visible, int row)
        {
            if (row >= tableLayout.RowCount)
            {
                return Module1.aaf<int>(1679857412);
            }
            if (visible)
            {
                tableLayout.RowStyles[row].SizeType = (SizeType) Module1.aaf<int>(1242535328);
                tableLayout.RowStyles[row].Height = Module1.aaf<float>(1955989222);
                tableLayout.Controls[row].Visible = Module1.aad<int>(86341554) != 0;
                return Module1.aaf<int>(-958808601);
            }
            tableLayout.RowStyles[row].SizeType = (SizeType) Module1.aab<int>(-1437548473);
            tableLayout.RowStyles[row].Height = Module1.aac<float>(-1080427285);
            tableLayout.Controls[row].Visible = Module1.aae<int>(1663788148) != 0;
            return Module1.aad<int>(-2145739673);
        }

        /// <summary>
        /// When disposing is false the call comes from a finalizer, where other managed objects
        /// must not be touched, so only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel and the six views with layout suspended, so the many property changes
        /// cause one layout pass when layout resumes at the end. Each plot is added at a column and
        /// row, the row and column styles size those rows and columns, and the pan and zoom cursors
        /// match the gestures bound in InitCharts.
        /// </summary>
        void InitializeComponent()
        {
            tableLayout = new TableLayoutPanel();
            plotDepth = new PlotView();
            plotHead = new PlotView();
            plotTotalFlow = new PlotView();
            plotLateralFlow = new PlotView();
            plotVolume = new PlotView();
            plotOverflow = new PlotView();
            tableLayout.SuspendLayout();
            SuspendLayout();
            tableLayout.ColumnCount = Module1.aaf<int>(-958808601);
            tableLayout.ColumnStyles.Add(new ColumnStyle((SizeType) Module1.aac<int>(-1672360161), Module1.aad<float>(-868641562)));
            tableLayout.ColumnStyles.Add(new ColumnStyle((SizeType) Module1.aab<int>(-1437548473), Module1.aad<float>(387811776)));
            tableLayout.Controls.Add(plotDepth, Module1.aaf<int>(1679857412), Module1.aab<int>(1010301174));
            tableLayout.Controls.Add(plotHead, Module1.aaf<int>(1679857412), Module1.aae<int>(20252753));
            tableLayout.Controls.Add(plotTotalFlow, Module1.aab<int>(1010301174), Module1.aad<int>(1079991251));
            tableLayout.Controls.Add(plotLateralFlow, Module1.aaf<int>(1679857412), Module1.aad<int>(-1339306942));
            tableLayout.Controls.Add(plotVolume, Module1.aad<int>(-2145739673), Module1.aae<int>(1028149259));
            tableLayout.Controls.Add(plotOverflow, Module1.aac<int>(-1080427285), Module1.aad<int>(-550896019));
            tableLayout.Dock = (DockStyle) Module1.aad<int>(-550896019);
            tableLayout.Location = new Point(Module1.aad<int>(-2145739673), Module1.aab<int>(1010301174));
            tableLayout.Name = Module1.aac<string>(-2046347811);
            tableLayout.RowCount = Module1.aad<int>(-889286335);
            tableLayout.RowStyles.Add(new RowStyle((SizeType) Module1.aac<int>(-1672360161), Module1.aaf<float>(-826304207)));
            tableLayout.RowStyles.Add(new RowStyle((SizeType) Module1.aac<int>(-1672360161), Module1.aaf<float>(-826304207)));
            tableLayout.RowStyles.Add(new RowStyle((SizeType) Module1.aaf<int>(1242535328), Module1.aaf<float>(-826304207)));
            tableLayout.RowStyles.Add(new RowStyle((SizeType) Module1.aae<int>(-79638376), Module1.aae<float>(1158712487)));
            tableLayout.RowStyles.Add(new RowStyle((SizeType) Module1.aad<int>(1079991251), Module1.aad<float>(1118657832)));
            tableLayout.RowStyles.Add(new RowStyle((SizeType) Module1.aaf<int>(1242535328), Module1.aab<float>(522184673)));
            tableLayout.Size = new System.Drawing.Size(Module1.aaf<int>(63073470), Module1.aaf<int>(299687939));
            tableLayout.TabIndex = Module1.aae<int>(1663788148);
            plotDepth.Dock = (DockStyle) Module1.aab<int>(2110708744);
            plotDepth.Location = new Point(Module1.aaf<int>(-449672809), Module1.aac<int>(-783309532));
            plotDepth.Name = Module1.aad<string>(1171717247);
            plotDepth.PanCursor = Cursors.SizeAll;
            plotDepth.Size = new System.Drawing.Size(Module1.aab<int>(1718042111), Module1.aaf<int>(-817035022));
            plotDepth.TabIndex = Module1.aae<int>(1663788148);
            plotDepth.Text = Module1.aad<string>(-1945006351);
            plotDepth.ZoomHorizontalCursor = Cursors.SizeWE;
            plotDepth.ZoomRectangleCursor = Cursors.SizeNWSE;
            plotDepth.ZoomVerticalCursor = Cursors.SizeNS;
            plotHead.Dock = (DockStyle) Module1.aaf<int>(769306390);
            plotHead.Location = new Point(Module1.aaf<int>(-449672809), Module1.aae<int>(-380014265));
            plotHead.Name = Module1.aac<string>(-564212991);
            plotHead.PanCursor = Cursors.SizeAll;
            plotHead.Size = new System.Drawing.Size(Module1.aad<int>(-1225053686), Module1.aac<int>(-2092132203));
            plotHead.TabIndex = Module1.aaf<int>(-958808601);
            plotHead.Text = Module1.aaf<string>(-1903656518);
            plotHead.ZoomHorizontalCursor = Cursors.SizeWE;
            plotHead.ZoomRectangleCursor = Cursors.SizeNWSE;
            plotHead.ZoomVerticalCursor = Cursors.SizeNS;
            plotTotalFlow.Dock = (DockStyle) Module1.aac<int>(1142774945);
            plotTotalFlow.Location = new Point(Module1.aae<int>(-515495007), Module1.aac<int>(198997612));
            plotTotalFlow.Name = Module1.aae<string>(2098517371);
            plotTotalFlow.PanCursor = Cursors.SizeAll;
            plotTotalFlow.Size = new System.Drawing.Size(Module1.aaf<int>(-646769937), Module1.aab<int>(-814321052));
            plotTotalFlow.TabIndex = Module1.aac<int>(-1672360161);
            plotTotalFlow.Text = Module1.aab<string>(165337948);
            plotTotalFlow.ZoomHorizontalCursor = Cursors.SizeWE;
            plotTotalFlow.ZoomRectangleCursor = Cursors.SizeNWSE;
            plotTotalFlow.ZoomVerticalCursor = Cursors.SizeNS;
            plotLateralFlow.Dock = (DockStyle) Module1.aae<int>(-1223718126);
            plotLateralFlow.Location = new Point(Module1.aae<int>(-515495007), Module1.aac<int>(2027220314));
            plotLateralFlow.Name = Module1.aaf<string>(738619982);
            plotLateralFlow.PanCursor = Cursors.SizeAll;
            plotLateralFlow.Size = new System.Drawing.Size(Module1.aae<int>(-1864977031), Module1.aad<int>(-1403870695));
            plotLateralFlow.TabIndex = Module1.aaf<int>(-449672809);
            plotLateralFlow.Text = Module1.aae<string>(-89751000);
            plotLateralFlow.ZoomHorizontalCursor = Cursors.SizeWE;
            plotLateralFlow.ZoomRectangleCursor = Cursors.SizeNWSE;
            plotLateralFlow.ZoomVerticalCursor = Cursors.SizeNS;
            plotVolume.Dock = (DockStyle) Module1.aad<int>(-550896019);
            plotVolume.Location = new Point(Module1.aad<int>(-1339306942), Module1.aac<int>(-2119763763));
            plotVolume.Name = Module1.aad<string>(-703951856);
            plotVolume.PanCursor = Cursors.SizeAll;
            plotVolume.Size = new System.Drawing.Size(Module1.aae<int>(-1864977031), Module1.aad<int>(-1403870695));
            plotVolume.TabIndex = Module1.aab<int>(-1836167619);
            plotVolume.Text = Module1.aab<string>(1619788964);
            plotVolume.ZoomHorizontalCursor = Cursors.SizeWE;
            plotVolume.ZoomRectangleCursor = Cursors.SizeNWSE;
            plotVolume.ZoomVerticalCursor = Cursors.SizeNS;
            plotOverflow.Dock = (DockStyle) Module1.aad<int>(-550896019);
            plotOverflow.Location = new Point(Module1.aae<int>(-515495007), Module1.aae<int>(822746985));
            plotOverflow.Name = Module1.aab<string>(-575419618);
            plotOverflow.PanCursor = Cursors.SizeAll;
            plotOverflow.Size = new System.Drawing.Size(Module1.aab<int>(1718042111), Module1.aad<int>(1212266315));
            plotOverflow.TabIndex = Module1.aaf<int>(769306390);
            plotOverflow.Text = Module1.aae<string>(1562769611);
            plotOverflow.ZoomHorizontalCursor = Cursors.SizeWE;
            plotOverflow.ZoomRectangleCursor = Cursors.SizeNWSE;
            plotOverflow.ZoomVerticalCursor = Cursors.SizeNS;
            AutoScaleDimensions = new System.Drawing.SizeF(Module1.aae<float>(1609174350), Module1.aad<float>(871253034));
            AutoScaleMode = (AutoScaleMode) Module1.aae<int>(20252753);
            Controls.Add(tableLayout);
            Name = Module1.aae<string>(890838607);
            Size = new System.Drawing.Size(Module1.aae<int>(114523866), Module1.aab<int>(-2077249613));
            tableLayout.ResumeLayout(Module1.aae<int>(1663788148) != 0);
            ResumeLayout(Module1.aae<int>(1663788148) != 0);
        }
    }
}
