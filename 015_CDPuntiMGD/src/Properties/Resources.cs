using System.Drawing;

namespace Quatania.cdrilievo.Properties
{
    /// <summary>The symbol pictures of FormSimboli, built here with it: blank placeholders, since its bitmaps did not come.</summary>
    internal class Resources
    {
        static Bitmap Vuota() => new Bitmap(24, 24);
        internal static Bitmap _0 => Vuota(); internal static Bitmap _1 => Vuota(); internal static Bitmap _2 => Vuota(); internal static Bitmap _3 => Vuota();
        internal static Bitmap _4 => Vuota(); internal static Bitmap _5 => Vuota(); internal static Bitmap _6 => Vuota(); internal static Bitmap _7 => Vuota();
        internal static Bitmap _8 => Vuota(); internal static Bitmap _9 => Vuota(); internal static Bitmap A => Vuota(); internal static Bitmap B => Vuota();
        internal static Bitmap C => Vuota(); internal static Bitmap D => Vuota(); internal static Bitmap E => Vuota(); internal static Bitmap F => Vuota();
        internal static Bitmap G => Vuota(); internal static Bitmap H => Vuota(); internal static Bitmap I => Vuota(); internal static Bitmap J => Vuota();
        internal static Bitmap K => Vuota(); internal static Bitmap L => Vuota(); internal static Bitmap M => Vuota(); internal static Bitmap N => Vuota();
        internal static Bitmap O => Vuota(); internal static Bitmap P => Vuota(); internal static Bitmap Q => Vuota(); internal static Bitmap R => Vuota();
        internal static Bitmap S => Vuota(); internal static Bitmap T => Vuota(); internal static Bitmap U => Vuota(); internal static Bitmap V => Vuota();
        internal static Bitmap W => Vuota(); internal static Bitmap X => Vuota(); internal static Bitmap Y => Vuota(); internal static Bitmap Z => Vuota();
    }
}
