using System.Collections.Generic;

namespace Quatania.CADInterfaceMgd
{
    /// <summary>Entity services: selection sets.</summary>
    public partial interface IEntityUtilsMgd
    {
        /// <summary>Lets the user pick entities passing the filter into sele; 1 when done.</summary>
        int SSGetEntity(CADDatoArrayMgd sele, object a, object b, object c, CADDatoArrayMgd filter, int max);
    }

    /// <summary>One entity of the drawing.</summary>
    public partial interface IEntityIDMgd
    {
        /// <summary>Fills xdata with the entity's extended data; 1 when done.</summary>
        int GetXData(CADDatoArrayMgd xdata);
    }

    public static partial class CADConst
    {
        public enum DXFXDataType { T_XD_APPLICATION = 1001, T_XD_STRING = 1000, T_XD_REAL = 1040, T_XD_INTEGER = 1070 }
    }

    /// <summary>A typed value (string, integer, real or entity) as the CAD program passes it.</summary>
    public partial class CADDato
    {
        public enum DXFRawType { STRING = 1, INTEGER = 2, DOUBLE = 3, ENTITY = 4 }

        public int Codice;
        public int TipoFisico;
        private object valore;

        public CADDato(int codice, object valore)
        {
            Codice = codice;
            this.valore = valore;
            TipoFisico = valore is string ? (int)DXFRawType.STRING : valore is int ? (int)DXFRawType.INTEGER
                : valore is IEntityIDMgd ? (int)DXFRawType.ENTITY : (int)DXFRawType.DOUBLE;
        }

        public string GetStringa() { return valore as string; }
        public int GetIntero() { return System.Convert.ToInt32(valore); }
        public double GetDouble() { return System.Convert.ToDouble(valore); }
        public IEntityIDMgd GetEntityID() { return valore as IEntityIDMgd; }
    }

    /// <summary>A list of CADDato.</summary>
    public partial class CADDatoArrayMgd
    {
        private readonly List<CADDato> dati = new List<CADDato>();

        public void Add(int codice, object valore) { dati.Add(new CADDato(codice, valore)); }
        public int GetCount() { return dati.Count; }
        public CADDato this[int i] { get { return dati[i]; } }
    }
}
