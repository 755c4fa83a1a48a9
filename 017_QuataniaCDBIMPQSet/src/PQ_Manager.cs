using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AggregationType = BIM_OBJ.AggregationType;
using ContextType = BIM_OBJ.ContextType;
using SpaceType = BIM_OBJ.SpaceType;
using BIM_REGAPPS_MGD;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using QuataniaIng.IDSDomain.Entities;

namespace Quatania.CDBIM_PQ_Set
{
    /// <summary>
    /// Property and quantity sets of the BIM objects.
    /// The definitions of a scenario are kept by IFC class in PropertySet\class.pset and
    /// QuantitySet\class.qset: "Name|ISO" or "Name|CUSTOM" opens a set, "*name|type" lines follow.
    /// The values of an object are its XData: CD-BIM-PSET holds "pset", the set name, then name and
    /// value pairs, for each set; CD-BIM-QSET the same with "qset". Spaces and the project keep
    /// theirs on a marker line on CD-RISERVATO named by CD-BIM-PQSET-SPACES (the key).
    /// </summary>
    public class PQ_Manager
    {
        /// <summary>
        /// Stored for a CD_ quantity: its measure is taken from the drawn object.
        /// </summary>
        public const double CDQ = -1.0;

        private const string CDBIMPQMAN = "CDBIMPQMAN";
        private const string CDBIMSPACES = "CDBIMSPACES";
        private const string CDBIMAGG = "CDBIMAGG";
        private const string CDBIMSET = "CDBIMSET";
        private const string RESERVED_LAYER = "CD-RISERVATO";
        private static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// The IFC types a property can have: the type its value is edited as (object for the
        /// Boolean and Logical drop-downs) and the IFC base type.
        /// </summary>
        public static List<PropertyInfo> PropertyInfos { get; } = new List<PropertyInfo>
        {
            new PropertyInfo("IfcText", typeof(string), "STRING"), new PropertyInfo("IfcLabel", typeof(string), "STRING"),
            new PropertyInfo("IfcIdentifier", typeof(string), "STRING"), new PropertyInfo("IfcURIReference", typeof(string), "STRING"),
            new PropertyInfo("IfcPropertyEnumeratedValue", typeof(string), "STRING"), new PropertyInfo("IfcDate", typeof(string), "STRING"),
            new PropertyInfo("IfcTime", typeof(string), "STRING"), new PropertyInfo("IfcDateTime", typeof(string), "STRING"),
            new PropertyInfo("IfcDuration", typeof(string), "STRING"), new PropertyInfo("IfcBoolean", typeof(object), "BOOLEAN"),
            new PropertyInfo("IfcLogical", typeof(object), "LOGICAL"), new PropertyInfo("IfcInteger", typeof(int), "INTEGER"),
            new PropertyInfo("IfcCountMeasure", typeof(int), "INTEGER"), new PropertyInfo("IfcReal", typeof(double), "REAL"),
            new PropertyInfo("IfcLengthMeasure", typeof(double), "REAL"), new PropertyInfo("IfcNonNegativeLengthMeasure", typeof(double), "REAL"),
            new PropertyInfo("IfcPositiveLengthMeasure", typeof(double), "REAL"), new PropertyInfo("IfcRatioMeasure", typeof(double), "REAL"),
            new PropertyInfo("IfcPositiveRatioMeasure", typeof(double), "REAL"), new PropertyInfo("IfcNormalisedRatioMeasure", typeof(double), "REAL"),
            new PropertyInfo("IfcPlaneAngleMeasure", typeof(double), "REAL"), new PropertyInfo("IfcThermalTransmittanceMeasure", typeof(double), "REAL"),
            new PropertyInfo("IfcNumericMeasure", typeof(double), "REAL"), new PropertyInfo("IfcAreaMeasure", typeof(double), "REAL"),
            new PropertyInfo("IfcVolumeMeasure", typeof(double), "REAL"), new PropertyInfo("IfcMassMeasure", typeof(double), "REAL"),
            new PropertyInfo("IfcThermodynamicTemperatureMeasure", typeof(double), "REAL"), new PropertyInfo("IfcTimeMeasure", typeof(double), "REAL"),
            new PropertyInfo("IfcPressureMeasure", typeof(double), "REAL"), new PropertyInfo("IfcRotationalFrequencyMeasure", typeof(double), "REAL"),
        };

