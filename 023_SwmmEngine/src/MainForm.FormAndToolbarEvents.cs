/*
 * Handles the main form's menu, drag-and-drop and toolbar events, and does the project-specific
 * toolbar and menu setup. Map layers and the saved map extent live in swmmManager: the layer reset
 * clears that extent, and each toolbar click stores the current extent before changing the view
 * context. The current context decides how a view is exported as a PNG image, either to the
 * clipboard or to a file. A dropped file is handed to OpenProject while the shared cancelled flag
 * is raised.
 */
using OxyPlot;
using OxyPlot.WindowsForms;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ImageFormat = System.Drawing.Imaging.ImageFormat;

namespace SwmmEngine
{
    public partial class MainForm : Form
    {
        /////////////////////////////////////////////////////////////////////////////////
        #region Form and Menu event handlers

        private void ResetMapLayers(object sender, EventArgs e)
        {
            // Clearing both corners drops the extent that OnToolbarClick records, so the map no
            // longer starts from it.
            swmmManager.MapBottomLeft = null;
            swmmManager.MapUpperRight = null;

            // Each menu check mark is set next to its swmmManager layer value; the menu state and
            // the layer value are set separately here.
            gagesLayerMenuItem.Checked = true;
            swmmManager.MapLayGages = 0;
            nodesLayerMenuItem.Checked = true;
            swmmManager.MapLayNodes = 1;
            linksLayerMenuItem.Checked = false;
            swmmManager.MapLayLinks = 1;
            subcatchmentsLayerMenuItem.Checked = true;
            swmmManager.MapLaySubcs = 1;
            backdropLayerMenuItem.Checked = true;
            swmmManager.MapLayBks = 1;
            ShowMapPanel(true);
        }

        private void HandleFileDrop(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            // Only the first dropped path is opened; any further files are ignored.
            string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop);
            // The shared cancelled flag is true only while OpenProject runs, and is reset to false
            // as soon as it returns.
            cancelled = true;
            OpenProject(fileList[0], EventArgs.Empty);
            cancelled = false;
        }

