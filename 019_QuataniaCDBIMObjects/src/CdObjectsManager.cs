/*
 * Holds the static catalogue of BIM object definitions for two IFC versions, together with the
 * project-wide IFC settings stored in the drawing. Init resets the settings entity, then reads the
 * language, then reads the settings (which pick the current version), and finally loads the
 * per-version definitions. The language has to come first because the project, site, space and
 * aggregation names depend on it. The definitions come from two pipe-separated files in the
 * current scenario folder. The IFC4X3 set is extended in code with project, space and aggregation
 * entries, while IFC4 gets only project and site. The lookup methods read the version selected in
 * ifcVer. WriteObjectFile and RestoreObjectDataFiles write back to the scenario folder that the
 * last load chose.
 */
using BIM_OBJ;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDTranslatorMgd;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;

namespace Quatania.CDBIM_Objects
{
    /// <summary>
    /// This class handle the IFC project and CD-BIM objects data.
    /// </summary>
    public static class CdObjectsManager
    {
        /// <summary>
        /// Versions of IFC managed
        /// </summary>
        public static string IFC4 = "IFC4";
        /// <summary>
        /// Versions of IFC managed
        /// </summary>
        public static string IFC4X3 = "IFC4X3_ADD2";

        /// <summary>
        /// The current version key into versionObjects. It defaults to IFC4X3 and is changed only
        /// by ReadIFCGeneralData and WriteIFCGeneralData.
        /// </summary>
        private static string ifcVer = IFC4X3;
        /// <summary>
        /// General data about the IFC Project
        /// </summary>
        public static IfcGeneralData IfcGenData = new IfcGeneralData();
        /// <summary>
        /// Dictionary (translator)
        /// </summary>
        public static IDizionarioMgd Diz = (IDizionarioMgd)IDizionarioFactoryMgd.getFactory().getDizionario("cdbimobjects.dll");
        // One scenario - many versions of IFC
        private static Dictionary<string, Dictionary<int, BimObj>> versionObjects = new Dictionary<string, Dictionary<int, BimObj>>();
        // Objects names at current IFC version
        private static Dictionary<int, string> objectsNames = new Dictionary<int, string>();
        // Represent the CD-BIM_IFC_SETTINGS type rectangular
        private static IEntityIDMgd ifcSettingId = null;
        // Folder of current scenario settings
        private static string scenarioFolder = "cdbim";
        // Language
        private static string lang = "ITA";

        /// <summary>
        /// Init. the IFC objects
        /// </summary>
        /// <param name="reload">force to reload Objects</param>
        public static void Init(bool reload = false)
        {
            // The cached settings entity is dropped so that a newly opened drawing does not reuse
            // an id from another one. ReadIFCGeneralData sets it again if the drawing has one.
            ifcSettingId = null;
            ReadLanguage();
            ReadIFCGeneralData();
            LoadObjectsData(reload);
        }

        /// <summary>
        /// Check if Objects count data is correct. 
        /// Used for scenario funcionality.
        /// </summary>
        /// <returns>True if correct</returns>
        public static bool CheckObjectsStatus()
        {
            // Each count is the number of members in an enum. The loaded list is valid when it has
            // one entry per member plus its fixed extras.
            int pn = System.Enum.GetNames(typeof(Type)).Length; // Physical elements
            int sn = System.Enum.GetNames(typeof(SpaceType)).Length; // Space elements
            int an = System.Enum.GetNames(typeof(AggregationType)).Length; // Aggregation elements
            int cn = GetObjectsNames().Count;
            // The first form fits IFC4: physical types, project and site. The second fits IFC4X3:
            // physical types, spaces (site included), aggregations and project. For example, with
            // 40 Type members IFC4 needs exactly 42 names. Before anything is loaded the count is
            // 0 and the check fails.
            if (cn == pn + 2 || cn == pn + sn + an + 1)//site
                return true;
            return false;
        }