        private readonly IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("Quatania.CDBIM_PQ_Set.dll");
        private readonly string ifcver;
        private readonly Point location = Point.Empty;
        private string folder = "";

        /// <summary>
        /// The object type being edited (0 = none chosen yet).
        /// </summary>
        public int ObjType { get; set; }
        /// <summary>
        /// True when only the definitions are managed (no object, no values).
        /// </summary>
        public bool OnlyManage { get; private set; }
        /// <summary>
        /// Property sets by IFC class.
        /// </summary>
        public Dictionary<string, List<PropertySet>> Psets { get; } = new Dictionary<string, List<PropertySet>>();
        /// <summary>
        /// Quantity sets by IFC class.
        /// </summary>
        public Dictionary<string, List<QuantitySet>> Qsets { get; } = new Dictionary<string, List<QuantitySet>>();
        /// <summary>
        /// Measures of the selected object, shown for CD_LENGTH, CD_AREA and CD_VOLUME.
        /// </summary>
        public double Lung { get; set; }
        public double Area { get; set; }
        public double Volume { get; set; }

        public PQ_Manager()
        {
            ifcver = CdObjectsManager.GetIFCVersion();
        }

        /// <summary>
        /// For a given IFC version, the dialog opening at location.
        /// </summary>
        public PQ_Manager(string _ifcver, Point _location)
        {
            ifcver = _ifcver;
            location = _location;
        }

        #region Types

        public static Type GetPropertyType(string typeName)
        {
            if (typeName == "Double")
                return typeof(double);
            PropertyInfo pi = PropertyInfos.FirstOrDefault(t => t.TypeName == typeName);
            return pi != null ? pi.Type : typeof(string);
        }

        /// <summary>
        /// The IFC base type of a property type or of a quantity type (LENGTH, CD_AREA, ...).
        /// </summary>
        public static string GetPropertyTypeDesc(string typeName)
        {
            PropertyInfo pi = PropertyInfos.FirstOrDefault(t => t.TypeName == typeName);
            if (pi != null)
                return pi.Desc;
            if (typeName == "COUNT")
                return "INTEGER";
            if (new[] { "LENGTH", "AREA", "VOLUME", "WEIGHT" }.Any(t => typeName.EndsWith(t)))
                return "REAL";
            return "";
        }

        public Type GetQuantityType(string quantityType)
        {
            return quantityType.EndsWith("COUNT") ? typeof(int) : typeof(double);
        }

        /// <summary>
        /// Checks a value typed for a property against the rules of its IFC type.
        /// </summary>
        public static bool unmgdIsPropertyValid(string type, string value)
        {
            double d = 0;
            bool isNum = double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out d) || double.TryParse(value, NumberStyles.Float, inv, out d);
            switch (type)
            {
                case "IfcLabel":
                case "IfcIdentifier": return value.Length <= 255;
                case "IfcBoolean": return value == "True" || value == "False";
                case "IfcLogical": return value == "True" || value == "False" || value == "Unknown";
                case "IfcInteger":
                case "IfcCountMeasure": return int.TryParse(value, NumberStyles.Integer, inv, out _);
                case "IfcPositiveLengthMeasure":
                case "IfcPositiveRatioMeasure": return isNum && d > 0;
                case "IfcNonNegativeLengthMeasure": return isNum && d >= 0;
                case "IfcNormalisedRatioMeasure": return isNum && d >= 0 && d <= 1;
                case "IfcDate": return DateTime.TryParseExact(value, "yyyy-MM-dd", inv, DateTimeStyles.None, out _);
                case "IfcTime": return DateTime.TryParseExact(value, new[] { "HH:mm:ss", "HH:mm:ss.FFFFFFF" }, inv, DateTimeStyles.None, out _);
                case "IfcDateTime": return DateTime.TryParseExact(value, new[] { "yyyy-MM-ddTHH:mm:ss", "o" }, inv, DateTimeStyles.RoundtripKind, out _);
                case "IfcDuration": return Regex.IsMatch(value, @"^-?P(?=\d|T\d)(\d+Y)?(\d+M)?(\d+W)?(\d+D)?(T(?=\d)(\d+H)?(\d+M)?(\d+(\.\d+)?S)?)?$");
                case "IfcURIReference": return Uri.IsWellFormedUriString(value, UriKind.RelativeOrAbsolute);
            }
            Type t = GetPropertyType(type);
            return t != typeof(double) || isNum;
        }

