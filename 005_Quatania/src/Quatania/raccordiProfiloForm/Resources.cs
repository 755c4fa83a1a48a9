using System.Drawing;

namespace Quatania.raccordiProfiloForm.raccordiProfiloForm17
{
    /// <summary>The outcome pictures of the checks: placeholders, a square of each colour.</summary>
    internal static class Resources
    {
        private static Bitmap Quadrato(Color colore)
        {
            Bitmap b = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(b))
                g.Clear(colore);
            return b;
        }

        internal static Bitmap red => Quadrato(Color.Red);
        internal static Bitmap green => Quadrato(Color.Lime);
        internal static Bitmap yellow => Quadrato(Color.Yellow);
        internal static Bitmap grey => Quadrato(Color.LightGray);
    }
}
