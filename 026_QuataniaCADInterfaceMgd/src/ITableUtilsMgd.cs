namespace Quatania.CADInterfaceMgd
{
    /// <summary>Symbol table services: layers and blocks.</summary>
    public partial interface ITableUtilsMgd
    {
        /// <summary>Adds the layer (or finds it); &gt; 0 when it exists afterwards.</summary>
        int AddLayer(out ILayerIDMgd id, string nome, CADDatoArrayMgd dati = null, CADDatoArrayMgd dati2 = null);
        /// <summary>1 when the layer exists.</summary>
        int FindLayerByName(out ILayerIDMgd id, string nome, CADDatoArrayMgd dati = null);
        /// <summary>Names of the layers beginning with <paramref name="prefisso"/>; returns their count.</summary>
        int FindLayerNamesByNamePrefix(string prefisso, CADDatoArrayMgd nomi, CADDatoArrayMgd dati = null);
        /// <summary>Names of the records of table <paramref name="tabella"/> (TableConst) beginning with the prefix.</summary>
        int FindTableRecordsByNamePrefix(CADDatoArrayMgd nomi, int tabella, string prefisso, CADDatoArrayMgd dati);
        /// <summary>Adds a record to table <paramref name="tabella"/>; a block named "*X" gets a new anonymous name.</summary>
        int AddTableRecord(out ITableRecordIDMgd id, int tabella, string nome, CADDatoArrayMgd dati);
        int EraseTableRecord(ITableRecordIDMgd id);
    }
}