        #endregion

        #region Commands

        /// <summary>
        /// CDBIMPQMAN: manage the definitions of the scenario. CDBIMPQSET: pick 3D objects one after
        /// another and assign their values.
        /// </summary>
        public void Run(string pqRefPath, string command, List<Specification> specs, string idsType)
        {
            LoadDefinitions(pqRefPath);
            OnlyManage = command == CDBIMPQMAN;
            if (OnlyManage)
            {
                ObjType = 0;
                if (ShowForm(command, specs, idsType, out _, out _) == DialogResult.OK)
                    SaveDefinitions();
                return;
            }

            while (CADFactory.GetEntityUtils().SelEntity(diz.TrMsg("\nSelezionare l'oggetto 3D: "), out IEntityIDMgd id, out Point3DMgd pt) == 1 && id != null)
            {
                CADDatoArrayMgd cdbim = new CADDatoArrayMgd();
                id.GetXData(BimRegApps.CD_BIM, cdbim);
                // Type 0 ("Non definito") is what the mesh and solid commands write for a 3D object not yet defined.
                if (cdbim.GetCount() < 3 || cdbim[1].GetIntero() == 0)
                {
                    CADFactory.GetGeneralUtils().Prompt(diz.TrMsg("\nL'oggetto selezionato non è un oggetto 3D definito."));
                    continue;
                }
                ObjType = cdbim[1].GetIntero();
                Lung = cdbim[2].GetDouble();
                double area = 0, volume = 0;
                CADFactory.GetModelingUtils().GetQuantities(id, ref area, ref volume);
                Area = area;
                Volume = volume;
                string ifcClass = CdObjectsManager.GetObjectIfcClass(ObjType);
                ReadValues(id, ifcClass);

                if (ShowForm(command, specs, idsType, out bool selectOther, out bool extend) != DialogResult.OK)
                    return;
                CADFactory.GetGeneralUtils().LockCurDoc(true);
                WriteValues(id, ifcClass);
                if (!selectOther && extend)
                    ExtendValues(ifcClass);
                CADFactory.GetGeneralUtils().LockCurDoc(false);
                if (!selectOther)
                    return;
            }
        }

        /// <summary>
        /// Values of a space (facType: a SpaceType code) or, with SITE, of the site.
        /// </summary>
        public void RunForSpace(string path, int facType, string treeName, string spaceName, string nomeInterno)
        {
            string key = GetPQsetSpaceKey(facType, treeName, spaceName, nomeInterno);
            RunForMarker(path, facType, facType == (int)SpaceType.SITE ? CDBIMSET : CDBIMSPACES, key, FindMarker(key));
        }

        public void RunForProject(string path)
        {
            string key = GetPQsetSpaceKey((int)ContextType.PROJECT, "", "", "");
            RunForMarker(path, (int)ContextType.PROJECT, CDBIMSET, key, FindMarker(key));
        }

