/*
 * Hosts an OxyPlot map of a SWMM network in a WinForms control, with a status bar that shows the
 * pointer's coordinates. UpdateMap asks ChartManager to build a plot model from the SwmmManager
 * data and adds an optional georeferenced backdrop image. It then attaches left-click handlers to
 * node, link, subcatchment and rain gage annotations, choosing by the type of each annotation's
 * Tag. Each handler highlights the clicked annotation and reports it through
 * SwmmManager.EventFromPlot, with an action chosen from the modifier keys. A shared flag blocks
 * further element clicks until a backdrop click or Escape clears it, and the public methods toggle
 * layers, the backdrop, flooding and labels on the current model.
 */
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.WindowsForms;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SwmmEngine
{
    public class UC_Map : UserControl
    {
        SwmmManager m_data;
        ChartManager m_chart = new ChartManager();
        /// <summary>
        /// Holds the backdrop image while the map layer is hidden, so LayerView can put it back; it
        /// starts as an empty annotation.
        /// </summary>
        ImageAnnotation m_background = new ImageAnnotation();
        /// <summary>
        /// The annotation that is currently highlighted; it is passed to ResetMapElement before a
        /// new one is highlighted, and it is null before the first click.
        /// </summary>
        Annotation m_element;
        /// <summary>
        /// Set after an element click and cleared by a backdrop mouse-down or by Escape; while it
        /// is true, every element click handler does nothing.
        /// </summary>
        bool m_isSelectedMapElement;

        System.ComponentModel.IContainer components;
        PlotView plotMap;
        SplitContainer splitContainerMap;
        StatusStrip statusStrip2;
        ToolStripStatusLabel statusContent;

        public PlotView GetPlotView()
        {
            return plotMap;
        }

        public UC_Map(SwmmManager data)
        {
            m_data = data;
            // InitializeComponent must run first, because UpdateMap uses plotMap and
            // statusContent, which are created there.
            InitializeComponent();
            statusContent.Alignment = ToolStripItemAlignment.Right;
            UpdateMap();
        }

        public void UpdatView()
        {
            UpdateMap();
        }

        private void UpdateMap()
        {
            PlotController controller;

            // On a fresh controller, a left drag pans and a right drag draws a zoom rectangle.
            controller = new PlotController();
            controller.BindMouseDown(OxyMouseButton.Left, PlotCommands.PanAt);
            controller.BindMouseDown(OxyMouseButton.Right, PlotCommands.ZoomRectangle);
            plotMap.Controller = controller;
            plotMap.KeyDown += PlotView_KeyDown;

            // A new model replaces the old one, so the handlers attached to an earlier model's
            // annotations do not carry over.
            plotMap.Model = m_chart.PlotMap(m_data);
            // The backdrop is added before ResetAllAxes, so it is already part of the model when
            // the axes are reset.
            if (File.Exists(m_data.MapBackdropPath)) InsertImage(m_data.MapBackdropPath, Path.GetExtension(m_data.MapBackdropPath));

            plotMap.Model.ResetAllAxes();
            plotMap.Model.MouseMove += plotMap_MouseMove;
            // A model-level mouse-down releases the selection lock held in m_isSelectedMapElement.
            plotMap.Model.MouseDown += Plot_MouseDown_Backdrop;

            // Handlers are chosen by annotation kind and by the type of its Tag; annotations of
            // any other kind or Tag get no click handler.
            foreach (var annot in plotMap.Model.Annotations)
            {
                if (annot is PointAnnotation)
                {
                    if (annot.Tag is SwmmNode) annot.MouseDown += Plot_MouseDown_Node;
                    else if (annot.Tag is SwmmRaingage) annot.MouseDown += Plot_MouseDown_Rain;
                }
                else if (annot is PolylineAnnotation)
                {
                    if (annot.Tag is SwmmLink) annot.MouseDown += Annotation_MouseDown_Link;
                }
                else if (annot is PolygonAnnotation)
                {
                    if (annot.Tag is SwmmSubc) annot.MouseDown += Annotation_MouseDown_Subc;
                }
            }
        }

        private void PlotView_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape removes the highlight, releases the selection lock and reports to SwmmManager
            // a selection with no element.
            if (e.KeyCode == Keys.Escape)
            {
                if (m_element != null)
                {
                    m_chart.ResetMapElement(m_element);
                    m_element.PlotModel.InvalidatePlot(false);
                }
                m_isSelectedMapElement = false;
                m_data.EventFromPlot(null, null, null, PLOT_ACTION.ACTION_SELECTED, null);
            }
        }

        private void plotMap_MouseMove(object sender, OxyMouseEventArgs e)
        {
            // Converts the pointer's screen position to data coordinates, using the first axis
            // with the second as its partner, so the status bar shows map coordinates.
            DataPoint p = plotMap.Model.Axes[0].InverseTransform(e.Position.X, e.Position.Y,
                plotMap.Model.Axes[1]);

            statusContent.Text = string.Format("x = {0}, y = {1}", p.X, p.Y);
        }

        private void Plot_MouseDown_Rain(object sender, OxyMouseDownEventArgs e)
        {
            if (e.ChangedButton == OxyMouseButton.Left)
            {
                // Gages are only ever reported as selected, and the gage goes in the last argument
                // of EventFromPlot.
                if (!m_isSelectedMapElement)
                {
                    PointAnnotation pa = sender as PointAnnotation;
                    m_chart.ResetMapElement(m_element);
                    SwmmRaingage gage = (SwmmRaingage)pa.Tag;
                    m_data.EventFromPlot(null, null, null, PLOT_ACTION.ACTION_SELECTED, gage);
                    pa.PlotModel.InvalidatePlot(false);

                    m_chart.HighlightMapElement(pa);
                    m_element = pa;
                    m_isSelectedMapElement = true;
                }
            }
        }

        private void Plot_MouseDown_Node(object sender, OxyMouseDownEventArgs e)
        {
            if (e.ChangedButton == OxyMouseButton.Left)
            {
                if (!m_isSelectedMapElement)
                {
                    m_chart.ResetMapElement(m_element);
                    PointAnnotation pa = sender as PointAnnotation;
                    SwmmNode node = (SwmmNode)pa.Tag;
                    PLOT_ACTION action;

                    pa.PlotModel.InvalidatePlot(false);
                    action = PLOT_ACTION.ACTION_SELECTED;
                    // Modifiers count only when Shift is held and the input has been simulated:
                    // Shift+Ctrl moves and Shift alone edits. For example, Ctrl without Shift
                    // still gives ACTION_SELECTED.
                    if (e.IsShiftDown && m_data.IsInpSimulated)
                    {
                        if (e.IsControlDown) action = PLOT_ACTION.ACTION_MOVED;
                        else action = PLOT_ACTION.ACTION_EDITED;
                    }
                    m_data.EventFromPlot(node, null, null, action, null);

                    m_chart.HighlightMapElement(pa);
                    m_isSelectedMapElement = true;
                    m_element = pa;
                }
            }
        }

        private void Annotation_MouseDown_Link(object sender, OxyMouseDownEventArgs e)
        {
            if (e.ChangedButton == OxyMouseButton.Left)
            {
                if (!m_isSelectedMapElement)
                {
                    m_chart.ResetMapElement(m_element);
                    PolylineAnnotation pl = sender as PolylineAnnotation;
                    SwmmLink link = (SwmmLink)pl.Tag;

                    pl.PlotModel.InvalidatePlot(false);
                    PLOT_ACTION action;
                    action = PLOT_ACTION.ACTION_SELECTED;
                    // Alt is tested before Ctrl, so Shift+Alt+Ctrl deletes the link rather than
                    // moving it.
                    if (e.IsShiftDown && m_data.IsInpSimulated)
                    {
                        if (e.IsAltDown) action = PLOT_ACTION.ACTION_DELETED;
                        else if (e.IsControlDown) action = PLOT_ACTION.ACTION_MOVED;
                        else action = PLOT_ACTION.ACTION_EDITED;
                    }
                    m_data.EventFromPlot(null, link, null, action, null);
                    m_chart.HighlightMapElement(pl);
                    m_isSelectedMapElement = true;
                    m_element = pl;
                }
            }
        }

        private void Annotation_MouseDown_Subc(object sender, OxyMouseDownEventArgs e)
        {
            if (e.ChangedButton == OxyMouseButton.Left)
            {
                if (!m_isSelectedMapElement)
                {
                    m_chart.ResetMapElement(m_element);
                    PolygonAnnotation pg = sender as PolygonAnnotation;
                    SwmmSubc subc = (SwmmSubc)pg.Tag;
                    PLOT_ACTION action;

                    pg.PlotModel.InvalidatePlot(false);
                    action = PLOT_ACTION.ACTION_SELECTED;
                    // Same rule as for nodes; subcatchments have no delete gesture.
                    if (e.IsShiftDown && m_data.IsInpSimulated)
                    {
                        if (e.IsControlDown) action = PLOT_ACTION.ACTION_MOVED;
                        else action = PLOT_ACTION.ACTION_EDITED;
                    }
                    m_data.EventFromPlot(null, null, subc, action, null);

                    m_chart.HighlightMapElement(pg);
                    m_isSelectedMapElement = true;
                    m_element = pg;
                }
            }
        }

        private void Plot_MouseDown_Backdrop(object sender, OxyMouseDownEventArgs e)
        {
            // Clearing the flag here lets the next element click select again.
            m_isSelectedMapElement = false;
        }

        /// <summary>
        /// Loads the image at path and places it in data coordinates taken from its world file; if
        /// there is no world file, the image is not added.
        /// </summary>
        public void InsertImage(string path, string ext)
        {
            string worldExt;
            List<string> lineValues;
            double pixelWidth, pixelHeight, left, top;
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(path);
            int width = image.Width;
            int height = image.Height;

            // The bitmap is turned into an encoded byte array, because OxyImage is built from
            // bytes.
            var xOxyImage =
                new OxyImage((byte[])new System.Drawing.ImageConverter().ConvertTo(image, typeof(byte[])));

            // The world-file extension is the first and last letter of a three-letter extension
            // plus w: .png gives .pgw, .jpg gives .jgw and .tif gives .tfw.
            worldExt = ext.Substring(0, 2) + ext.Substring(3, 1) + "w";
            // Drops the last four characters, a dot plus three letters, and appends the world
            // extension: map.png becomes map.pgw.
            string worldPath = path.Substring(0, path.Length - 4) + worldExt;
            if (!File.Exists(worldPath)) return;
            lineValues = File.ReadAllLines(worldPath).ToList();
            // A world file needs six lines; with fewer, an error message is shown and the image is
            // skipped.
            if (lineValues.Count < 6)
            {
                MessageBox.Show(null, "İşaretli süreçler devam ederken bir hata oluştu!", "Hata");
                return;
            }
            // The entries at index 0 and 3 are the pixel sizes in x and y, and the entries at
            // index 4 and 5 are the map position of the upper-left pixel.
            pixelWidth = Utility.ToDouble(lineValues[0]);
            pixelHeight = Utility.ToDouble(lineValues[3]);
            left = Utility.ToDouble(lineValues[4]);
            top = Utility.ToDouble(lineValues[5]);
            var background = new ImageAnnotation();
            background.Tag = path;
            background.ImageSource = xOxyImage;
            background.X = new PlotLength(left, PlotLengthUnit.Data);
            background.Y = new PlotLength(top, PlotLengthUnit.Data);
            // The extent is the pixel count times the absolute pixel size, since the y size is
            // usually negative. For example, 1000 by 500 pixels at 0.5 and -0.5 give 500 by 250
            // data units, anchored at the top-left point (left, top).
            background.Width = new PlotLength(width * Math.Abs(pixelWidth), PlotLengthUnit.Data);
            background.Height = new PlotLength(height * Math.Abs(pixelHeight), PlotLengthUnit.Data);
            background.HorizontalAlignment = OxyPlot.HorizontalAlignment.Left;
            background.VerticalAlignment = OxyPlot.VerticalAlignment.Top;
            // Index 0 puts the image first in the annotation list, so it is drawn before the
            // network elements of the same layer.
            plotMap.Model.Annotations.Insert(0, background);
            plotMap.Model.InvalidatePlot(false);
        }

        /// <summary>
        /// Removes the first image annotation. When unload is false, the removed image is stored in
        /// m_background so LayerView can restore it; when true, it is dropped and any image stored
        /// earlier stays.
        /// </summary>
        public void RemoveImage(bool unload)
        {
            if (plotMap.Model == null)
            {
                return;
            }
            Annotation el = plotMap.Model.Annotations.FirstOrDefault(b => b is ImageAnnotation);

            if (el != null)
            {
                if (!unload) m_background = el as ImageAnnotation;
                plotMap.Model.Annotations.Remove(el);
            }
            plotMap.Model.InvalidatePlot(false);
        }

        /// <summary>
        /// Shows or hides one layer; the map layer is the backdrop, and the other layers are handed
        /// to ChartManager with the current model.
        /// </summary>
        public void LayerView(swmm_Object elType, bool check)
        {
            switch (elType)
            {
                case swmm_Object.swmm_MAP:
                    if (check)
                    {
                        // Removing first, even when showing, keeps a second copy from being
                        // inserted if the image is already present; the removed image becomes
                        // m_background and is reinserted at index 0.
                        RemoveImage(false);
                        if (m_background != null) plotMap.Model.Annotations.Insert(0, m_background);
                    }
                    else RemoveImage(false);
                    plotMap.Model.InvalidatePlot(false);
                    return;
                case swmm_Object.swmm_GAGE:
                    m_chart.MapGagesView(plotMap.Model, check);
                    return;
                case swmm_Object.swmm_LINK:
                    m_chart.MapLinksView(plotMap.Model, check);
                    return;
                case swmm_Object.swmm_NODE:
                    m_chart.MapNodesView(plotMap.Model, check);
                    return;
                case swmm_Object.swmm_SUBCATCH:
                    m_chart.MapSubcsView(plotMap.Model, check);
                    return;
            }
        }

        public void ShowFloodingNodes(bool show)
        {
            // Only the hide branch invalidates the plot here.
            if (show)
                m_chart.ShowMapFlooding(plotMap.Model);
            else
            {
                m_chart.HideMapFlooding();
                plotMap.Model.InvalidatePlot(false);
            }
        }

        public void LabelsView()
        {
            m_chart.UpdateLabels(plotMap.Model);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the plot fills the upper panel of a horizontal split container with a
        /// fixed splitter at 490 pixels, and the lower panel holds the status strip with the
        /// coordinate label.
        /// </summary>
        private void InitializeComponent()
        {
            plotMap = new PlotView();
            splitContainerMap = new SplitContainer();
            statusStrip2 = new StatusStrip();
            statusContent = new ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)splitContainerMap).BeginInit();
            splitContainerMap.Panel1.SuspendLayout();
            splitContainerMap.Panel2.SuspendLayout();
            splitContainerMap.SuspendLayout();
            statusStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // plotMap
            // 
            plotMap.Dock = DockStyle.Fill;
            plotMap.Location = new System.Drawing.Point(0, 0);
            plotMap.Name = "plotMap";
            plotMap.PanCursor = Cursors.Hand;
            plotMap.Size = new System.Drawing.Size(1160, 490);
            plotMap.TabIndex = 0;
            plotMap.Text = "plotView1";
            plotMap.ZoomHorizontalCursor = Cursors.SizeWE;
            plotMap.ZoomRectangleCursor = Cursors.SizeNWSE;
            plotMap.ZoomVerticalCursor = Cursors.SizeNS;
            // 
            // splitContainerMap
            // 
            splitContainerMap.Dock = DockStyle.Fill;
            splitContainerMap.FixedPanel = FixedPanel.Panel1;
            splitContainerMap.IsSplitterFixed = true;
            splitContainerMap.Location = new System.Drawing.Point(0, 0);
            splitContainerMap.Name = "splitContainerMap";
            splitContainerMap.Orientation = Orientation.Horizontal;
            splitContainerMap.Panel1.Controls.Add(plotMap);
            splitContainerMap.Panel2.Controls.Add(statusStrip2);
            splitContainerMap.Size = new System.Drawing.Size(1160, 495);
            splitContainerMap.SplitterDistance = 490;
            splitContainerMap.SplitterWidth = 1;
            splitContainerMap.TabIndex = 1;
            // 
            // statusStrip2
            // 
            statusStrip2.BackColor = System.Drawing.SystemColors.Control;
            statusStrip2.Items.AddRange(new ToolStripItem[] { statusContent });
            statusStrip2.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            statusStrip2.Location = new System.Drawing.Point(0, 3);
            statusStrip2.Name = "statusStrip2";
            statusStrip2.Size = new System.Drawing.Size(1160, 15);
            statusStrip2.TabIndex = 0;
            statusStrip2.Text = "statusStrip2";
            // 
            // statusContent
            // 
            statusContent.AutoSize = false;
            statusContent.DisplayStyle = ToolStripItemDisplayStyle.Text;
            statusContent.Name = "statusContent";
            statusContent.Size = new System.Drawing.Size(300, 15);
            statusContent.Text = "Hazır";
            // 
            // UC_Map
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(splitContainerMap);
            this.Name = "UC_Map";
            this.Size = new System.Drawing.Size(1160, 495);
            splitContainerMap.Panel1.ResumeLayout(false);
            splitContainerMap.Panel2.ResumeLayout(false);
            splitContainerMap.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerMap).EndInit();
            splitContainerMap.ResumeLayout(false);
            statusStrip2.ResumeLayout(false);
            statusStrip2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
