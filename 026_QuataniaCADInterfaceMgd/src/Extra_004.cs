// Bridge members used by 004 (VerificheMotoUniforme): polyline pick and vertices, polyline and layer creation.
using System.Collections.Generic;
using Quatania.GenericDatoMgd;

namespace Quatania.CADInterfaceMgd
{
    public partial interface IEntityIDMgd
    {
        int GetDato(CADDatoArrayMgd dati);
    }

    public partial interface IPolylineIDMgd : IEntityIDMgd
    {
    }

    public partial interface ILayerIDMgd
    {
        int SetDato(CADDatoArrayMgd dati);
    }

    public partial interface IEntityUtilsMgd
    {
        int SelPolyline(string prompt, out IPolylineIDMgd polyline, out Point3DMgd point);
        int DrawPolyline(out IEntityIDMgd id, int type, CADDatoArrayMgd dati, object extra = null);
    }

    public partial interface ITableUtilsMgd
    {
        int AddLayer(out ILayerIDMgd id, string name, CADDatoArrayMgd dati);
    }

    /// <summary>One datum of a CADDatoArrayMgd: a code and its value.</summary>
    public partial class CADDatoMgd
    {
        public int codice;
        public object valore;

        public Point3DMgd GetPunto() { return valore as Point3DMgd; }
        public CADDatoArrayMgd GetArray() { return valore as CADDatoArrayMgd; }
    }

    /// <summary>A list of coded data; a code alone asks for that datum.</summary>
    public partial class CADDatoArrayMgd
    {
        private readonly List<CADDatoMgd> dati = new List<CADDatoMgd>();

        public void Add(int codice) { Add(codice, null); }
        public void Add(int codice, object valore) { dati.Add(new CADDatoMgd { codice = codice, valore = valore }); }
        public int GetCount() { return dati.Count; }
        public CADDatoMgd this[int i] { get { return dati[i]; } }

        public CADDatoArrayMgd GetArray(int codice)
        {
            CADDatoMgd d = dati.Find(x => x.codice == codice);
            return d == null ? null : d.GetArray();
        }
    }
}
