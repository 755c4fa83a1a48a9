/*
 * Shows a chart in a window, either a plot view passed in or a profile control supplied later,
 * with a toolbar to export the chart as an image and to restyle a profile plot. Window size and
 * location live in static fields shared by every instance: the constructor restores them and
 * closing the form saves them, so each new graph reopens where the last one closed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using OxyPlot.WindowsForms;

namespace SwmmEngine
{
    public class FormGraph : Form
    {
        private CONTEXT context;
        private UC_Profiles profiles;
        private PlotView plotView;
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip;
        private ToolStripDropDownButton exportButton;
        private ToolStripMenuItem exportPngItem;
        private ToolStripMenuItem exportJpgItem;
        private ToolStripButton setStyleButton;
        public Panel panelMain;
        /// <summary>
        /// Shared by all instances; a zero width or height means no size has been recorded yet.
        /// </summary>
        private static int lastWidth;
        private static int lastHeight;
        private static Point lastLocation;

        public FormGraph(CONTEXT b = CONTEXT.PROJECT, PlotView e = null, string l = "")
        {
            InitializeComponent();
            context = b;
            plotView = e;
            // The first window adopts the designer size and records it for later windows.
            if (lastWidth == 0 || lastHeight == 0)
            {
                lastWidth = Width;
                lastHeight = Height;
            }
            Width = lastWidth;
            Height = lastHeight;
            if (lastLocation.X == 100)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                StartPosition = FormStartPosition.Manual;
                Location = lastLocation;
            }
            exportPngItem.Click += new EventHandler(EExport_Click);
            exportJpgItem.Click += new EventHandler(EExport_Click);
            setStyleButton.Click += new EventHandler(SetStyle);
            FormClosing += new FormClosingEventHandler(SaveWindowState);
            Text = l;
            // The toolbar is hidden outside the project context unless a plot view was given; with
            // a plot view, Set Style is hidden because it only acts on profiles.
            if (context != CONTEXT.PROJECT && plotView == null)
            {
                toolStrip.Visible = false;
            }
            else
            {
                if (plotView != null)
                    setStyleButton.Visible = false;
                toolStrip.Visible = true;
            }
        }

        private void SaveWindowState(object b, EventArgs e)
        {
            lastWidth = Width;
            lastHeight = Height;
            lastLocation = Location;
        }

        private void EExport_Click(object b, EventArgs e)
        {
            // The export size scales the on-screen plot, e.g. a 600 by 400 plot at scale 2 gives a
            // 1200 by 800 bitmap.
            int l = ChartManager.ChartSettings.ImageExportScale;
            PngExporter bl = new PngExporter();
            // A profile set through SetProfile takes precedence over the constructor's plot view,
            // and its first plot view is exported.
            PlotView m = profiles != null ? profiles.GetPlotView(0) : plotView;
            bl.Width = m.Width * l;
            bl.Height = m.Height * l;
            bl.Resolution = 96;
            Bitmap x = bl.ExportToBitmap(m.Model);
            SaveFileDialog y = new SaveFileDialog();
            y.OverwritePrompt = true;
            if (b == exportPngItem)
            {
                y.FileName = "graph.png";
            }
            if (y.ShowDialog() == DialogResult.OK)
            {
                x.Save(y.FileName, ImageFormat.Png);
            }
            // The bitmap is disposed whether or not the user saved it.
            x.Dispose();
        }

        private void SetStyle(object b, EventArgs e)
        {
            // Does nothing until SetProfile has supplied a profile control.
            if (profiles != null)
                profiles.PlotWseProfile(true, new DateTime());
        }

        public void SetProfile(UC_Profiles prof)
        {
            profiles = prof;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            exportButton = new ToolStripDropDownButton();
            exportPngItem = new ToolStripMenuItem();
            exportJpgItem = new ToolStripMenuItem();
            setStyleButton = new ToolStripButton();
            toolStrip.SuspendLayout();
            SuspendLayout();
            exportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            exportButton.DropDownItems.AddRange(new ToolStripItem[] {
            exportPngItem,
            exportJpgItem});
            exportButton.Image = ImageKeys.Image35;
            exportButton.ImageTransparentColor = Color.Magenta;
            exportButton.Name = "BExportGraph";
            exportButton.Size = new Size(80, 54);
            exportButton.Text = "Export";
            exportPngItem.Name = "IExportPng";
            exportPngItem.Size = new Size(152, 26);
            exportPngItem.Text = "PNG Image";
            exportJpgItem.Name = "IExportJpg";
            exportJpgItem.Size = new Size(152, 26);
            exportJpgItem.Text = "JPG Image";
            setStyleButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            setStyleButton.Image = ImageKeys.Image21;
            setStyleButton.ImageTransparentColor = Color.Magenta;
            setStyleButton.Name = "BSetStyle";
            setStyleButton.Size = new Size(97, 54);
            setStyleButton.Text = "Set Style";
            toolStrip.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            toolStrip.AutoSize = false;
            toolStrip.BackColor = Color.White;
            toolStrip.Dock = DockStyle.None;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.AddRange(new ToolStripItem[] {
            exportButton,
            setStyleButton});
            toolStrip.Location = new Point(266, 1);
            toolStrip.Name = "toolStrip1";
            toolStrip.Size = new Size(180, 61);
            toolStrip.TabIndex = 0;
            toolStrip.Text = "toolStrip1";
            AutoScaleDimensions = new SizeF(7f, 17f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(616, 431);
            Controls.Add(toolStrip);
            panelMain = new Panel { Dock = DockStyle.Fill };
            Controls.Add(panelMain);
            ShowIcon = false;
            ShowInTaskbar = false;
            Name = "FormGraph";
            StartPosition = FormStartPosition.CenterScreen;
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Seeds the shared state before any instance exists, so the first window opens at (500,
        /// 100) with the designer size.
        /// </summary>
        static FormGraph()
        {
            lastWidth = 0;
            lastHeight = 0;
            lastLocation = new Point(500, 100);
        }
    }
}
