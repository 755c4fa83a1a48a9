// Bridge members the BIM libraries (019 objects, 009 classifications, 017 property sets) call.
using System.Collections;
using System.Collections.Generic;
using Quatania.GenericDatoMgd;

namespace Quatania.CADInterfaceMgd
{
    public partial interface IGeneralUtilsMgd
    {
        /// <summary>Locks (true) or unlocks (false) the current document for writing.</summary>
        void LockCurDoc(bool lockDoc);
    }

    public partial interface IEntityUtilsMgd
    {
        /// <summary>Selects entities ("X"/"_X": the whole drawing) matching the filter (group code, value pairs) into ids.</summary>
        int SSGetEntity(CADDatoArrayMgd ids, string mode, Point3DMgd p1, Point3DMgd p2, CADDatoArrayMgd filter, int max);
        /// <summary>Draws an entity of the given kind from its group code, value pairs.</summary>
        int DrawEntity(out IEntityIDMgd id, EntFactory kind, CADDatoArrayMgd data);
        int EraseEntity(IEntityIDMgd id);
    }

    public partial interface ITableUtilsMgd
    {
        int AddLayer(out ILayerIDMgd id, string name, CADDatoArrayMgd props, string lineType);
        /// <summary>Names (strings) of the layers whose name begins with prefix.</summary>
        int FindLayerNamesByNamePrefix(string prefix, CADDatoArrayMgd names, IDatabaseMgd db);
    }

    public partial interface IDatabaseMgd { }

    public partial interface ILayerIDMgd
    {
        int SetDato(CADDatoArrayMgd props);
    }

    public partial interface IEntityIDMgd
    {
        /// <summary>The XData of regApp: item 0 the application name (1001), then group code, value pairs as written.</summary>
        int GetXData(string regApp, CADDatoArrayMgd data);
        /// <summary>Writes XData: item 0 the application name (1001), then the values.</summary>
        int SetXData(CADDatoArrayMgd data);
    }

    /// <summary>Entity kinds DrawEntity makes.</summary>
    public enum EntFactory { LineEnum = 1 }

    /// <summary>Value kinds and layer properties of the bridge's data arrays.</summary>
    public partial class CADDato
    {
        public enum Type { INTEGER = 1, REAL, STRING, POINT, ENTITY }
        public enum ProprietaLayerEnum { FREEZE = 1, ALWAYSNOTPLOT }
    }

    /// <summary>A list of (group code, value) data passed across the bridge.</summary>
    public partial class CADDatoArrayMgd : IEnumerable<CADDatoArrayMgd.CADDato>
    {
        public partial class CADDato
        {
            public int Codice;
            public object Valore;
            public int Tipo => Valore is string ? (int)Quatania.CADInterfaceMgd.CADDato.Type.STRING
                : Valore is double ? (int)Quatania.CADInterfaceMgd.CADDato.Type.REAL
                : Valore is Point3DMgd ? (int)Quatania.CADInterfaceMgd.CADDato.Type.POINT
                : Valore is IEntityIDMgd ? (int)Quatania.CADInterfaceMgd.CADDato.Type.ENTITY
                : (int)Quatania.CADInterfaceMgd.CADDato.Type.INTEGER;
            public int GetIntero() => Valore is int i ? i : 0;
            public string GetStringa() => Valore as string;
            public IEntityIDMgd GetEntityID() => Valore as IEntityIDMgd;
        }

        private readonly List<CADDato> dati = new List<CADDato>();

        public void Add(int codice, object valore) => dati.Add(new CADDato { Codice = codice, Valore = valore });
        public int GetCount() => dati.Count;
        public CADDato this[int i] => dati[i];
        public IEnumerator<CADDato> GetEnumerator() => dati.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => dati.GetEnumerator();
    }
}
