using System.Drawing;

namespace Quatania.PaletteHyd.Properties
{
    /// <summary>
    /// The palettes' button images. The pictures are not to be had: each is a blank 16x16 bitmap.
    /// </summary>
    internal class Resources
    {
        static Bitmap Blank => new Bitmap(16, 16);

        internal static Bitmap ANBAC => Blank;
        internal static Bitmap CREASEZ => Blank;
        internal static Bitmap DISPROF => Blank;
        internal static Bitmap EDITSEZ => Blank;
        internal static Bitmap GUMB => Blank;
        internal static Bitmap INDBAC => Blank;
        internal static Bitmap LOGNORM => Blank;
        internal static Bitmap QUOTAPRO => Blank;
        internal static Bitmap cdbiancasew => Blank;
        internal static Bitmap cdcf => Blank;
        internal static Bitmap cdcomputosew => Blank;
        internal static Bitmap cdcs => Blank;
        internal static Bitmap cdcs2 => Blank;
        internal static Bitmap cdepaprof => Blank;
        internal static Bitmap cdhmsexp1 => Blank;
        internal static Bitmap cdhmslink => Blank;
        internal static Bitmap cdiosew => Blank;
        internal static Bitmap cdlamina => Blank;
        internal static Bitmap cdmatepa => Blank;
        internal static Bitmap cdmodepa => Blank;
        internal static Bitmap cdnerasew => Blank;
        internal static Bitmap cdppsew => Blank;
        internal static Bitmap cdprofsew => Blank;
        internal static Bitmap cdpzzpmod => Blank;
        internal static Bitmap cdscalesew => Blank;
        internal static Bitmap cdscond => Blank;
        internal static Bitmap cdsdiv => Blank;
        internal static Bitmap cdsetmat => Blank;
        internal static Bitmap cdsewutils => Blank;
        internal static Bitmap cdsgage => Blank;
        internal static Bitmap cdsjunc => Blank;
        internal static Bitmap cdsorif => Blank;
        internal static Bitmap cdsoutl => Blank;
        internal static Bitmap cdspump => Blank;
        internal static Bitmap cdsstor => Blank;
        internal static Bitmap cdssubc => Blank;
        internal static Bitmap cdstrahler => Blank;
        internal static Bitmap cdsweir => Blank;
        internal static Bitmap cdtablesew => Blank;
        internal static Bitmap cdtrattasew => Blank;
        internal static Bitmap cdviewver => Blank;
        internal static Bitmap cdvsmu => Blank;
        internal static Bitmap cdwgat => Blank;
        internal static Bitmap close => Blank;
        internal static Bitmap epa_junc => Blank;
        internal static Bitmap epa_pipe => Blank;
        internal static Bitmap epa_pump => Blank;
        internal static Bitmap epa_resv => Blank;
        internal static Bitmap epa_tank => Blank;
        internal static Bitmap epa_valv => Blank;
        internal static Bitmap epacalc => Blank;
        internal static Bitmap epapiezo => Blank;
        internal static Bitmap epares => Blank;
        internal static Bitmap epascale => Blank;
        internal static Bitmap epatables => Blank;
        internal static Bitmap esphr => Blank;
        internal static Bitmap expinp => Blank;
        internal static Bitmap imphr => Blank;
        internal static Bitmap impinp => Blank;
        internal static Bitmap imprpt => Blank;
        internal static Bitmap rensafen => Blank;
        internal static Bitmap run16 => Blank;
        internal static Bitmap settings => Blank;
    }
}