        /// <summary>
        /// Values of an assembly or pavement, kept on its own marker.
        /// </summary>
        public void RunForAggregation(string path, CdAggregation agg)
        {
            if (agg?.GetEntityID() == null)
                return;
            int type = (int)(agg is CdAssembly ? AggregationType.COMP_AGGREGATE : AggregationType.COMP_PAVEMENT);
            RunForMarker(path, type, CDBIMAGG, null, agg.GetEntityID());
        }

        private void RunForMarker(string path, int objType, string command, string key, IEntityIDMgd id)
        {
            LoadDefinitions(path);
            OnlyManage = false;
            ObjType = objType;
            Lung = Area = Volume = 0;
            string ifcClass = CdObjectsManager.GetObjectIfcClass(ObjType);
            ReadValues(id, ifcClass);
            if (ShowForm(command, null, "", out _, out _) != DialogResult.OK)
                return;
            CADFactory.GetGeneralUtils().LockCurDoc(true);
            if (id == null)
                id = DrawMarker(key);
            WriteValues(id, ifcClass);
            CADFactory.GetGeneralUtils().LockCurDoc(false);
        }

        private DialogResult ShowForm(string command, List<Specification> specs, string idsName, out bool selectOther, out bool extend)
        {
            using (FormPQSet f = new FormPQSet(this, diz, command, ifcver, specs, idsName ?? ""))
            {
                f.SetWindowLocation(location);
                DialogResult dr = f.ShowDialog();
                selectOther = f.IsRequestSelEnt();
                extend = dr == DialogResult.OK && !OnlyManage && f.IsMultiEntity();
                return dr;
            }
        }

        public string GetScenarioName()
        {
            string[] parts = folder.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            return parts.Length >= 2 && parts[parts.Length - 2] == "Scenarios" ? parts[parts.Length - 1] : "Default";
        }

        #endregion

        #region Space markers

        /// <summary>
        /// The key naming the values of a space: its type, alignment, facility and space names.
        /// </summary>
        public string GetPQsetSpaceKey(int facType, string treeName, string spaceName, string nomeInterno)
        {
            return facType + "|" + nomeInterno + "|" + treeName + "|" + spaceName;
        }

        /// <summary>
        /// Renames the key of a space (spaceName empty: of a facility) after the user renamed it.
        /// </summary>
        public void EditForSpaceChange(int facType, string oldSpaceName, string treeName, string spaceName, string nomeInterno)
        {
            string oldKey = spaceName == "" ? GetPQsetSpaceKey(facType, oldSpaceName, "", nomeInterno) : GetPQsetSpaceKey(facType, treeName, oldSpaceName, nomeInterno);
            IEntityIDMgd id = FindMarker(oldKey);
            if (id == null)
                return;
            CADDatoArrayMgd da = new CADDatoArrayMgd();
            da.Add(1001, BimRegApps.CD_BIM_PQSET_SPACES);
            da.Add(1000, GetPQsetSpaceKey(facType, treeName, spaceName, nomeInterno));
            id.SetXData(da);
        }

        public void RemovePQsetSpace(int facType, string treeName, string spaceName, string nomeInterno)
        {
            IEntityIDMgd id = FindMarker(GetPQsetSpaceKey(facType, treeName, spaceName, nomeInterno));
            if (id != null)
                CADFactory.GetEntityUtils().EraseEntity(id);
        }

        /// <summary>
        /// Erases the markers of road and railway parts whose key is no longer among the spaces.
        /// </summary>
        public void RemoveUnusedPQsetSpaceEnts(List<string> keys)
        {
            string[] parts = { (int)SpaceType.ROADPART + "|", (int)SpaceType.RAILWAYPART + "|" };
            foreach (KeyValuePair<string, IEntityIDMgd> m in Markers())
                if (parts.Any(t => m.Key.StartsWith(t)) && !keys.Contains(m.Key))
                    CADFactory.GetEntityUtils().EraseEntity(m.Value);
        }

