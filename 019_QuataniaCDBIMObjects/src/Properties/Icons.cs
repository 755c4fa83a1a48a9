using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Quatania.CDBIM_Objects.Properties
{
    /// <summary>
    /// The object icons ("_" plus the object key, or the picture name). The pictures are not to be
    /// had: each is a blank 16x16 bitmap.
    /// </summary>
    internal class Icons
    {
        internal static ResourceManager ResourceManager { get; } = new BlankIcons();

        private class BlankIcons : ResourceManager
        {
            public override object GetObject(string name, CultureInfo culture) => new Bitmap(16, 16);
        }
    }
}
