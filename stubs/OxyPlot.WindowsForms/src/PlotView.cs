// Stand-in for OxyPlot.WindowsForms (package not served): a WinForms control that shows an
// OxyPlot.Core PlotModel, drawn through System.Drawing, and hands mouse/keys to its controller.
namespace OxyPlot.WindowsForms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class PlotView : Control, IPlotView
    {
        private PlotModel model;
        private IController defaultController;
        private bool updateDataFlag = true;
        private OxyRect zoomRectangle;

        public PlotView()
        {
            this.DoubleBuffered = true;
            this.PanCursor = Cursors.Hand;
            this.ZoomRectangleCursor = Cursors.SizeNWSE;
            this.ZoomHorizontalCursor = Cursors.SizeWE;
            this.ZoomVerticalCursor = Cursors.SizeNS;
        }

        public PlotModel Model
        {
            get { return this.model; }
            set
            {
                if (this.model == value) return;
                if (this.model != null) ((IPlotModel)this.model).AttachPlotView(null);
                this.model = value;
                if (value != null) ((IPlotModel)value).AttachPlotView(this);
                this.InvalidatePlot(true);
            }
        }

        public IPlotController Controller { get; set; }
        public Cursor PanCursor { get; set; }
        public Cursor ZoomHorizontalCursor { get; set; }
        public Cursor ZoomRectangleCursor { get; set; }
        public Cursor ZoomVerticalCursor { get; set; }

        Model IView.ActualModel => this.model;
        public PlotModel ActualModel => this.model;
        public IController ActualController => this.Controller ?? (this.defaultController ?? (this.defaultController = new PlotController()));
        public OxyRect ClientArea => new OxyRect(0, 0, this.ClientSize.Width, this.ClientSize.Height);

        public void InvalidatePlot(bool updateData = true)
        {
            this.updateDataFlag |= updateData;
            this.Invalidate();
        }

        public void HideTracker() { }
        public void ShowTracker(TrackerHitResult trackerHitResult) { }
        public void SetClipboardText(string text) { Clipboard.SetText(text); }
        public void HideZoomRectangle() { this.zoomRectangle = default(OxyRect); this.Invalidate(); }
        public void ShowZoomRectangle(OxyRect rectangle) { this.zoomRectangle = rectangle; this.Invalidate(); }

        public void SetCursorType(CursorType cursorType)
        {
            switch (cursorType)
            {
                case CursorType.Pan: this.Cursor = this.PanCursor; break;
                case CursorType.ZoomRectangle: this.Cursor = this.ZoomRectangleCursor; break;
                case CursorType.ZoomHorizontal: this.Cursor = this.ZoomHorizontalCursor; break;
                case CursorType.ZoomVertical: this.Cursor = this.ZoomVerticalCursor; break;
                default: this.Cursor = Cursors.Arrow; break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.model == null || this.Width <= 0 || this.Height <= 0) return;
            lock (this.model.SyncRoot)
            {
                ((IPlotModel)this.model).Update(this.updateDataFlag);
                this.updateDataFlag = false;
            }
            using (var rc = new GraphicsRenderContext(e.Graphics))
            {
                if (this.model.Background.IsVisible())
                    e.Graphics.Clear(GraphicsRenderContext.ToColor(this.model.Background));
                ((IPlotModel)this.model).Render(rc, this.ClientArea);
            }
            if (this.zoomRectangle.Width > 0)
                using (var pen = new Pen(Color.Black) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
                    e.Graphics.DrawRectangle(pen, (float)this.zoomRectangle.Left, (float)this.zoomRectangle.Top, (float)this.zoomRectangle.Width, (float)this.zoomRectangle.Height);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            this.Capture = true;
            this.ActualController.HandleMouseDown(this, new OxyMouseDownEventArgs
            {
                ChangedButton = ToButton(e.Button), ClickCount = e.Clicks, Position = new ScreenPoint(e.X, e.Y), ModifierKeys = GetModifiers()
            });
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.ActualController.HandleMouseMove(this, new OxyMouseEventArgs { Position = new ScreenPoint(e.X, e.Y), ModifierKeys = GetModifiers() });
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.Capture = false;
            this.ActualController.HandleMouseUp(this, new OxyMouseEventArgs { Position = new ScreenPoint(e.X, e.Y), ModifierKeys = GetModifiers() });
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            this.ActualController.HandleMouseWheel(this, new OxyMouseWheelEventArgs { Delta = e.Delta, Position = new ScreenPoint(e.X, e.Y), ModifierKeys = GetModifiers() });
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var key = e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z ? OxyKey.A + (e.KeyCode - Keys.A) : OxyKey.Unknown;
            if (key != OxyKey.Unknown)
                this.ActualController.HandleKeyDown(this, new OxyKeyEventArgs { Key = key, ModifierKeys = GetModifiers() });
        }

        private static OxyMouseButton ToButton(MouseButtons b)
        {
            switch (b)
            {
                case MouseButtons.Left: return OxyMouseButton.Left;
                case MouseButtons.Right: return OxyMouseButton.Right;
                case MouseButtons.Middle: return OxyMouseButton.Middle;
                default: return OxyMouseButton.None;
            }
        }

        private static OxyModifierKeys GetModifiers()
        {
            var m = OxyModifierKeys.None;
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) m |= OxyModifierKeys.Shift;
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control) m |= OxyModifierKeys.Control;
            if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) m |= OxyModifierKeys.Alt;
            return m;
        }
    }

    /// <summary>Exports a plot model to a PNG bitmap or file.</summary>
    public class PngExporter
    {
        public int Width { get; set; } = 700;
        public int Height { get; set; } = 400;
        public double Resolution { get; set; } = 96;

        public Bitmap ExportToBitmap(IPlotModel model)
        {
            var bm = new Bitmap(this.Width, this.Height);
            bm.SetResolution((float)this.Resolution, (float)this.Resolution);
            using (var g = Graphics.FromImage(bm))
            using (var rc = new GraphicsRenderContext(g))
            {
                var background = model.Background.IsVisible() ? model.Background : OxyColors.White;
                g.Clear(GraphicsRenderContext.ToColor(background));
                model.Update(true);
                model.Render(rc, new OxyRect(0, 0, this.Width, this.Height));
            }
            return bm;
        }

        public void ExportToFile(IPlotModel model, string fileName)
        {
            using (var bm = this.ExportToBitmap(model))
                bm.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
        }
    }
}