        private static List<KeyValuePair<string, IEntityIDMgd>> Markers()
        {
            List<KeyValuePair<string, IEntityIDMgd>> res = new List<KeyValuePair<string, IEntityIDMgd>>();
            CADDatoArrayMgd filter = new CADDatoArrayMgd();
            filter.Add(1001, BimRegApps.CD_BIM_PQSET_SPACES);
            filter.Add(5020, "LINE");
            filter.Add(8, RESERVED_LAYER);
            CADDatoArrayMgd ids = new CADDatoArrayMgd();
            CADFactory.GetEntityUtils().SSGetEntity(ids, "_X", null, null, filter, 10000);
            foreach (CADDatoArrayMgd.CADDato d in ids)
            {
                CADDatoArrayMgd xd = new CADDatoArrayMgd();
                d.GetEntityID().GetXData(BimRegApps.CD_BIM_PQSET_SPACES, xd);
                if (xd.GetCount() > 1)
                    res.Add(new KeyValuePair<string, IEntityIDMgd>(xd[1].GetStringa(), d.GetEntityID()));
            }
            return res;
        }

        private static IEntityIDMgd FindMarker(string key) => Markers().FirstOrDefault(t => t.Key == key).Value;

        private static IEntityIDMgd DrawMarker(string key)
        {
            CADFactory.GetTableUtils().AddLayer(out ILayerIDMgd layer, RESERVED_LAYER, null, null);
            CADDatoArrayMgd data = new CADDatoArrayMgd();
            data.Add(10, new Point3DMgd(-10, -10, 0));
            data.Add(11, new Point3DMgd(-10, -10, 1));
            data.Add(8, RESERVED_LAYER);
            CADFactory.GetEntityUtils().DrawEntity(out IEntityIDMgd id, EntFactory.LineEnum, data);
            CADDatoArrayMgd da = new CADDatoArrayMgd();
            da.Add(1001, BimRegApps.CD_BIM_PQSET_SPACES);
            da.Add(1000, key);
            id.SetXData(da);
            return id;
        }

        #endregion

        #region Definitions