        /// <summary>
        /// Get a specific list or the current version list
        /// </summary>
        /// <param name="ver"></param>
        /// <returns></returns>
        public static Dictionary<int, BimObj> GetObjects(string ver = "")
        {
            // An explicit known version wins. Any other string falls back to the current version.
            // If the objects have not been loaded, the lookup throws KeyNotFoundException.
            if (ver == IFC4 || ver == IFC4X3)
                return versionObjects[ver];
            if (ifcVer == IFC4)
                return versionObjects[IFC4];
            return versionObjects[IFC4X3];
        }

        /// <summary>
        /// Get names of objects
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int, string> GetObjectsNames()
        {
            // The returned dictionary is the shared field, so every call clears and refills the
            // instance that earlier callers still hold.
            objectsNames.Clear();
            Dictionary<int, BimObj> objectsData = null;
            if (versionObjects.Count == 0)
                return objectsNames;
            if (ifcVer == IFC4)
                objectsData = versionObjects[IFC4];
            else
                objectsData = versionObjects[IFC4X3];
            Dictionary<int, string> tmp = new Dictionary<int, string>();
            foreach (KeyValuePair<int, BimObj> kv in objectsData)
                tmp.Add(kv.Key, kv.Value.Name);
            // The entries are added in ascending order of display name, so the map lists objects
            // alphabetically rather than by type key.
            tmp.OrderBy(t => t.Value).ToList().ForEach(t => objectsNames.Add(t.Key, t.Value));
            return objectsNames;
        }

        /// <summary>
        /// Get name of current IFC version
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetObjectName(int key)
        {
            if (versionObjects[ifcVer].ContainsKey(key))
                return versionObjects[ifcVer][key].Name;
            // The fallback reads key 0 from the map filled by GetObjectsNames. It only works after
            // that call and when a type 0 exists.
            return objectsNames[0];
        }

        /// <summary>
        /// Get ifc class for current IFC version
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetObjectIfcClass(int key)
        {
            if (versionObjects[ifcVer].ContainsKey(key))
                return versionObjects[ifcVer][key].IfcClass;
            return "";
        }

        /// <summary>
        /// Get object type from IFC class name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int GetObjectType(string name)
        {
            // The match is on display Name. When nothing matches, FirstOrDefault yields a default
            // pair, so the result is 0.
            return versionObjects[ifcVer].FirstOrDefault(t => t.Value.Name == name).Key;
        }

        /// <summary>
        /// Get enum for object in current IFC version
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static List<string> GetObjectEnumTypes(int key)
        {
            if (versionObjects[ifcVer].ContainsKey(key))
                return versionObjects[ifcVer][key].IfcEnumTypes;
            return new List<string>();
        }

