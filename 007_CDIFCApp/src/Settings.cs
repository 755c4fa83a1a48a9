using System.Runtime.InteropServices;

namespace CDIFCApp
{
    /// <summary>
    /// Options of an IFC export or import, handed by value to the native module
    /// (cdifcrepository.arx): the field order and kinds are its layout. Booleans go as 4-byte
    /// BOOL, texts as UTF-16 pointers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct Settings
    {
        public bool isFull;
        /// <summary>0: Brep - 1: Tessellation - 2: Brep/Swept - 3: Tessellation/Swept</summary>
        public int representationType;
        public bool isCDPunto;
        public double pointThick;
        public double polyThick;
        public bool isPolyPntSolid;
        public string givenName;
        public string familyName;
        public string organization;
        public string ifcVer;
        public bool importExistGeom;
        public bool importExistProp;
        public bool importNew;
        public int import3DRepresentionType;
        /// <summary>Bit mask: 1 cant, 2 vertical profile, 4 plan sections.</summary>
        public int alignment_exports;
        public bool isTraslazione;
        public double X_vect;
        public double Y_vect;
        public double Z_vect;
        public int spaceDecomposition;
        public bool splitLV_ByLayer;
    }

    /// <summary>
    /// The kinds of exported element, one progress step each; FormMain also tags its tree's
    /// category nodes with them, beside nodes tagged with object type ids, so the values stay
    /// clear of those.
    /// </summary>
    public enum MACRO_ELEMENT
    {
        OBJ3D = 10000,
        NET,
        SEWER,
        CULVERT,
        POINT,
        POLYLINE2D,
        POLYLINE3D,
        ALIGNMENT,
        BRIDGE,
        MARINE
    }
}
