using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;

namespace Quatania.PaletteHyd
{
    /// <summary>
    /// The water network in the drawing. Each element is an entity on a layer named after its
    /// network, with extended data of application APP: the element type, then the name and value
    /// of each of its data. The current network is the CAD symbol SYM_RETE: its name and head-loss
    /// formula.
    /// </summary>
    public static class CadManager
    {
        public enum EPANET_TYPE { NONE, JUNC, RESV, TANK, PIPE, VALV, PUMP }

        public const string APP = "CD-EPANET";
        public const string SYM_RETE = "CDRETEACQ";

        public static string GetReteAcq(EpanetSettings settings)
        {
            var dati = new CADDatoArrayMgd();
            if (CADFactory.GetGeneralUtils().GetSym(SYM_RETE, dati) == 0 || dati.GetCount() == 0)
                return "";
            if (dati.GetCount() > 1)
                settings.FormulaLoss = dati[1].GetStringa();
            return dati[0].GetStringa() ?? "";
        }

        static List<CADDato> Dati(IEntityIDMgd id)
        {
            var dati = new CADDatoArrayMgd();
            id.GetXData(APP, dati);
            return dati.Skip(1).ToList<CADDato>();
        }

        public static EPANET_TYPE GetEpanetElementType(IEntityIDMgd id)
        {
            List<CADDato> dati = Dati(id);
            return dati.Count > 0 && Enum.TryParse(dati[0].GetStringa(), out EPANET_TYPE t) ? t : EPANET_TYPE.NONE;
        }

        public static int GetEpanetNode(IEntityIDMgd id, ref EpanetNode node) => GetDati(id, node);

        public static int GetEpanetLink(IEntityIDMgd id, ref EpanetLink link) => GetDati(id, link);

        static int GetDati(IEntityIDMgd id, object el)
        {
            List<CADDato> dati = Dati(id);
            for (int i = 1; i + 1 < dati.Count; i += 2)
            {
                PropertyInfo p = el.GetType().GetProperty(dati[i].GetStringa());
                p?.SetValue(el, p.PropertyType == typeof(double) ? (object)dati[i + 1].GetDouble() : dati[i + 1].GetStringa());
            }
            return dati.Count > 0 ? 1 : 0;
        }

        public static int SetEpanetNode(IEntityIDMgd id, EpanetNode node, EpanetNode.PROPERTY_TAG tag) => SetDati(id, node);

        public static int SetEpanetLink(IEntityIDMgd id, EpanetLink link, EpanetLink.PROPERTY_TAG tag, string oldName, string rete) => SetDati(id, link);

        static int SetDati(IEntityIDMgd id, object el)
        {
            var dati = new CADDatoArrayMgd();
            dati.Add(1001, APP);
            dati.Add(1000, el.GetType().Name.Substring(3).ToUpper());
            foreach (PropertyInfo p in el.GetType().GetProperties())
            {
                dati.Add(1000, p.Name);
                object v = p.GetValue(el);
                if (v is double d)
                    dati.Add(1040, d);
                else
                    dati.Add(1000, (string)v ?? "");
            }
            return id.SetXData(dati);
        }

        /// <summary>The names of the nodes (or links) of a network.</summary>
        public static List<string> GetNomi(string rete, bool nodi)
        {
            var ids = new CADDatoArrayMgd();
            var filtro = new CADDatoArrayMgd();
            filtro.Add(1001, APP);
            filtro.Add(8, "*" + rete + "*");
            CADFactory.GetEntityUtils().SSGetEntity(ids, "X", null, null, filtro);
            var nomi = new List<string>();
            foreach (CADDato d in ids)
            {
                EPANET_TYPE t = GetEpanetElementType(d.GetEntityID());
                List<CADDato> dati = Dati(d.GetEntityID());
                for (int i = 1; i + 1 < dati.Count; i += 2)
                    if (t != EPANET_TYPE.NONE && (t < EPANET_TYPE.PIPE) == nodi && dati[i].GetStringa() == "Nome")
                        nomi.Add(dati[i + 1].GetStringa());
            }
            return nomi;
        }
    }
}
