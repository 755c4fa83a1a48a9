using System.Collections;
using System.Collections.Generic;
using Quatania.GenericDatoMgd;

namespace Quatania.CADInterfaceMgd
{
    /// <summary>One (group code, value) item: a string, integer, real, point, entity or nested array.</summary>
    public partial class CADDato
    {
        /// <summary>The physical kind of the value (TipoFisico).</summary>
        public enum DXFRawType { NONE = 0, INT = 1, DOUBLE = 2, STRING = 3, POINT = 4, ENTITY = 5, ARRAY = 6 }
        /// <summary>Extended-data group codes.</summary>
        public enum Type { STRING = 1000, APPNAME = 1001, CONTROL = 1002, POINT = 1010, REAL = 1040, SHORT = 1070, LONG = 1071 }
        /// <summary>Layer properties.</summary>
        public enum ProprietaLayerEnum { COLOR = 62, LINETYPE = 6, FREEZE = 10204, OFF = 10205, LOCK = 10206, ALWAYSNOTPLOT = 10207 }

        public int Tipo { get; set; }
        private object valore;

        public CADDato() { }
        public CADDato(int tipo, object valore) { Tipo = tipo; this.valore = valore; }

        public object Valore => valore;

        public int TipoFisico =>
            valore is string ? (int)DXFRawType.STRING : valore is int || valore is bool ? (int)DXFRawType.INT
            : valore is double ? (int)DXFRawType.DOUBLE : valore is Point3DMgd ? (int)DXFRawType.POINT
            : valore is IEntityIDMgd ? (int)DXFRawType.ENTITY : valore is CADDatoArrayMgd ? (int)DXFRawType.ARRAY : (int)DXFRawType.NONE;

        public string GetStringa() => valore == null ? null : valore is double d ? d.ToString(System.Globalization.CultureInfo.InvariantCulture) : valore.ToString();
        public int GetIntero() => valore is int i ? i : valore is double d ? (int)d : valore is bool b ? (b ? 1 : 0) : valore is string s && int.TryParse(s, out i) ? i : 0;
        public double GetDouble() => valore is double d ? d : valore is int i ? i : 0;
        public Point3DMgd GetPunto() => valore as Point3DMgd;
        public IEntityIDMgd GetEntityID() => valore as IEntityIDMgd;
        public CADDatoArrayMgd GetArray() => valore as CADDatoArrayMgd;

        public void Set(object v) => valore = v;
        public void Set(Point3DMgd v) => valore = v;
        public void Set(string v) => valore = v;
        public void Set(int v) => valore = v;
        public void Set(double v) => valore = v;
    }

    /// <summary>A list of (group code, value) items: the way data go to and from the CAD program.</summary>
    public partial class CADDatoArrayMgd : IEnumerable<CADDatoArrayMgd.CADDato>
    {
        public partial class CADDato : Quatania.CADInterfaceMgd.CADDato
        {
            public CADDato() { }
            public CADDato(int tipo, object valore) : base(tipo, valore) { }
        }

        private readonly List<CADDato> dati = new List<CADDato>();

        public CADDatoArrayMgd() { }
        /// <summary>An array with one item asking for the value of a group code.</summary>
        public CADDatoArrayMgd(int tipo) { Add(tipo); }
        public CADDatoArrayMgd(System.Enum tipo) { Add(System.Convert.ToInt32(tipo)); }
        public CADDatoArrayMgd(int tipo, Point3DMgd punto) { Add(tipo, punto); }
        public CADDatoArrayMgd(int tipo, IEntityIDMgd id) { Add(tipo, id); }

        public CADDato this[int i] => dati[i];
        public int GetCount() => dati.Count;
        public void Clear() => dati.Clear();

        /// <summary>An item asking for the value of a group code.</summary>
        public void Add(int tipo) => dati.Add(new CADDato(tipo, null));
        public void Add(int tipo, string v) => dati.Add(new CADDato(tipo, v));
        public void Add(int tipo, int v) => dati.Add(new CADDato(tipo, v));
        public void Add(int tipo, double v) => dati.Add(new CADDato(tipo, v));
        public void Add(int tipo, bool v) => dati.Add(new CADDato(tipo, v ? 1 : 0));
        public void Add(int tipo, Point3DMgd v) => dati.Add(new CADDato(tipo, v));
        public void Add(int tipo, IEntityIDMgd v) => dati.Add(new CADDato(tipo, v));
        public void Add(int tipo, CADDatoArrayMgd v) => dati.Add(new CADDato(tipo, v));
        public void Add(CADDato dato) => dati.Add(dato);

        /// <summary>The nested array of the first item with this group code.</summary>
        public CADDatoArrayMgd GetArray(int tipo)
        {
            foreach (CADDato d in dati)
                if (d.Tipo == tipo)
                    return d.GetArray();
            return null;
        }

        public IEnumerator<CADDato> GetEnumerator() => dati.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => dati.GetEnumerator();
    }
}
