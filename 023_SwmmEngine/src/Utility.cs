/*
 * Text-to-number helpers with a zero fallback, and a routine stacking two bitmaps vertically.
 */
namespace SwmmEngine
{
    using System.Drawing;
    using System.Windows.Forms.VisualStyles;
    using OxyPlot;
    using OxyPlot.Series;

    public static class Utility
    {
        public static double ToDouble(string val)
        {
            // Uses the current culture; null or unparseable text yields 0.0, indistinguishable
            // from a real zero.
            if (double.TryParse(val, out double temp))
            {
                return temp;
            }
            return 0.0;
        }

        public static int ToInt(string val)
        {
            if (int.TryParse(val, out int temp))
            {
                return temp;
            }
            return 0;
        }

        public static void ImageUnion(Bitmap b1, Bitmap b2, out Bitmap b12)
        {
            // Width comes from b1 alone, so a wider b2 is clipped on the right.
            b12 = new Bitmap(b1.Width, b1.Height + b2.Height);
            b12.SetResolution(96f, 96f);
            using (var drawIt = System.Drawing.Graphics.FromImage(b12))
            {
                drawIt.Clear(Color.Transparent);
                drawIt.DrawImage(b1, new Point(0, 0));
                // b2 starts at row b1.Height, e.g. 100 for a 100-pixel-tall b1.
                drawIt.DrawImage(b2, new Point(0, b1.Height));
            }
        }
    }
}
