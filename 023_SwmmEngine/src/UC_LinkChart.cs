/*
 * Shows five stacked OxyPlot charts for a SWMM link (flow, depth, velocity, volume, capacity),
 * each drawn from a model that ChartManager builds out of the link, an optional second link and a
 * transect. The constructor fills one shared context menu and then calls PVController, which gives
 * every chart its model, mouse bindings and grid row before UpdateView applies the visibility
 * flags. UpdateView shows or collapses rows from the static flags on SwmmLinkResult, and it offers
 * screenshot entries only when more than one chart is visible. Menu clicks resolve their target
 * chart from the menu's source control, so charts in detached windows reuse the same handlers.
 */
using OxyPlot;
using OxyPlot.WindowsForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SwmmEngine
{
    public class UC_LinkChart : UserControl
    {
        private SwmmManager mgr;
        private SwmmLink link;
        private SwmmLink link2;
        private UdmStrings transect;
        private ChartManager chartMgr;
        private bool chartType;
        private ContextMenuStrip contextMenuStrip1 = new ContextMenuStrip();
        private ToolStripMenuItem copyImageToolStripMenuItem;
        private ToolStripMenuItem saveImageToolStripMenuItem;
        private ToolStripMenuItem openWindowToolStripMenuItem;
        private ToolStripMenuItem showTableToolStripMenuItem;
        private ToolStripMenuItem screenshotToolStripMenuItem = new ToolStripMenuItem();
        private ToolStripMenuItem screenshotAllToolStripMenuItem = new ToolStripMenuItem();
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private PlotView plotView01;
        private PlotView plotView02;
        private PlotView plotView03;
        private PlotView plotView04;
        private PlotView plotView05;

        /// <summary>
        /// The fields must be assigned before PVController runs, because it builds all five chart
        /// models from link, transect, link2 and chartMgr.
        /// </summary>
        public UC_LinkChart(SwmmManager manager, SwmmLink link, string linkName, UdmStrings transect, SwmmLink link2, string link2Name, bool chartType = false)
        {
            InitializeComponent();

            mgr = manager;
            this.link = link;
            this.link2 = link2;
            this.transect = transect;
            this.chartType = chartType;
            // Stores the creation time on the panel's Tag.
            tableLayoutPanel1.Tag = DateTime.Now;
            chartMgr = new ChartManager(linkName, link2Name, this.chartType);

            // The open-window item is added first, so it sits at Items[0]; the open-window branch
            // of OnChartMenuItemClick toggles it by that index.
            openWindowToolStripMenuItem = (ToolStripMenuItem)contextMenuStrip1.Items.Add(Module1.aab<string>(-1080701748), null, OnChartMenuItemClick);
            contextMenuStrip1.Items.Add(new ToolStripSeparator());
            copyImageToolStripMenuItem = (ToolStripMenuItem)contextMenuStrip1.Items.Add(Module1.aae<string>(968691602), null, OnChartMenuItemClick);
            copyImageToolStripMenuItem.ShortcutKeyDisplayString = Module1.aab<string>(-2046897881);
            copyImageToolStripMenuItem.ShowShortcutKeys = true;
            copyImageToolStripMenuItem.ShortcutKeys = (Keys)Module1.aac<int>(-995229975);
            saveImageToolStripMenuItem = (ToolStripMenuItem)contextMenuStrip1.Items.Add(Module1.aae<string>(1976588108), null, OnChartMenuItemClick);
            saveImageToolStripMenuItem.ShortcutKeyDisplayString = Module1.aae<string>(-67565556);
            saveImageToolStripMenuItem.ShowShortcutKeys = true;
            saveImageToolStripMenuItem.ShortcutKeys = (Keys)Module1.aab<int>(-1696003669);
            showTableToolStripMenuItem = (ToolStripMenuItem)contextMenuStrip1.Items.Add(Module1.aaf<string>(373111606), null, OnChartMenuItemClick);

            // Called last because it needs both the menu items and chartMgr to exist.
            PVController();
        }

        private void OnChartMenuItemClick(object sender, EventArgs e)
        {
            // The single context menu is shared by all five charts and the detached windows, so
            // the chart is found from the control the menu opened on, not from the sender.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            Control sourceControl = contextMenuStrip1.SourceControl;
            PlotView plotView = null;
            CHART_TYPE type = CHART_TYPE.FLOW;

            // The tests compare the menu's source control with each chart. A detached window
            // carries its chart type in the view's Tag.
            if (sourceControl == plotView01)
            {
                plotView = plotView01;
                type = CHART_TYPE.FLOW;
            }
            else if (sourceControl == plotView02)
            {
                plotView = plotView02;
                type = CHART_TYPE.DEPTH;
            }
            else if (sourceControl == plotView03)
            {
                plotView = plotView03;
                type = CHART_TYPE.VELOCITY;
            }
            else if (sourceControl == plotView04)
            {
                plotView = plotView04;
                type = CHART_TYPE.VOLUME;
            }
            else if (sourceControl == plotView05)
            {
                plotView = plotView05;
                type = CHART_TYPE.CAPACITY;
            }
            else if (sourceControl is PlotView && sourceControl.Tag is CHART_TYPE)
            {
                plotView = (PlotView)sourceControl;
                type = (CHART_TYPE)sourceControl.Tag;
            }

            if (plotView == null)
            {
                return;
            }

            // The bitmap is rendered before the branch below, whichever item was clicked. The size
            // is the view size times the export scale; for example, a 400×200 view with a scale of
            // 2 gives an 800×400 image.
            PngExporter pngExporter = new PngExporter();
            pngExporter.Width = plotView.Width * ChartManager.ChartSettings.ImageExportScale;
            pngExporter.Height = plotView.Height * ChartManager.ChartSettings.ImageExportScale;
            pngExporter.Resolution = Module1.aac<double>(1906868655);
            Bitmap bitmap = pngExporter.ExportToBitmap(plotView.Model);

            if (item == copyImageToolStripMenuItem)
            {
                Clipboard.SetImage(bitmap);
            }
            else if (item == saveImageToolStripMenuItem)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.Filter = Module1.aaf<string>(1242291450);
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    pngExporter.ExportToFile(plotView.Model, saveFileDialog.FileName);
                }
            }
            else if (item == openWindowToolStripMenuItem)
            {
                // The detached view gets the shared menu, and its Tag holds the chart type, so
                // later clicks on it are resolved by the Tag branch above.
                FormGraph formGraph = new FormGraph(CONTEXT.LINK, null, Module1.aad<string>(812682158));
                PlotView plotView2 = new PlotView();
                plotView2.SuspendLayout();
                plotView2.ContextMenuStrip = contextMenuStrip1;
                plotView2.Tag = type;
                // Items[0] is the open-window entry; it is disabled while the new window is built
                // and enabled again once the window is shown.
                contextMenuStrip1.Items[0].Enabled = false;
                // The detached chart gets a model for the same type from chartMgr instead of the
                // one the source view displays.
                plotView2.Model = chartMgr.GetLinkChart((int)type, link, transect, link2);
                plotView2.Dock = DockStyle.Fill;
                plotView2.ResumeLayout();
                formGraph.Controls.Add(plotView2);
                formGraph.Show();
                contextMenuStrip1.Items[0].Enabled = true;
            }
            else if (item == showTableToolStripMenuItem)
            {
                // The table is given only the primary link and the chart type, not link2 or the
                // transect.
                new FormTable(null, link, null, type).Show();
            }
        }

        private void OnScreenshotMenuItemClick(object sender, EventArgs e)
        {
            // Any sender other than the single-screenshot item, including the screenshot-all item,
            // passes true.
            if (sender == screenshotToolStripMenuItem)
            {
                mgr.GetGraphScreenshot(false);
            }
            else
            {
                mgr.GetGraphScreenshot(true);
            }
        }

        /// <summary>
        /// Wires all five charts the same way. One PlotController is shared, so a right-button drag
        /// draws a zoom rectangle and a middle-button drag pans on every chart. Chart N goes to
        /// grid row N-1, which SetChartRow relies on when it indexes rows and controls by the same
        /// number.
        /// </summary>
        private void PVController()
        {
            PlotController plotController = new PlotController();
            plotController.BindMouseDown(OxyMouseButton.Right, PlotCommands.ZoomRectangle);
            plotController.BindMouseDown(OxyMouseButton.Middle, PlotCommands.PanAt);
            plotView01.ContextMenuStrip = contextMenuStrip1;
            plotView01.Controller = plotController;
            tableLayoutPanel1.SetRow(plotView01, 0);
            plotView01.Model = chartMgr.GetLinkChart((int)CHART_TYPE.FLOW, link, transect, link2);
            plotView02.ContextMenuStrip = contextMenuStrip1;
            plotView02.Controller = plotController;
            tableLayoutPanel1.SetRow(plotView02, 1);
            plotView02.Model = chartMgr.GetLinkChart((int)CHART_TYPE.DEPTH, link, transect, link2);
            plotView03.ContextMenuStrip = contextMenuStrip1;
            plotView03.Controller = plotController;
            tableLayoutPanel1.SetRow(plotView03, 2);
            plotView03.Model = chartMgr.GetLinkChart((int)CHART_TYPE.VELOCITY, link, transect, link2);
            plotView04.ContextMenuStrip = contextMenuStrip1;
            plotView04.Controller = plotController;
            tableLayoutPanel1.SetRow(plotView04, 3);
            plotView04.Model = chartMgr.GetLinkChart((int)CHART_TYPE.VOLUME, link, transect, link2);
            plotView05.ContextMenuStrip = contextMenuStrip1;
            plotView05.Controller = plotController;
            tableLayoutPanel1.SetRow(plotView05, 4);
            plotView05.Model = chartMgr.GetLinkChart((int)CHART_TYPE.CAPACITY, link, transect, link2);
            // Applies the visibility flags once the models exist, because UpdateView resets the
            // axes of all five models.
            UpdateView();
        }

        /// <summary>
        /// Can be called again after the SwmmLinkResult show flags change. Each SetChartRow call
        /// returns 1 for a visible row, so num counts the visible charts; for example, if only flow
        /// and depth are shown, num is 2 and the screenshot entries are offered.
        /// </summary>
        public void UpdateView()
        {
            int num = SetChartRow(SwmmLinkResult.showFlow, 0) + SetChartRow(SwmmLinkResult.showDepth, 1) + SetChartRow(SwmmLinkResult.showVelocity, 2) + SetChartRow(SwmmLinkResult.showVolume, 3) + SetChartRow(SwmmLinkResult.showCapacity, 4);
            // Axes are reset on hidden charts too, so a chart shown again later starts unzoomed.
            plotView01.Model.ResetAllAxes();
            plotView02.Model.ResetAllAxes();
            plotView03.Model.ResetAllAxes();
            plotView04.Model.ResetAllAxes();
            plotView05.Model.ResetAllAxes();
            if (num > 1)
            {
                // The Contains checks keep repeated calls from adding the screenshot items twice
                // or removing items that are not in the menu. The initial field values are never
                // added to the menu, so the first call with num > 1 adds fresh items.
                if (!contextMenuStrip1.Items.Contains(screenshotToolStripMenuItem))
                {
                    screenshotToolStripMenuItem = (ToolStripMenuItem)contextMenuStrip1.Items.Add(Module1.aac<string>(-122565964), null, OnScreenshotMenuItemClick);
                    screenshotAllToolStripMenuItem = (ToolStripMenuItem)contextMenuStrip1.Items.Add(Module1.aaf<string>(1355476336), null, OnScreenshotMenuItemClick);
                }
            }
            else
            {
                if (contextMenuStrip1.Items.Contains(screenshotToolStripMenuItem))
                {
                    contextMenuStrip1.Items.Remove(screenshotToolStripMenuItem);
                }

                if (contextMenuStrip1.Items.Contains(screenshotAllToolStripMenuItem))
                {
                    contextMenuStrip1.Items.Remove(screenshotAllToolStripMenuItem);
                }
            }
        }

        /// <summary>
        /// Sets the label angle on the first axis of each model, so each model must have at least
        /// one axis. InvalidatePlot(false) redraws without updating the series data.
        /// </summary>
        public void RotateXLabels()
        {
            plotView01.Model.Axes[0].Angle = Module1.aac<double>(-189074026);
            plotView02.Model.Axes[0].Angle = Module1.aaf<double>(826386589);
            plotView03.Model.Axes[0].Angle = Module1.aac<double>(-189074026);
            plotView04.Model.Axes[0].Angle = Module1.aab<double>(-135028051);
            plotView05.Model.Axes[0].Angle = Module1.aae<double>(-579094021);
            plotView01.Model.InvalidatePlot(false);
            plotView02.Model.InvalidatePlot(false);
            plotView03.Model.InvalidatePlot(false);
            plotView04.Model.InvalidatePlot(false);
            plotView05.Model.InvalidatePlot(false);
        }

        /// <summary>
        /// Returns 1 when the row is shown and 0 otherwise, and UpdateView sums these values. Rows
        /// at or beyond RowCount are ignored and count as hidden.
        /// </summary>
        private int SetChartRow(bool visible, int row)
        {
            if (row >= tableLayoutPanel1.RowCount)
            {
                return 0;
            }

            if (visible)
            {
                // A visible row is switched back to percent sizing, so it shares the remaining
                // height with the other visible rows.
                tableLayoutPanel1.RowStyles[row].SizeType = SizeType.Percent;
                tableLayoutPanel1.RowStyles[row].Height = Module1.aab<float>(269543608);
                // Controls[row] assumes the panel's control order matches the rows;
                // InitializeComponent adds plotView01 to plotView05 in row order 0 to 4.
                tableLayoutPanel1.Controls[row].Visible = true;
                return 1;
            }

            // A hidden row switches to an absolute height, so it no longer takes part in the
            // percent split.
            tableLayoutPanel1.RowStyles[row].SizeType = SizeType.Absolute;
            tableLayoutPanel1.RowStyles[row].Height = Module1.aaf<float>(1679857412);
            tableLayoutPanel1.Controls[row].Visible = false;
            return 0;
        }

        /// <summary>
        /// Disposes the designer container only during explicit disposal; base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-column panel with five percent-sized rows for the charts and a sixth,
        /// absolute-sized row. Each view is docked to fill its cell, so the panel's layout replaces
        /// the locations and sizes set here.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            plotView01 = new PlotView();
            plotView02 = new PlotView();
            plotView03 = new PlotView();
            plotView04 = new PlotView();
            plotView05 = new PlotView();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, Module1.aaf<float>(-2102363605)));
            tableLayoutPanel1.Controls.Add(plotView01, 0, 0);
            tableLayoutPanel1.Controls.Add(plotView02, 0, 1);
            tableLayoutPanel1.Controls.Add(plotView03, 0, 2);
            tableLayoutPanel1.Controls.Add(plotView04, 0, 3);
            tableLayoutPanel1.Controls.Add(plotView05, 0, 4);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = Module1.aad<string>(1546151179);
            tableLayoutPanel1.RowCount = Module1.aab<int>(2110708744);
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, Module1.aac<float>(-195981916)));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, Module1.aaf<float>(1246145815)));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, Module1.aaf<float>(-410155468)));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, Module1.aab<float>(718690967)));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, Module1.aaf<float>(1246145815)));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, Module1.aac<float>(99984522)));
            tableLayoutPanel1.Size = new Size(Module1.aab<int>(1268894752), Module1.aaf<int>(299687939));
            tableLayoutPanel1.TabIndex = 0;

            plotView01.Dock = DockStyle.Fill;
            plotView01.Location = new Point(3, 3);
            plotView01.Name = Module1.aaf<string>(1864612128);
            plotView01.PanCursor = Cursors.Hand;
            plotView01.Size = new Size(Module1.aac<int>(-1233015764), Module1.aae<int>(1554911803));
            plotView01.TabIndex = 0;
            plotView01.Text = Module1.aac<string>(-559607731);
            plotView01.ZoomHorizontalCursor = Cursors.SizeWE;
            plotView01.ZoomRectangleCursor = Cursors.SizeNWSE;
            plotView01.ZoomVerticalCursor = Cursors.SizeNS;

            plotView02.Dock = DockStyle.Fill;
            plotView02.Location = new Point(Module1.aae<int>(-515495007), Module1.aac<int>(1250462139));
            plotView02.Name = Module1.aad<string>(1171717247);
            plotView02.PanCursor = Cursors.Hand;
            plotView02.Size = new Size(Module1.aad<int>(-1225053686), Module1.aad<int>(-2095173692));
            plotView02.TabIndex = 1;
            plotView02.Text = Module1.aad<string>(-1945006351);
            plotView02.ZoomHorizontalCursor = Cursors.SizeWE;
            plotView02.ZoomRectangleCursor = Cursors.SizeNWSE;
            plotView02.ZoomVerticalCursor = Cursors.SizeNS;

            plotView03.Dock = DockStyle.Fill;
            plotView03.Location = new Point(Module1.aae<int>(-515495007), Module1.aaf<int>(-1593227813));
            plotView03.Name = Module1.aad<string>(1528129371);
            plotView03.PanCursor = Cursors.Hand;
            plotView03.Size = new Size(Module1.aac<int>(-1233015764), Module1.aae<int>(1554911803));
            plotView03.TabIndex = 2;
            plotView03.Text = Module1.aae<string>(-1083042274);
            plotView03.ZoomHorizontalCursor = Cursors.SizeWE;
            plotView03.ZoomRectangleCursor = Cursors.SizeNWSE;
            plotView03.ZoomVerticalCursor = Cursors.SizeNS;

            plotView04.Dock = DockStyle.Fill;
            plotView04.Location = new Point(3, Module1.aab<int>(870275606));
            plotView04.Name = Module1.aad<string>(-703951856);
            plotView04.PanCursor = Cursors.Hand;
            plotView04.Size = new Size(Module1.aaf<int>(-646769937), Module1.aaf<int>(-1653918499));
            plotView04.TabIndex = 3;
            plotView04.Text = Module1.aaf<string>(-1921219376);
            plotView04.ZoomHorizontalCursor = Cursors.SizeWE;
            plotView04.ZoomRectangleCursor = Cursors.SizeNWSE;
            plotView04.ZoomVerticalCursor = Cursors.SizeNS;

            plotView05.Dock = DockStyle.Fill;
            plotView05.Location = new Point(3, Module1.aad<int>(819810575));
            plotView05.Name = Module1.aaf<string>(1663904513);
            plotView05.PanCursor = Cursors.Hand;
            plotView05.Size = new Size(Module1.aae<int>(-1864977031), Module1.aac<int>(-1675814106));
            plotView05.TabIndex = 4;
            plotView05.Text = Module1.aae<string>(-289533258);
            plotView05.ZoomHorizontalCursor = Cursors.SizeWE;
            plotView05.ZoomRectangleCursor = Cursors.SizeNWSE;
            plotView05.ZoomVerticalCursor = Cursors.SizeNS;

            AutoScaleDimensions = new SizeF(Module1.aaf<float>(919373642), Module1.aab<float>(-522434081));
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = Module1.aab<string>(-1176151616);
            Size = new Size(Module1.aaf<int>(63073470), Module1.aaf<int>(299687939));
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