        private void OnFileDragEnter(object sender, DragEventArgs e)
        {
            string[] fileList;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                fileList = (string[])e.Data.GetData(DataFormats.FileDrop);
                // An empty file list leaves the effect unchanged, so the drop is not accepted.
                if (fileList.Length == 0)
                {
                    return;
                }
                // The extension is lower-cased first, so a match does not depend on case; any
                // other extension leaves the effect unchanged.
                if (Path.GetExtension(fileList[0]).ToLower() == "input-extension")
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        #region Image Copy To Clipboard

        private void ExportPlotImage(object sender, EventArgs e)
        {
            string fileName = string.Empty;
            // Export size is the on-screen size times this factor; for example, an 800x600 view
            // with scale 2 gives a 1600x1200 image at 96 dpi.
            int scale = ChartManager.ChartSettings.ImageExportScale;
            PngExporter exporter;

            // The file-name prompt comes first for the map and profile views, but LOAD is excluded
            // because it asks for a name only after its screen capture.
            if (sender == imageExportMenuItem && context != CONTEXT.LOAD)
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.RestoreDirectory = true;
                saveDialog.Filter = "PNG image|*.png";
                if (saveDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                fileName = saveDialog.FileName;
            }

            if (context == CONTEXT.MAP)
            {
                exporter = new PngExporter();
                exporter.Width = mapView.GetPlotView().Width * scale;
                exporter.Height = mapView.GetPlotView().Height * scale;
                exporter.Resolution = 96;
                // The menu item that raised the event picks the target: one copies to the
                // clipboard, the other writes the file chosen above.
                if (sender == pngExportMenuItem)
                {
                    Clipboard.SetImage(exporter.ExportToBitmap(mapView.GetPlotView().Model));
                }
                else if (sender == imageExportMenuItem)
                {
                    exporter.ExportToFile(mapView.GetPlotView().Model, fileName);
                }
                return;
            }

            if (context == CONTEXT.LOAD)
            {
                Bitmap screenImage = new Bitmap(mainSplit.Width, mainSplit.Height);
                Graphics graphics = Graphics.FromImage(screenImage);
                // The capture starts at the split panel's screen position and moves past the left
                // and main splitters; for example, SplitterDistance 200 plus SplitterWidth 4 moves
                // the origin 204 pixels.
                Point origin = PointToScreen(mainSplit.Location);
                origin.X = origin.X + (leftSplitter.SplitterDistance + leftSplitter.SplitterWidth);
                origin.Y = origin.Y + (mainSplitter.SplitterDistance + mainSplitter.SplitterWidth);
                // This copies the pixels currently on screen, so anything drawn over that area at
                // this moment is captured too.
                graphics.CopyFromScreen(origin, new Point(0, 0), new Size(screenImage.Width, screenImage.Height));
                if (sender == pngExportMenuItem)
                {
                    Clipboard.SetImage(screenImage);
                    return;
                }
                if (sender == imageExportMenuItem)
                {
                    SaveFileDialog imageDialog = new SaveFileDialog();
                    imageDialog.RestoreDirectory = true;
                    imageDialog.Filter = "PNG image|*.png";
                    if (imageDialog.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    fileName = imageDialog.FileName;
                    screenImage.Save(fileName, ImageFormat.Png);
                }
                return;
            }

            if (context == CONTEXT.PROF)
            {
                Bitmap topImage;
                Bitmap bottomImage;
                Bitmap combined;
                exporter = new PngExporter();
                // Both profile tiles are exported at the size of tile 1, because one exporter is
                // shared.
                exporter.Width = profilesView.GetPlotView(1).Width * scale;
                exporter.Height = profilesView.GetPlotView(1).Height * scale;
                exporter.Resolution = 96;
                topImage = exporter.ExportToBitmap(profilesView.GetPlotView(1).Model);
                // The second tile is exported only when ProfNumTiles is not 1; otherwise
                // bottomImage stays null and only the top tile is used.
                if (ChartManager.ChartSettings.ProfNumTiles != 1)
                {
                    bottomImage = exporter.ExportToBitmap(profilesView.GetPlotView(2).Model);
                }
                else
                {
                    bottomImage = null;
                }

                if (sender == pngExportMenuItem)
                {
                    if (bottomImage != null)
                    {
                        // With two tiles, both bitmaps go to Utility.ImageUnion, and the bitmap it
                        // returns is what gets copied or saved.
                        Utility.ImageUnion(topImage, bottomImage, out combined);
                        Clipboard.SetImage(combined);
                    }
                    else
                    {
                        Clipboard.SetImage(topImage);
                    }
                }
                else if (sender == imageExportMenuItem)
                {
                    if (bottomImage != null)
                    {
                        Utility.ImageUnion(topImage, bottomImage, out combined);
                        combined.Save(fileName, ImageFormat.Png);
                    }
                    else
                    {
                        topImage.Save(fileName, ImageFormat.Png);
                    }
                }
            }
        }

        #endregion Image Copy To Clipboard

        #region Toolstrip event handlers
        private void OnToolbarClick(object sender, EventArgs e)
        {
            ToolStripButton button = sender as ToolStripButton;
            // While the map context is active, the visible axis range is stored in swmmManager
            // before any view switch. Axes[0] gives the X range and Axes[1] the Y range.
            if (context == CONTEXT.MAP)
            {
                swmmManager.MapBottomLeft = new Coord(mapView.GetPlotView().Model.Axes[0].ActualMinimum,
                    mapView.GetPlotView().Model.Axes[1].ActualMinimum);
                swmmManager.MapUpperRight = new Coord(mapView.GetPlotView().Model.Axes[0].ActualMaximum,
                     mapView.GetPlotView().Model.Axes[1].ActualMaximum);
            }
            if (button == mapViewButton)
            {
                ApplyViewState(CONTEXT.MAP);
                return;
            }
            if (button == profileViewButton)
            {
                ApplyViewState(CONTEXT.PROF);
                return;
            }
            if (button == loadViewButton)
            {
                ApplyViewState(CONTEXT.LOAD);
                return;
            }
            if (button == runViewButton)
            {
                ApplyViewState(CONTEXT.RUN);
                return;
            }
            // This button opens the same profile context as profileViewButton.
            if (button == secondProfileViewButton)
            {
                ApplyViewState(CONTEXT.PROF);
            }
        }

        private void OnToolStripItemPaint(object sender, PaintEventArgs e)
        {
            if (sender is ToolStripButton)
            {
                var button = sender as ToolStripButton;
                // A one-pixel border, offset by one pixel, is drawn around each button in the
                // darker system colour.
                ControlPaint.DrawBorder(e.Graphics, new Rectangle(1, 1, button.Width, button.Height), SystemColors.ControlDark, ButtonBorderStyle.Solid);
                return;
            }
            if (sender is ToolStripLabel)
            {
                var label = sender as ToolStripLabel;
                // Labels get a lighter border, offset horizontally only, so they look different
                // from buttons.
                ControlPaint.DrawBorder(e.Graphics, new Rectangle(1, 0, label.Width, label.Height), SystemColors.ControlLight, ButtonBorderStyle.Solid);
                return;
            }
        }
        #endregion Toolstrip event handlers

        #endregion Event Handling
        //////////////////////////////////////////////////////////////////////////
        private void ConfigureProjectControls()
        {
            toolsDropDown.Visible = true;
            // The new Help entry shows GetProject(true) as its text, carries GetProject(false) as
            // its Tag, and runs RunSimulation when clicked.
            helpDropDown.DropDownItems.Add(swmmManager.GetProject(true), null, new EventHandler(RunSimulation)).Tag = swmmManager.GetProject(false);
        }
    }
}
