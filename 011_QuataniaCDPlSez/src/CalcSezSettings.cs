/*
 * Carries a group of integer, floating-point and text settings in a form that can be marshaled to
 * native code expecting a matching C struct. Each int travels as a 4-byte signed integer, each
 * double as an 8-byte real, and each string as a pointer to a null-terminated UTF-16 string. No
 * code here reads or validates the values.
 */
namespace Quatania.CDPlSez
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A C# struct defaults to sequential layout, so the native side sees the fields in the
    /// declared order; reordering, adding or removing a field breaks that match. A null string
    /// field marshals as a null pointer.
    /// </summary>
    public struct CalcSezSettings
    {
        /// int
        [MarshalAs(UnmanagedType.I4)]
        public int tipo_mod;

        /// int
        [MarshalAs(UnmanagedType.I4)]
        public int l_mod;

        /// wchar_t*
        [MarshalAs(UnmanagedType.LPWStr)]
        public string laymod;

        /// int
        [MarshalAs(UnmanagedType.I4)]
        public int sezsu_mod;

        /// int
        [MarshalAs(UnmanagedType.I4)]
        public int sezsu_cart;

        /// int
        [MarshalAs(UnmanagedType.I4)]
        public int vista_sez;

        /// int
        [MarshalAs(UnmanagedType.I4)]
        public int eliminaz_punti;

        /// int
        [MarshalAs(UnmanagedType.I4)]
        public int qrif;

        /// int
        [MarshalAs(UnmanagedType.I4)]
        public int ndecqrif;

        /// double
        [MarshalAs(UnmanagedType.R8)]
        public double cddisqr;

        /// double
        [MarshalAs(UnmanagedType.R8)]
        public double qrfissa;

        /// wchar_t*
        [MarshalAs(UnmanagedType.LPWStr)]
        public string cartiglio;

        /// wchar_t*
        [MarshalAs(UnmanagedType.LPWStr)]
        public string path_cart;

        /// wchar_t*
        [MarshalAs(UnmanagedType.LPWStr)]
        public string layer_sez;

        /// double
        [MarshalAs(UnmanagedType.R8)]
        public double fatt_est;

        /// double
        [MarshalAs(UnmanagedType.R8)]
        public double dist_media_punti;

        /// int
        [MarshalAs(UnmanagedType.I4)]
        public int int_disponibile1;

        /// int
        [MarshalAs(UnmanagedType.I4)]
        public int int_disponibile2;

        /// double
        [MarshalAs(UnmanagedType.R8)]
        public double toll_pnt_allineati;

        /// double
        [MarshalAs(UnmanagedType.R8)]
        public double reale_disponibile2;
    }
}