        private static void LoadObjectsData(bool reload)
        {
            // Data already loaded is kept unless reload is requested, so repeated Init calls do
            // not reread the files.
            if (versionObjects.Count > 0 && !reload)
                return;
            // Rebuild data
            versionObjects = new Dictionary<string, Dictionary<int, BimObj>>();
            scenarioFolder = "cdbim";
            // The first line of CurrentScenario.set names the scenario. "Default", or a missing
            // file, keeps the base "cdbim" folder. Any other name, for example "Rail", selects
            // "cdbim\Scenarios\Rail".
            if (File.Exists(CADFactory.GetGeneralUtils().GetCDPath() + "cdbim\\CurrentScenario.set"))
            {
                StreamReader fileCurrSce = new StreamReader(CADFactory.GetGeneralUtils().GetCDPath() + "cdbim\\CurrentScenario.set");
                if (fileCurrSce != null)
                {
                    string scenario = fileCurrSce.ReadLine();
                    fileCurrSce.Close();
                    if (scenario != "Default")
                        scenarioFolder = "cdbim\\Scenarios\\" + scenario;
                }
            }
            StreamReader fileIfc40 = null;
            StreamReader fileIfc43 = null;

            try
            {
                string fileNameIfc40 = CADFactory.GetGeneralUtils().GetCDPath() + scenarioFolder + "\\cdifcobj40.set";
                string fileNameIfc43 = CADFactory.GetGeneralUtils().GetCDPath() + scenarioFolder + "\\cdifcobj43.set";
                fileIfc40 = new StreamReader(fileNameIfc40);
                fileIfc43 = new StreamReader(fileNameIfc43);
                if (fileIfc40 != null && fileIfc43 != null)
                {
                    StreamReader sr = null;
                    // Pass 0 reads the IFC4 file and pass 1 reads the IFC4X3 file. Each pass
                    // builds its own dictionary.
                    for (int v = 0; v < 2; v++)
                    {
                        Dictionary<int, BimObj> tmOb = new Dictionary<int, BimObj>();
                        if (v == 0)
                            sr = fileIfc40;
                        else
                            sr = fileIfc43;
                        BimObj bimOb = null;
                        int type = -1;
                        while (!sr.EndOfStream)
                        {
                            string line = sr.ReadLine();
                            string[] split = line.Split(new string[] { "|" }, System.StringSplitOptions.None);
                            // Type|Name|IfcClass|Category1_Categoiry2_....
                            if (split.Length >= 3)
                            {
                                // A line with at least three fields starts a new object, so the
                                // object built so far is stored first. For example,
                                // "12|Wall|IfcWall|A_B|" gives type 12, class IfcWall and
                                // categories A and B. A non-numeric type parses as 0.
                                if (bimOb != null)
                                    tmOb.Add(type, bimOb);
                                bimOb = new BimObj();
                                int.TryParse(split[0], out int ti);
                                type = ti;
                                bimOb.Name = split[1];
                                bimOb.IfcClass = split[2];
                                if (split.Length >= 4)
                                {
                                    string cats = split[3];
                                    foreach (string ct in cats.Split(new string[] { "_" }, System.StringSplitOptions.RemoveEmptyEntries).ToList())
                                        bimOb.Categories.Add(ct);
                                }
                            }
                            else
                            {
                                // A line starting with "*" adds an enumeration value to the object
                                // read most recently, for example "*SOLIDWALL" gives SOLIDWALL.
                                // Other short lines are ignored.
                                if (line.StartsWith("*"))
                                {
                                    string enT = line.Replace("*", "");
                                    bimOb.IfcEnumTypes.Add(enT);
                                }
                            }
                        }
                        // The last object is still pending when the loop ends, so it is added
                        // here. A repeated type key makes Add throw, and the catch below then ends
                        // the load.
                        tmOb.Add(type, bimOb);
                        if (v == 0)
                        {
                            // The IFC4 set gets the project and site entries here. The IFC4X3 set
                            // gets its site through SpaceType in
                            // AddSpacesAndAggregationsObjectData.
                            tmOb.Add((int)ContextType.PROJECT, new BimProject(lang)); // The project object
                            tmOb.Add((int)SpaceType.SITE, new BimObj(lang == "ITA" ? "Sito" : "Site", "", "IfcSite", false, false)); // The site object
                            versionObjects.Add(IFC4, tmOb);
                        }
                        else
                        {
                            tmOb.Add((int)ContextType.PROJECT, new BimProject(lang));
                            AddSpacesAndAggregationsObjectData(ref tmOb);
                            versionObjects.Add(IFC4X3, tmOb);
                        }
                        sr.Close();
                    }
                }
            }
            catch
            {
                // Any read or parse error closes both readers and is otherwise swallowed.
                // versionObjects keeps only the versions stored before the failure.
                if (fileIfc40 != null)
                    fileIfc40.Close();
                if (fileIfc43 != null)
                    fileIfc43.Close();
            }
        }

        private static void AddSpacesAndAggregationsObjectData(ref Dictionary<int, BimObj> ls)
        {
            string catSpa = lang == "ITA" ? "SPAZI" : "SPACES";
            foreach (SpaceType st in System.Enum.GetValues(typeof(SpaceType)))
            {
                string name = "";
                string cls = "";
                GetSpaceOrAggregationNameAndIfcClass((int)st, ref name, ref cls);
                // Enum members with no case in GetSpaceOrAggregationNameAndIfcClass get an empty
                // name and are left out. The others are marked as space objects under the
                // SPAZI/SPACES category.
                if (name != "")
                {
                    var bo = new BimObj(name, catSpa, cls, true, false);
                    ls.Add((int)st, bo);
                }
            }
            catSpa = lang == "ITA" ? "AGGREGAZIONI" : "ASSEMBLIES";
            foreach (AggregationType at in System.Enum.GetValues(typeof(AggregationType)))
            {
                string name = "";
                string cls = "";
                GetSpaceOrAggregationNameAndIfcClass((int)at, ref name, ref cls);
                if (name != "")
                {
                    // Aggregation entries are flagged as aggregation objects and not as space
                    // objects, so LoadIfcClasses includes their classes even when spaces are
                    // excluded.
                    var bo = new BimObj(name, catSpa, cls, false, true);
                    ls.Add((int)at, bo);
                }
            }
        }