        private void LoadDefinitions(string path)
        {
            folder = path.TrimEnd('\\', '/').Replace('\\', Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Psets.Clear();
            Qsets.Clear();
            foreach (string ifcClass in CdObjectsManager.GetObjectsNames().Keys.Select(CdObjectsManager.GetObjectIfcClass).Distinct())
            {
                Psets[ifcClass] = new List<PropertySet>();
                Qsets[ifcClass] = new List<QuantitySet>();
            }
            foreach (var def in ReadDefinitions("PropertySet", ".pset"))
                Set(Psets, def.Item1).Add(new PropertySet { Name = def.Item2, IsCustom = def.Item3, Properties = def.Item4 });
            foreach (var def in ReadDefinitions("QuantitySet", ".qset"))
                Set(Qsets, def.Item1).Add(new QuantitySet { Name = def.Item2, IsCustom = def.Item3, Quantities = def.Item4 });
            // Every set gets its (empty) values, one for each definition, as the dialog expects.
            foreach (string ifcClass in Psets.Keys.Union(Qsets.Keys).ToList())
                ReadValues(null, ifcClass);
        }

        private static List<T> Set<T>(Dictionary<string, List<T>> sets, string ifcClass)
        {
            if (!sets.ContainsKey(ifcClass))
                sets[ifcClass] = new List<T>();
            return sets[ifcClass];
        }

        private IEnumerable<Tuple<string, string, bool, Dictionary<string, string>>> ReadDefinitions(string dir, string ext)
        {
            if (!Directory.Exists(folder + dir))
                yield break;
            foreach (string file in Directory.GetFiles(folder + dir, "*" + ext).OrderBy(t => t))
            {
                Tuple<string, string, bool, Dictionary<string, string>> set = null;
                foreach (string line in File.ReadAllLines(file).Where(t => t.Trim() != ""))
                {
                    string[] f = line.TrimStart('*').Split('|');
                    if (!line.StartsWith("*"))
                    {
                        if (set != null)
                            yield return set;
                        set = Tuple.Create(Path.GetFileNameWithoutExtension(file), f[0], f.Length < 2 || f[1] != "ISO", new Dictionary<string, string>());
                    }
                    else if (set != null && f.Length >= 2 && !set.Item4.ContainsKey(f[0]))
                        set.Item4.Add(f[0], f[1]);
                }
                if (set != null)
                    yield return set;
            }
        }

        private void SaveDefinitions()
        {
            WriteDefinitions("PropertySet", ".pset", Psets.ToDictionary(t => t.Key, t => t.Value.Select(s => Tuple.Create(s.Name, s.IsCustom, s.Properties))));
            WriteDefinitions("QuantitySet", ".qset", Qsets.ToDictionary(t => t.Key, t => t.Value.Select(s => Tuple.Create(s.Name, s.IsCustom, s.Quantities))));
        }

        private void WriteDefinitions(string dir, string ext, Dictionary<string, IEnumerable<Tuple<string, bool, Dictionary<string, string>>>> sets)
        {
            Directory.CreateDirectory(folder + dir);
            foreach (var cls in sets)
            {
                string file = Path.Combine(folder + dir, cls.Key + ext);
                List<string> lines = new List<string>();
                foreach (var s in cls.Value)
                {
                    lines.Add(s.Item1 + "|" + (s.Item2 ? "CUSTOM" : "ISO"));
                    lines.AddRange(s.Item3.Select(t => "*" + t.Key + "|" + t.Value));
                }
                if (lines.Count > 0)
                    File.WriteAllLines(file, lines);
                else if (File.Exists(file))
                    File.Delete(file);
            }
        }

        #endregion

        #region Values

        /// <summary>
        /// Empties the values of the sets of the class and fills them from the XData of id (if any).
        /// </summary>
        private void ReadValues(IEntityIDMgd id, string ifcClass)
        {
            var praw = id == null ? new Dictionary<string, Dictionary<string, string>>() : ReadRaw(id, BimRegApps.CD_BIM_PSET, "pset");
            var qraw = id == null ? new Dictionary<string, Dictionary<string, string>>() : ReadRaw(id, BimRegApps.CD_BIM_QSET, "qset");
            foreach (PropertySet ps in Set(Psets, ifcClass))
            {
                ps.Values = new Dictionary<string, PropertyValue>();
                foreach (KeyValuePair<string, string> p in ps.Properties)
                {
                    Type t = GetPropertyType(p.Value);
                    string s = null;
                    if (praw.ContainsKey(ps.Name))
                        praw[ps.Name].TryGetValue(p.Key, out s);
                    ps.Values.Add(p.Key, new PropertyValue { Type = t, Value = Parse(s, t) });
                }
            }
            foreach (QuantitySet qs in Set(Qsets, ifcClass))
            {
                qs.Values = new Dictionary<string, QuantityValue>();
                foreach (KeyValuePair<string, string> q in qs.Quantities)
                {
                    string s = null;
                    if (qraw.ContainsKey(qs.Name))
                        qraw[qs.Name].TryGetValue(q.Key, out s);
                    qs.Values.Add(q.Key, new QuantityValue { Value = Parse(s, GetQuantityType(q.Value)) });
                }
            }
        }

        private void WriteValues(IEntityIDMgd id, string ifcClass)
        {
            WriteRaw(id, BimRegApps.CD_BIM_PSET, "pset", Set(Psets, ifcClass).ToDictionary(t => t.Name, t => t.Values.ToDictionary(v => v.Key, v => ValueString(v.Value.Value))));
            WriteRaw(id, BimRegApps.CD_BIM_QSET, "qset", Set(Qsets, ifcClass).ToDictionary(t => t.Name, t => t.Values.ToDictionary(v => v.Key, v => ValueString(v.Value.Value))));
        }

        /// <summary>
        /// The values marked "extend" go also to the 3D objects the user selects, into the sets of
        /// the same name their type has.
        /// </summary>
        private void ExtendValues(string ifcClass)
        {
            CADDatoArrayMgd filter = new CADDatoArrayMgd();
            filter.Add(1001, BimRegApps.CD_BIM);
            CADDatoArrayMgd ids = new CADDatoArrayMgd();
            CADFactory.GetGeneralUtils().Prompt(diz.TrMsg("\nSelezionare gli oggetti 3D a cui estendere i valori"));
            CADFactory.GetEntityUtils().SSGetEntity(ids, "", null, null, filter);
            foreach (CADDatoArrayMgd.CADDato d in ids)
            {
                IEntityIDMgd other = d.GetEntityID();
                CADDatoArrayMgd cdbim = new CADDatoArrayMgd();
                other.GetXData(BimRegApps.CD_BIM, cdbim);
                if (cdbim.GetCount() < 2)
                    continue;
                List<PropertySet> otherSets = Set(Psets, CdObjectsManager.GetObjectIfcClass(cdbim[1].GetIntero()));
                var raw = ReadRaw(other, BimRegApps.CD_BIM_PSET, "pset");
                foreach (PropertySet ps in Set(Psets, ifcClass).Where(t => otherSets.Any(o => o.Name == t.Name)))
                {
                    foreach (KeyValuePair<string, PropertyValue> v in ps.Values.Where(t => t.Value.Extend))
                    {
                        if (!raw.ContainsKey(ps.Name))
                            raw[ps.Name] = new Dictionary<string, string>();
                        raw[ps.Name][v.Key] = ValueString(v.Value.Value);
                    }
                }
                WriteRaw(other, BimRegApps.CD_BIM_PSET, "pset", raw);
            }
        }

        private static Dictionary<string, Dictionary<string, string>> ReadRaw(IEntityIDMgd id, string app, string marker)
        {
            var res = new Dictionary<string, Dictionary<string, string>>();
            CADDatoArrayMgd xd = new CADDatoArrayMgd();
            id.GetXData(app, xd);
            Dictionary<string, string> cur = null;
            for (int i = 1; i + 1 < xd.GetCount(); i += 2)
            {
                if (xd[i].GetStringa() == marker)
                    res[xd[i + 1].GetStringa()] = cur = new Dictionary<string, string>();
                else if (cur != null)
                    cur[xd[i].GetStringa()] = xd[i + 1].GetStringa();
            }
            return res;
        }

        /// <summary>
        /// Writes the sets that hold a value; empty values are left out.
        /// </summary>
        private static void WriteRaw(IEntityIDMgd id, string app, string marker, Dictionary<string, Dictionary<string, string>> sets)
        {
            CADDatoArrayMgd da = new CADDatoArrayMgd();
            da.Add(1001, app);
            foreach (var s in sets)
            {
                var values = s.Value.Where(t => !string.IsNullOrEmpty(t.Value)).ToList();
                if (values.Count == 0)
                    continue;
                da.Add(1000, marker);
                da.Add(1000, s.Key);
                foreach (var v in values)
                {
                    da.Add(1000, v.Key);
                    da.Add(1000, v.Value);
                }
            }
            id.SetXData(da);
        }

        private static object Parse(string s, Type t)
        {
            if (string.IsNullOrEmpty(s))
                return null;
            if (t == typeof(double))
                return double.TryParse(s, NumberStyles.Float, inv, out double d) ? d : (object)null;
            if (t == typeof(int))
                return int.TryParse(s, NumberStyles.Integer, inv, out int i) ? i : (object)null;
            return s;
        }

        private static string ValueString(object v)
        {
            return v is double d ? d.ToString("R", inv) : Convert.ToString(v, inv) ?? "";
        }

        #endregion
    }
}
