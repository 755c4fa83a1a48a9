using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.GenericDatoMgd;

namespace Quatania.CDBIM_Objects
{
    /// <summary>
    /// A facility: an alignment (a road when its type is 2, else a railway) and the longitudinal
    /// spaces it is split into.
    /// </summary>
    public class CDFacility
    {
        public string NomeTrac { get; set; } = "";
        public string NomeInternoTrac { get; set; } = "";
        public int TipoTrac { get; set; }
        public double ProgI { get; set; }
        public double ProgF { get; set; }
        public List<CDLongitudinalSpace> LongitudinalSpaces { get; set; } = new List<CDLongitudinalSpace>();
    }

    /// <summary>
    /// A longitudinal space: a stretch of the alignment between two stations, with the space it
    /// interferes with.
    /// </summary>
    public partial class CDLongitudinalSpace
    {
        public string Name { get; set; } = "";
        public string Spacetype { get; set; } = "";
        public double ProgI { get; set; }
        public double ProgF { get; set; }
        public string SpaceInterfereRelating { get; set; } = "";
        public string InterferenceType { get; set; } = "";
    }

    /// <summary>
    /// A lateral or vertical space type: the object types and the BIM layers it gathers.
    /// </summary>
    public class CDSecondaryElement
    {
        public List<int> ObjIds { get; set; } = new List<int>();
        public List<string> Layers { get; set; } = new List<string>();
    }

    /// <summary>
    /// The lateral or the vertical space types of roads and of railways, each with its element.
    /// </summary>
    public class CDSecondarySpaceTypes
    {
        public Dictionary<string, CDSecondaryElement> RoadSpaces { get; } = new Dictionary<string, CDSecondaryElement>();
        public Dictionary<string, CDSecondaryElement> RailSpaces { get; } = new Dictionary<string, CDSecondaryElement>();

        internal CDSecondarySpaceTypes(List<string> road, List<string> rail)
        {
            road.ForEach(t => RoadSpaces[t] = new CDSecondaryElement());
            rail.ForEach(t => RailSpaces[t] = new CDSecondaryElement());
        }
    }

    /// <summary>
    /// The lateral and vertical decompositions, the same for every facility of the drawing.
    /// </summary>
    public class CDSecondarySpaces
    {
        public CDSecondarySpaceTypes Laterals { get; } = new CDSecondarySpaceTypes(CDLateralSpaces.GetRoadSpaceTypes(), CDLateralSpaces.GetRailSpaceTypes());
        public CDSecondarySpaceTypes Verticals { get; } = new CDSecondarySpaceTypes(CDVerticalSpaces.GetRoadSpaceTypes(), CDVerticalSpaces.GetRailSpaceTypes());
    }

    /// <summary>
    /// Reads the facilities from the alignments and keeps the lateral and vertical spaces in the
    /// drawing, as XData on a marker line of layer CD-RISERVATO.
    /// </summary>
    public static class CdSpacesManager
    {
        /// <summary>
        /// Application of the secondary spaces' XData: one string a space type that has objects
        /// or layers, "LATERAL|ROAD|type|id,id|layer,layer".
        /// </summary>
        public static string CD_BIM_SPACES = "CD-BIM-SPACES";

        /// <summary>
        /// The alignment's containers of the longitudinal spaces (1532: 7 name, 8 type, 1 and 2
        /// initial and final station) and of its 3D elements (1533: interference by space name),
        /// as the engine keeps them: XData CD-CIVIL_DESIGN-CD-PD-G + code, a 1070 opening each
        /// record, then pairs of 1071 code and 1000 value.
        /// </summary>
        const int GE_SPAZI_LONGITUDINALI = 1532, GE_3D = 1533;

        public static CDFacility GetFacilityFromAlignment(ITracciato trac)
        {
            CDFacility f = new CDFacility();
            f.NomeTrac = Dato(trac, 22400).stringa;
            f.NomeInternoTrac = Dato(trac, 22403).stringa;
            f.ProgI = Dato(trac, 22153).reale;
            f.ProgF = Dato(trac, 22154).reale;
            f.TipoTrac = trac.getTipoTracciato();
            foreach (Dictionary<int, string> r in Records(trac, GE_SPAZI_LONGITUDINALI))
            {
                CDLongitudinalSpace ls = new CDLongitudinalSpace();
                ls.Name = Get(r, 7);
                ls.Spacetype = Get(r, 8);
                double.TryParse(Get(r, 1), NumberStyles.Float, CultureInfo.InvariantCulture, out double pi);
                double.TryParse(Get(r, 2), NumberStyles.Float, CultureInfo.InvariantCulture, out double pf);
                ls.ProgI = pi;
                ls.ProgF = pf;
                f.LongitudinalSpaces.Add(ls);
            }
            foreach (Dictionary<int, string> r in Records(trac, GE_3D))
                foreach (CDLongitudinalSpace ls in f.LongitudinalSpaces.Where(t => t.Name == Get(r, (int)GE_GROUPFIELDS.FLD_NOME)))
                {
                    ls.SpaceInterfereRelating = Get(r, (int)GE_GROUPFIELDS.FLD_INT_3D);
                    ls.InterferenceType = Get(r, (int)GE_GROUPFIELDS.FLD_INTTYPE_3D);
                }
            return f;
        }

