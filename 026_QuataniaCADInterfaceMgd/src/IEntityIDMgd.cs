using Quatania.GenericDatoMgd;

namespace Quatania.CADInterfaceMgd
{
    /// <summary>An entity of the drawing. Its data are read and written as (group code, value) items.</summary>
    public partial interface IEntityIDMgd
    {
        /// <summary>Group codes of the entity data.</summary>
        public enum CdDbCADCostanti
        {
            ENTITYTYPECODE = 0, STRINGADATO = 1, VALOREATTRIBUTO = 1, TAGATTRIBUTO = 2, LINETYPE = 6, NOMELAYER = 8,
            VERTICEPUNTO = 10, YLOCATION = 50, FLT = 40, SCALAXBLOCCO = 41, ANGOLOROTMATVEC = 7, ROTAZIONEBLOCCO = 50,
            COLOREVISIBILITA = 62, TRUECOLOR = 420, XDATADESCRIZIONE = 1001, VERTICEPOLILINEA = 10090, ESPANSIONEXTEND = 10091
        }
        /// <summary>Entity kinds, as GetGraphicalType answers them.</summary>
        public enum CdGraphicalTypes { Faccia3D3 = 10024, Blocco = 10032, Punto2D = 10029, Solido3D = 10042, Mesh = 10044 }
        public enum CdCADColor { RED = 1, YELLOW = 2, GREEN = 3, CYAN = 4, BLUE = 5, MAGENTA = 6, WHITE = 7, DARKMAGENTA = 216 }

        int GetGraphicalType();
        bool IsValid();
        bool IsNull();
        int GetAsciiHandle(ref string handle);
        int GetLayer(ref string layer);
        int SetLayer(string layer);
        int SetColor(int color);
        /// <summary>Fills the value of each item of <paramref name="dati"/> from its group code.</summary>
        int GetDato(CADDatoArrayMgd dati);
        int SetDato(CADDatoArrayMgd dati);
        int GetGeomExtents(out Point3DMgd min, out Point3DMgd max);
        /// <summary>Applies a 4x4 matrix.</summary>
        int TransformBy(double[,] matrice);
        /// <summary>Extended data of all applications (each begins with its 1001 name item); 1 when there is any.</summary>
        int GetXData(CADDatoArrayMgd dati);
        /// <summary>Extended data of one application, beginning with its name; 1 when there is any.</summary>
        int GetXData(string applicazione, CADDatoArrayMgd dati);
        /// <summary>Replaces the extended data of the applications named by the 1001 items.</summary>
        int SetXData(CADDatoArrayMgd dati);
    }

    public partial interface IPolylineIDMgd : IEntityIDMgd
    {
        /// <summary>The vertices as point items; returns their count.</summary>
        int GetVertexes(CADDatoArrayMgd vertici);
    }

    public partial interface IBlockRefIDMgd : IEntityIDMgd
    {
        int GetBlockID(out IBlockIDMgd id);
        /// <summary>Attribute values of the tag: item 1 the text.</summary>
        int GetAttribute(string tag, CADDatoArrayMgd dati);
        /// <summary>For each group code asked (2 tag, 1 text, 10 point) an array item with one value per attribute; returns their count.</summary>
        int GetAttributes(CADDatoArrayMgd dati);
        int Explode();
        /// <summary>Explodes the reference; the new entities go into <paramref name="entita"/>.</summary>
        int Explode(CADDatoArrayMgd entita);
    }

    public partial interface ITableRecordIDMgd
    {
        int GetDato(CADDatoArrayMgd dati);
        int SetDato(CADDatoArrayMgd dati);
    }

    public partial interface ILayerIDMgd : ITableRecordIDMgd { }

    public partial interface IBlockIDMgd : ITableRecordIDMgd
    {
        /// <summary>1 when the block definition exists.</summary>
        int IsValid();
    }
}
