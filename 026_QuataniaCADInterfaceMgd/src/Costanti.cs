namespace Quatania.CADInterfaceMgd
{
    /// <summary>Return codes of the CAD calls.</summary>
    public static class CADMgdReturnValue { public const int RetError = 0, RetSuccess = 1; }

    /// <summary>Entity kinds as GetGraphicalType answers them: 10020 line, 10021 arc, 10022 2D polyline,
    /// 10023 3D polyline, 10024 3DFACE, 10026 text, 10028 hatch, 10029 point,
    /// 10031 image, 10032 block reference, 10042 solid, 10044 mesh, 10045 surface.</summary>
    public enum GraphicalType { POLYLINE = 10022, BLKREF = 10032 }
    public enum CADGraphicalTypes { POLYLINE = 10022, TEXT = 10026, SOLID = 10042, IMAGE = 10031 }
    public enum eGraphicType { POLYLINE = 10022, TEXT = 10026, _3DSOLID = 10042, IMAGE = 10031 }
    public enum CADEntityTypeMgd { ENTITY_ARC = 10021, ENTITY_POLYLINE = 10022 }
    public enum CCodiceTipoEntita { CODICE_ENTITA_CDLINESTRING = 10023 }
    /// <summary>Entity kinds to draw, and the keys of their point lists.</summary>
    public enum Cad_Objects
    {
        CAD_NT_POLYLINE_LWQ = 10022, CAD_NT_3DFACE = 10024, CAD_NT_POINT = 10029,
        CAD_NT_POLYLINE_COORD_XY_CONT = 10310, CAD_NT_POLYLINE_SEGMENT_BULGE_CONT = 10320
    }
    public enum PolylineCad { CAD_NT_POLINEEA2D_WIDTH = 43 }
    /// <summary>Keys and kinds of the CD objects' calls.</summary>
    public enum CdInterfaceTypes
    {
        DxfTypeTag = 0, iNlayerStr = 8, iPDest = 10, iPVertice1 = 10, iPVertice2 = 11, iPVertice3 = 12, iPVertice4 = 13,
        iPScale = 41, iConstWidthPolyline = 43, iFAngolo = 50, iClsEntityColor = 62,
        iLunghezzaPolilinea = 10300, iPArray = 10310, iClsPolilinea = 10023, ibs_Lsp = 10000
    }
    /// <summary>Plan types stored in the plan-section polylines' XData.</summary>
    public enum PlanType { PRESET_PLL = 200 }
    public enum eCADFields { TIPO = 0, TEXTSTRING = 1 }
    public enum eCADLayerField { RGB2DLay = 10201, RGB3DLLay = 10202, RGB3DDLay = 10203, BIM = 10208, BIM_Visibile = 10209 }
    public enum eCADEntityField { Visibile = 60, Trasparenza = 440 }
    public enum eCADGroupCode { LISTA_ENTITA_OR = 10500 }
    public enum eCADErrors { CAD_NO_ERROR = 0 }
    public enum GE_GROUPFIELDS { FLD_NOME = 1, FLD_INT_3D = 2, FLD_INTTYPE_3D = 3 }
    public enum CD_GM_MANAGEINTERFERENCE { BOOLEANOP_UNION = 0, BOOLEANOP_INTERSECTION = 1, BOOLEANOP_DIFFERENCE = 2 }

    /// <summary>Constants of the light data calls.</summary>
    public static class GENERIC_CADINTERFACEMGD
    {
        public static class CAD_DATILIGHT { public const int GRUPPO = 0, TESTO = 1, TAG = 2, NOME_BLOCCO = 2, PUNTO = 10; }
        public static class CAD_SELECTIONMODEMGD { public const int SS_NOVARS = 10000; }
    }

    public static class CADConst
    {
        public enum DXFXDataType { T_XD_STRING = 1000, T_XD_APPLICATION = 1001, T_XD_REAL = 1040, T_XD_SHORT = 1070 }
    }

    /// <summary>Entity kinds to draw.</summary>
    public static class EntFactory
    {
        public const int LineEnum = 10020;
    }

    /// <summary>Symbol tables of AddTableRecord / FindTableRecordsByNamePrefix.</summary>
    public static class TableConst
    {
        public const int LAYER = 10051, BLOCK = 10053;
    }
}
