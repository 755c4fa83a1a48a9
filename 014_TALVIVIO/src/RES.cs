using System.Drawing;
using System.IO;

namespace TALVIVIO
{
    /// <summary>
    /// The icons embedded in the assembly (TALVIVIO.Icons.*.png). They are not to be had: a blank
    /// placeholder stands for each one missing.
    /// </summary>
    public static class RES
    {
        public static Image GetImage(string name)
        {
            Stream s = typeof(RES).Assembly.GetManifestResourceStream(name);
            return s == null ? new Bitmap(16, 16) : Image.FromStream(s);
        }
    }
}
