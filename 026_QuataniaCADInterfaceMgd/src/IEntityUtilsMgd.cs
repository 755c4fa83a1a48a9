using Quatania.GenericDatoMgd;

namespace Quatania.CADInterfaceMgd
{
    /// <summary>Entity services: selection, drawing and erasing.</summary>
    public partial interface IEntityUtilsMgd
    {
        public enum CdEntityTypes { DBPOLYLINE = 10023, DBTEXT = 10026 }
        public enum EdittingMode { EDITTING = 10000, CROSSING_WINDOW = 10001, ALL_LAYOUT = 10002 }

        /// <summary>
        /// Selection set into <paramref name="risultato"/> (entity items): mode "_X" the whole
        /// drawing, "_w"/"_c" the window from the first point of <paramref name="punti"/> to
        /// <paramref name="punto2"/>, null the user's pick; <paramref name="filtro"/> holds (group
        /// code, value) pairs. Returns 1 when anything was selected, else 0.
        /// </summary>
        int SSGetEntity(CADDatoArrayMgd risultato, string modo, CADDatoArrayMgd punti, Point3DMgd punto2, CADDatoArrayMgd filtro);
        int SSGetEntity(CADDatoArrayMgd risultato, string modo, CADDatoArrayMgd punti, Point3DMgd punto2, CADDatoArrayMgd filtro, int flags);
        /// <summary>Selection among the entities of a block definition.</summary>
        int SSGetEntity(CADDatoArrayMgd risultato, string modo, CADDatoArrayMgd punti, Point3DMgd punto2, CADDatoArrayMgd filtro, IBlockIDMgd blocco);
        /// <summary>The user picks one entity: 1 when picked.</summary>
        int SelEntity(string prompt, out IEntityIDMgd id, out Point3DMgd punto);
        int SelPolyline(string prompt, out IPolylineIDMgd id, out Point3DMgd punto);
        /// <summary>Draws an entity of type <paramref name="tipo"/> from (group code, value) data; &gt; 0 when drawn.</summary>
        int DrawEntity(out IEntityIDMgd id, int tipo, CADDatoArrayMgd dati, ITableRecordIDMgd blocco = null);
        int DrawPolyline(out IPolylineIDMgd id, int tipo, CADDatoArrayMgd dati, ITableRecordIDMgd blocco = null);
        int DrawBlockRef(out IBlockRefIDMgd id, ITableRecordIDMgd blocco, CADDatoArrayMgd dati);
        /// <summary>Inserts the block named, or the drawing file given, by <paramref name="blocco"/>.</summary>
        int DrawBlockRef(out IBlockRefIDMgd id, string blocco, CADDatoArrayMgd dati, CADDatoArrayMgd attributi = null);
        int EraseEntity(IEntityIDMgd id);
    }
}