        private static void GetSpaceOrAggregationNameAndIfcClass(int spaceType, ref string name, ref string ifcclass)
        {
            // One switch serves two enums. C# requires distinct case labels, so the SpaceType and
            // AggregationType values listed here never share a number.
            switch (spaceType)
            {
                case (int)SpaceType.ROAD:
                    name = lang == "ITA" ? "Strada" : "Road";
                    ifcclass = "IfcRoad";
                    break;
                case (int)SpaceType.ROADPART:
                    name = lang == "ITA" ? "Strada (Parte)" : "Road Part";
                    ifcclass = "IfcRoadPart";
                    break;
                case (int)SpaceType.RAILWAY:
                    name = lang == "ITA" ? "Ferrovia" : "Railway";
                    ifcclass = "IfcRailway";
                    break;
                case (int)SpaceType.RAILWAYPART:
                    name = lang == "ITA" ? "Ferrovia (Parte)" : "Railway Part";
                    ifcclass = "IfcRailwayPart";
                    break;
                case (int)SpaceType.BRIDGE:
                    name = lang == "ITA" ? "Ponte" : "Bridge";
                    ifcclass = "IfcBridge";
                    break;
                case (int)SpaceType.BRIDGEPART:
                    name = lang == "ITA" ? "Ponte (Parte)" : "Bridge Part";
                    ifcclass = "IfcBridgePart";
                    break;
                case (int)SpaceType.MARINEFACILITY:
                    name = lang == "ITA" ? "Infr. Marittima" : "Marine Facility";
                    ifcclass = "IfcMarineFacility";
                    break;
                case (int)SpaceType.MARINEPART:
                    name = lang == "ITA" ? "Infr. Marittima (Parte)" : "Marine Part";
                    ifcclass = "IfcMarinePart";
                    break;
                case (int)SpaceType.SITE:
                    name = lang == "ITA" ? "Sito" : "Site";
                    ifcclass = "IfcSite";
                    break;
                case (int)AggregationType.COMP_AGGREGATE:
                    name = lang == "ITA" ? "Assembly" : "Assembly";
                    ifcclass = "IfcElementAssembly";
                    break;
                case (int)AggregationType.COMP_PAVEMENT:
                    name = lang == "ITA" ? "Pavimentazione" : "Pavement";
                    ifcclass = "IfcPavement";
                    break;
                default:
                    break;
            }
        }

