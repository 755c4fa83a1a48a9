using System.Drawing;

namespace Lamina
{
    /// <summary>Placeholders for the images of the missing resources: blank bitmaps.</summary>
    internal static class ResourceImages
    {
        internal static Bitmap BattenteImage { get { return new Bitmap(16, 16); } }
        internal static Bitmap StramazzoImage { get { return new Bitmap(16, 16); } }
    }

    /// <summary>Placeholders for the strings of the missing resources.</summary>
    internal static class TextVariables
    {
        internal const string EmptyNumberFormat = "";
        internal const string dataGridView1 = "dataGridView1";
    }
}