        static DatoMgd Dato(ITracciato trac, int codice)
        {
            DatoMgd d = new DatoMgd(codice);
            trac.getDato(d);
            return d;
        }

        static string Get(Dictionary<int, string> r, int codice) => r.TryGetValue(codice, out string v) ? v : "";

        static List<Dictionary<int, string>> Records(ITracciato trac, int tipo)
        {
            List<Dictionary<int, string>> records = new List<Dictionary<int, string>>();
            CADDatoArrayMgd x = new CADDatoArrayMgd();
            if (trac.getEntityID() == null || trac.getEntityID().GetXData("CD-CIVIL_DESIGN-CD-PD-G" + tipo, x) == 0)
                return records;
            for (int i = 1; i < x.GetCount(); i++)
            {
                if (x[i].Tipo == 1070)
                    records.Add(new Dictionary<int, string>());
                else if (records.Count > 0 && x[i].Tipo == 1071 && i + 1 < x.GetCount())
                    records[records.Count - 1][x[i].GetIntero()] = x[++i].GetStringa();
            }
            return records;
        }

        static IEntityIDMgd Marker()
        {
            CADDatoArrayMgd filter = new CADDatoArrayMgd();
            filter.Add(1001, CD_BIM_SPACES);
            filter.Add(5020, "LINE");
            filter.Add(8, "CD-RISERVATO");
            CADDatoArrayMgd ids = new CADDatoArrayMgd();
            CADFactory.GetEntityUtils().SSGetEntity(ids, "X", null, null, filter, 10000);
            return ids.GetCount() > 0 ? ids[0].GetEntityID() : null;
        }

        /// <summary>
        /// The lateral and vertical spaces of the drawing (every type, empty when not set); null
        /// when the stored data can't be read.
        /// </summary>
        public static CDSecondarySpaces ReadSecondarySpaces()
        {
            CDSecondarySpaces cdss = new CDSecondarySpaces();
            IEntityIDMgd id = Marker();
            if (id == null)
                return cdss;
            CADDatoArrayMgd x = new CADDatoArrayMgd();
            id.GetXData(CD_BIM_SPACES, x);
            for (int i = 1; i < x.GetCount(); i++)
            {
                string[] s = x[i].GetStringa().Split('|');
                if (s.Length != 5)
                    return null;
                CDSecondarySpaceTypes st = s[0] == CDLateralSpaces.GlobalType ? cdss.Laterals : s[0] == CDVerticalSpaces.GlobalType ? cdss.Verticals : null;
                Dictionary<string, CDSecondaryElement> d = s[1] == "ROAD" ? st?.RoadSpaces : s[1] == "RAIL" ? st?.RailSpaces : null;
                if (d == null || !d.ContainsKey(s[2]))
                    return null;
                foreach (string n in s[3].Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!int.TryParse(n, out int objId))
                        return null;
                    d[s[2]].ObjIds.Add(objId);
                }
                d[s[2]].Layers.AddRange(s[4].Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries));
            }
            return cdss;
        }

        /// <summary>
        /// Writes the lateral and vertical spaces into the drawing.
        /// </summary>
        public static void WriteSecondarySpaces(CDSecondarySpaces cdss)
        {
            CADFactory.GetGeneralUtils().LockCurDoc(true);
            IEntityIDMgd id = Marker();
            if (id == null)
            {
                CADDatoArrayMgd data = new CADDatoArrayMgd();
                data.Add(10, new Point3DMgd(-10, -10, 0));
                data.Add(11, new Point3DMgd(-10, -10, 1));
                data.Add(8, "CD-RISERVATO");
                CADFactory.GetEntityUtils().DrawEntity(out id, EntFactory.LineEnum, data);
            }
            CADDatoArrayMgd x = new CADDatoArrayMgd();
            x.Add(1001, CD_BIM_SPACES);
            foreach (var st in new[] { (CDLateralSpaces.GlobalType, cdss.Laterals), (CDVerticalSpaces.GlobalType, cdss.Verticals) })
                foreach (var d in new[] { ("ROAD", st.Item2.RoadSpaces), ("RAIL", st.Item2.RailSpaces) })
                    foreach (var e in d.Item2.Where(t => t.Value.ObjIds.Count > 0 || t.Value.Layers.Count > 0))
                        x.Add(1000, $"{st.Item1}|{d.Item1}|{e.Key}|{string.Join(",", e.Value.ObjIds)}|{string.Join(",", e.Value.Layers)}");
            id.SetXData(x);
            CADFactory.GetGeneralUtils().LockCurDoc(false);
        }
    }
}