        private static void ReadLanguage()
        {
            string fileName = CADFactory.GetGeneralUtils().GetCDPath() + "language.set";
            if (File.Exists(fileName))
            {
                StreamReader sr = new StreamReader(fileName);
                // Any first line not starting with "ITA" switches to English. A missing file
                // leaves lang unchanged.
                if (!sr.ReadLine().StartsWith("ITA"))
                    lang = "ENG";
                sr.Close();
            }
        }
        /// <summary>
        /// Read the general settings for IFC project exchange
        /// </summary>
        public static void ReadIFCGeneralData()
        {
            // The settings and the version are reset first, so a drawing without a settings entity
            // falls back to empty data and IFC4X3.
            IfcGenData = new IfcGeneralData();
            ifcVer = IFC4X3;
            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            CADDatoArrayMgd filter1 = new CADDatoArrayMgd();
            filter1.Add(1001, BIM_REGAPPS_MGD.BimRegApps.CD_BIM_IFC);
            filter1.Add(5020, "LINE");
            filter1.Add(8, "CD-RISERVATO");
            CADDatoArrayMgd ids = new CADDatoArrayMgd();
            entUtils.SSGetEntity(ids, "X", null, null, filter1, 10000);
            if (ids.GetCount() > 0)
            {
                // Only the first matching settings line is used. Its id is kept so that
                // WriteIFCGeneralData updates that line instead of drawing another.
                ifcSettingId = ids[0].GetEntityID();
                CADDatoArrayMgd retbuffer = new CADDatoArrayMgd();
                ifcSettingId.GetXData(BIM_REGAPPS_MGD.BimRegApps.CD_BIM_IFC, retbuffer);
                // A buffer of two entries, or a string in slot 1, is the older layout. The
                // defaults are kept for it.
                if (retbuffer.GetCount() == 2)//only default area data (old versions)
                    return;
                if (retbuffer.GetCount() > 1 && retbuffer[1].Tipo == (int)CADDato.Type.STRING)
                    return;
                // After the application name, entries come in pairs: an integer setting code, then
                // a string value. ++i consumes the value, so with [app, IfcVersion, "IFC4",
                // ProjectName, "A"] the loop reads codes at 1 and 3 and values at 2 and 4.
                for (int i = 1; i < retbuffer.GetCount(); i++)
                {
                    switch (retbuffer[i].GetIntero())
                    {
                        case (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.IfcVersion:
                            IfcGenData.IfcVersion = retbuffer[++i].GetStringa();
                            ifcVer = IfcGenData.IfcVersion;
                            break;
                        case (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectName:
                            IfcGenData.ProjectName = retbuffer[++i].GetStringa();
                            break;
                        case (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectDescription:
                            IfcGenData.ProjectDescription = retbuffer[++i].GetStringa();
                            break;
                        case (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectPhase:
                            // The ProjectPhase code holds ProjectObjectLongName.
                            // WriteIFCGeneralData writes the same pairing, so the round trip is
                            // consistent.
                            IfcGenData.ProjectObjectLongName = retbuffer[++i].GetStringa();
                            break;
                        case (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectObjectType:
                            IfcGenData.ProjectObjectType = retbuffer[++i].GetStringa();
                            break;
                        case (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectObjectPhase:
                            IfcGenData.ProjectObjectPhase = retbuffer[++i].GetStringa();
                            break;
                        case (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectSiteName:
                            IfcGenData.SiteName = retbuffer[++i].GetStringa();
                            break;
                        case (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectSiteDescription:
                            IfcGenData.SiteDescription = retbuffer[++i].GetStringa();
                            break;
                        case (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectSiteLongName:
                            IfcGenData.SiteLongName = retbuffer[++i].GetStringa();
                            break;
                        case (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.SiteLatitude:
                            IfcGenData.SiteRefLatitude = retbuffer[++i].GetStringa();
                            break;
                        case (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.SiteLongitude:
                            IfcGenData.SiteRefLongitude = retbuffer[++i].GetStringa();
                            break;
                        case (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.SiteElevation:
                            IfcGenData.SiteRefElevation = retbuffer[++i].GetStringa();
                            break;
                    }
                }                
            }
        }

        /// <summary>
        /// Get the IFC version
        /// </summary>
        /// <returns></returns>
        public static string GetIFCVersion()
        {
            return ifcVer;
        }
        /// <summary>
        /// Save the IFC general setting for IFC project exchange
        /// </summary>
        public static void WriteIFCGeneralData()
        {
            CADFactory.GetGeneralUtils().LockCurDoc(true);

            // The version in IfcGenData becomes current at once. Lookups change version without a
            // reload, because both versions stay in memory.
            ifcVer = IfcGenData.IfcVersion;

            // Create the CD_BIM_LAYER           
            ITableUtilsMgd tu = CADFactory.GetTableUtils();
            ILayerIDMgd layer_id = null;
            CADDatoArrayMgd layerProp = new CADDatoArrayMgd();
            layerProp.Add((int)CADDato.ProprietaLayerEnum.ALWAYSNOTPLOT, 1);
            layerProp.Add((int)CADDato.ProprietaLayerEnum.FREEZE, 1);
            tu.AddLayer(out layer_id,
                        "CD-RISERVATO",
                        null,
                        null);
            if (layer_id != null)
                layer_id.SetDato(layerProp);

            IEntityUtilsMgd eu = CADFactory.GetEntityUtils();
            CADDatoArrayMgd data = new CADDatoArrayMgd();
            // Without an existing settings line, a new one is drawn at (-10,-10,0)-(-10,-10,1) on
            // the reserved layer to carry the data.
            if (ifcSettingId == null)
            {
                data.Add(10, new Quatania.GenericDatoMgd.Point3DMgd(-10, -10, 0));
                data.Add(11, new Quatania.GenericDatoMgd.Point3DMgd(-10, -10, 1));
                data.Add(8, "CD-RISERVATO");
                eu.DrawEntity(out ifcSettingId, EntFactory.LineEnum, data);
            }
#pragma warning disable CS0612 // Il tipo o il membro è obsoleto
            // Each setting is written as a 1070 code followed by a 1000 string, which is the pair
            // layout that ReadIFCGeneralData parses. Pair order does not matter to the reader.
            CADDatoArrayMgd regData1 = new CADDatoArrayMgd();
            regData1.Add(1001, BIM_REGAPPS_MGD.BimRegApps.CD_BIM_IFC);
            regData1.Add(1070, (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.IfcVersion);
            regData1.Add(1000, IfcGenData.IfcVersion);
            regData1.Add(1070, (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectName);
            regData1.Add(1000, IfcGenData.ProjectName);
            regData1.Add(1070, (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectDescription);
            regData1.Add(1000, IfcGenData.ProjectDescription);
            regData1.Add(1070, (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectObjectType);
            regData1.Add(1000, IfcGenData.ProjectObjectType);
            regData1.Add(1070, (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectPhase);
            regData1.Add(1000, IfcGenData.ProjectObjectLongName);
            regData1.Add(1070, (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectObjectPhase);
            regData1.Add(1000, IfcGenData.ProjectObjectPhase);
            regData1.Add(1070, (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectSiteName);
            regData1.Add(1000, IfcGenData.SiteName);
            regData1.Add(1070, (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectSiteDescription);
            regData1.Add(1000, IfcGenData.SiteDescription);
            regData1.Add(1070, (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.ProjectSiteLongName);
            regData1.Add(1000, IfcGenData.SiteLongName);
            regData1.Add(1070, (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.SiteLatitude);
            regData1.Add(1000, IfcGenData.SiteRefLatitude);
            regData1.Add(1070, (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.SiteLongitude);
            regData1.Add(1000, IfcGenData.SiteRefLongitude);
            regData1.Add(1070, (int)BIM_REGAPPS_MGD.BimRegApps.IfcSetting.SiteElevation);
            regData1.Add(1000, IfcGenData.SiteRefElevation);
#pragma warning restore CS0612 // Il tipo o il membro è obsoleto
            // SetXData replaces the CD_BIM_IFC data on the line. The document is unlocked only
            // after this write.
            ifcSettingId.SetXData(regData1);
            CADFactory.GetGeneralUtils().LockCurDoc(false);
        }

        /// <summary>
        /// Get the object icon
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static Image GetObjectIcon(int key)
        {
            ResourceManager rm = Properties.Icons.ResourceManager;
            // Icons are stored under "_" plus the type key, so key 12 reads resource "_12". A
            // missing resource or any load failure returns null.
            string idn = "_" + key.ToString();
            try
            {
                Bitmap b = new Bitmap((Image)rm.GetObject(idn, System.Globalization.CultureInfo.CurrentCulture));
                return b;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get an icon by its picture name (e.g. "12.png" reads resource "_12")
        /// </summary>
        public static Image GetImageResource(string fileName)
        {
            try
            {
                // The folder and extension are stripped, so "icons\12.png" reads "_12". Any
                // failure returns null.
                return new Bitmap((Image)Properties.Icons.ResourceManager.GetObject("_" + Path.GetFileNameWithoutExtension(fileName), System.Globalization.CultureInfo.CurrentCulture));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get IFC classes (without spaces) for the specific version of IFC
        /// </summary>
        /// <param name="ver"></param>
        /// <param name="withSpaces"></param>
        /// <returns></returns>
        public static List<string> LoadIfcClasses(string ver, bool withSpaces = false)
        {
            List<string> ls = new List<string>();
            // An unknown version gives an empty list. A known version that has not been loaded
            // throws KeyNotFoundException.
            if (ver != IFC4 && ver != IFC4X3)
                return ls;
            foreach (BimObj bVal in versionObjects[ver].Values)
            {
                if (!withSpaces)
                {
                    // Each class appears once even if several objects share it. Space classes are
                    // skipped unless withSpaces is set.
                    if (!bVal.IsSpaceObj && !ls.Contains(bVal.IfcClass))
                        ls.Add(bVal.IfcClass);
                }
                else
                {
                    if (!ls.Contains(bVal.IfcClass))
                        ls.Add(bVal.IfcClass);
                }
            }
            ls.Sort();
            return ls;
        }

        /// <summary>
        /// Write the IFC metd-data proper to a version
        /// </summary>
        /// <param name="ver"></param>
        /// <returns></returns>
        public static int WriteObjectFile(string ver)
        {
            string fn = CADFactory.GetGeneralUtils().GetCDPath();
            Dictionary<int, BimObj> ls = new Dictionary<int, BimObj>();
            if (ver == IFC4)
            {
                // The path uses the scenario folder chosen by the last LoadObjectsData, so Init
                // must have run before saving.
                fn = fn + scenarioFolder + "\\cdifcobj40.set";
                ls = versionObjects[IFC4];
            }
            else if (ver == IFC4X3)
            {
                fn = fn + scenarioFolder + "\\cdifcobj43.set";
                ls = versionObjects[IFC4X3];
            }
            StreamWriter sw = new StreamWriter(fn);
            if (sw == null)
                return 0;
            foreach (int key in ls.Keys)
            {
                // Only keys below 1000 are written, which the inline note marks as physical
                // elements. Entries added in code at load time are rebuilt on the next load.
                if (key < 1000) //only physical elements
                {
                    BimObj bo = ls[key];
                    // The line is built in the format the loader reads. Categories A and B give
                    // "12|Wall|IfcWall|A_B|". With no categories, the Substring drops the third
                    // "|" and the appended one restores it, giving "12|Wall|IfcWall|".
                    string l1 = key.ToString() + "|" + bo.Name + "|" + bo.IfcClass + "|";
                    bo.Categories.ForEach(t => l1 += t + "_");
                    l1 = l1.Substring(0, l1.Length - 1);
                    l1 += "|";
                    sw.WriteLine(l1);
                    // Enumeration values follow their object as "*" lines, and the loader attaches
                    // them to the object just read.
                    if (bo.IfcEnumTypes.Count > 0)
                        bo.IfcEnumTypes.ForEach(t => sw.WriteLine("*" + t));
                }
            }
            sw.Close();
            return 1;
        }

        /// <summary>
        /// Restore both the IFC meta-data files.
        /// </summary>
        /// <param name="ver"></param>
        /// <returns></returns>
        public static int RestoreObjectDataFiles(string ver)
        {
            string bp = CADFactory.GetGeneralUtils().GetCDPath();
            // Default templates live in "cdbim\ifcobjdefault". Only the file for the requested
            // version is copied over the scenario copy, and existing files are overwritten.
            string ft40 = bp + "cdbim\\ifcobjdefault\\cdifcobj40.set";
            string ft41 = bp + "cdbim\\ifcobjdefault\\cdifcobj43.set";
            string fi40 = bp + scenarioFolder + "\\cdifcobj40.set";
            string fi41 = bp + scenarioFolder + "\\cdifcobj43.set";
            try
            {
                if (ver == IFC4)
                    File.Copy(ft40, fi40, true);
                else if (ver == IFC4X3)
                    File.Copy(ft41, fi41, true);
            }
            catch
            {
                // Any copy error returns 0. An unknown version copies nothing and still returns 1.
                // The loaded definitions stay the same until Init(true) reloads them.
                return 0;
            }
            return 1;
        }
    }
}
