// Part of the OxyPlot.WindowsForms stand-in: an OxyPlot render context over System.Drawing.Graphics.
namespace OxyPlot.WindowsForms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Linq;
    using LineJoin = OxyPlot.LineJoin;

    public class GraphicsRenderContext : ClippingRenderContext, IDisposable
    {
        private readonly Graphics g;

        public GraphicsRenderContext(Graphics graphics)
        {
            this.g = graphics;
            this.RendersToScreen = true;
        }

        public static Color ToColor(OxyColor c) => Color.FromArgb(c.A, c.R, c.G, c.B);

        private static PointF[] ToPoints(IList<ScreenPoint> points) => points.Select(p => new PointF((float)p.X, (float)p.Y)).ToArray();

        private static Pen CreatePen(OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin)
        {
            var pen = new Pen(ToColor(stroke), (float)thickness);
            if (dashArray != null && dashArray.Length > 0 && thickness > 0)
                pen.DashPattern = dashArray.Select(d => (float)Math.Max(d, 0.1)).ToArray();
            pen.LineJoin = lineJoin == LineJoin.Round ? System.Drawing.Drawing2D.LineJoin.Round : lineJoin == LineJoin.Bevel ? System.Drawing.Drawing2D.LineJoin.Bevel : System.Drawing.Drawing2D.LineJoin.Miter;
            return pen;
        }

        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode, double[] dashArray, LineJoin lineJoin)
        {
            if (points.Count < 2 || !stroke.IsVisible() || thickness <= 0) return;
            this.g.SmoothingMode = this.ShouldUseAntiAliasingForLine(edgeRenderingMode, points) ? SmoothingMode.HighQuality : SmoothingMode.None;
            using (var pen = CreatePen(stroke, thickness, dashArray, lineJoin))
                this.g.DrawLines(pen, ToPoints(points));
        }

        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode, double[] dashArray, LineJoin lineJoin)
        {
            if (points.Count < 2) return;
            this.g.SmoothingMode = this.ShouldUseAntiAliasingForLine(edgeRenderingMode, points) ? SmoothingMode.HighQuality : SmoothingMode.None;
            var pts = ToPoints(points);
            if (fill.IsVisible())
                using (var brush = new SolidBrush(ToColor(fill)))
                    this.g.FillPolygon(brush, pts);
            if (stroke.IsVisible() && thickness > 0)
                using (var pen = CreatePen(stroke, thickness, dashArray, lineJoin))
                    this.g.DrawPolygon(pen, pts);
        }

        public override void DrawEllipse(OxyRect rect, OxyColor fill, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode)
        {
            this.g.SmoothingMode = this.ShouldUseAntiAliasingForEllipse(edgeRenderingMode) ? SmoothingMode.HighQuality : SmoothingMode.None;
            if (fill.IsVisible())
                using (var brush = new SolidBrush(ToColor(fill)))
                    this.g.FillEllipse(brush, (float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
            if (stroke.IsVisible() && thickness > 0)
                using (var pen = new Pen(ToColor(stroke), (float)thickness))
                    this.g.DrawEllipse(pen, (float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
        }

        public override void DrawRectangle(OxyRect rect, OxyColor fill, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode)
        {
            this.g.SmoothingMode = this.ShouldUseAntiAliasingForRect(edgeRenderingMode) ? SmoothingMode.HighQuality : SmoothingMode.None;
            if (fill.IsVisible())
                using (var brush = new SolidBrush(ToColor(fill)))
                    this.g.FillRectangle(brush, (float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
            if (stroke.IsVisible() && thickness > 0)
                using (var pen = new Pen(ToColor(stroke), (float)thickness))
                    this.g.DrawRectangle(pen, (float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
        }

        private static Font CreateFont(string fontFamily, double fontSize, double fontWeight)
        {
            var style = fontWeight >= 700 ? FontStyle.Bold : FontStyle.Regular;
            return new Font(string.IsNullOrEmpty(fontFamily) ? "Arial" : fontFamily, (float)Math.Max(fontSize, 1) * 0.75f, style);
        }

        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight, double rotate, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
        {
            if (string.IsNullOrEmpty(text) || !fill.IsVisible()) return;
            using (var font = CreateFont(fontFamily, fontSize, fontWeight))
            using (var brush = new SolidBrush(ToColor(fill)))
            {
                var size = this.g.MeasureString(text, font);
                if (maxSize != null)
                    size = new SizeF((float)Math.Min(size.Width, maxSize.Value.Width), (float)Math.Min(size.Height, maxSize.Value.Height));
                float dx = halign == HorizontalAlignment.Center ? -size.Width / 2 : halign == HorizontalAlignment.Right ? -size.Width : 0;
                float dy = valign == VerticalAlignment.Middle ? -size.Height / 2 : valign == VerticalAlignment.Bottom ? -size.Height : 0;
                var state = this.g.Save();
                this.g.TranslateTransform((float)p.X, (float)p.Y);
                if (Math.Abs(rotate) > double.Epsilon) this.g.RotateTransform((float)rotate);
                this.g.DrawString(text, font, brush, new RectangleF(dx, dy, size.Width + 1, size.Height + 1));
                this.g.Restore(state);
            }
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            if (string.IsNullOrEmpty(text)) return OxySize.Empty;
            using (var font = CreateFont(fontFamily, fontSize, fontWeight))
            {
                var size = this.g.MeasureString(text, font);
                return new OxySize(size.Width, size.Height);
            }
        }

        public override void DrawImage(OxyImage source, double srcX, double srcY, double srcWidth, double srcHeight, double destX, double destY, double destWidth, double destHeight, double opacity, bool interpolate)
        {
            using (var ms = new MemoryStream(source.GetData()))
            using (var image = Image.FromStream(ms))
                this.g.DrawImage(image, new RectangleF((float)destX, (float)destY, (float)destWidth, (float)destHeight), new RectangleF((float)srcX, (float)srcY, (float)srcWidth, (float)srcHeight), GraphicsUnit.Pixel);
        }

        protected override void SetClip(OxyRect rect) => this.g.SetClip(new RectangleF((float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height));

        protected override void ResetClip() => this.g.ResetClip();

        public void Dispose() { }
    }
}
