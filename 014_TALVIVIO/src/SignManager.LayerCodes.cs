namespace TALVIVIO
{
    public partial class SignManager
    {
        /// <summary>A layer's colour: its group code and the colours the sign layers take.</summary>
        public enum Lay_CAD_Colors
        {
            TR_DB_LAYERTABLERECORD_COLOR = 62,
            yellow = 2,
            green = 3,
            blue = 5,
            white = 7,
            darkGray = 8,
            orange = 30,
            black = 250
        }

        /// <summary>A layer's off and frozen flags.</summary>
        public enum Lay_CAD_BIM
        {
            TR_DB_LAYERTABLERECORD_IS_FROZEN = 10204,
            TR_DB_LAYERTABLERECORD_IS_OFF = 10205
        }

        /// <summary>The entity kind in a selection filter.</summary>
        public enum Grp_CDRichApp_CAD
        {
            GRP_DB_ENTITYTABLERECORD_SUBCLASSMARKER = 5020
        }
    }
}
