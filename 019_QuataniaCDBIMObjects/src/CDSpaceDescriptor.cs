/*
 * Describes non-road and non-rail spaces (bridges and marine facilities) and maps predefined space
 * types to display labels. CDOtherSpace keeps five string fields and can be built from them or
 * from one "__"-joined string; GetStringDefinition writes that same string back. Its static arrays
 * are parallel tables: a part's position in a part-type array selects its usage kind and, for
 * bridges, its descriptive label. CDSpaceDescriptor.GetTypeDescription picks a lookup table from
 * the facility type and the space kind. It writes through its ref parameters only when it finds a
 * match.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quatania.CDBIM_Objects
{
    public class CDOtherSpace
    {
        /// <summary>
        /// Compared with Space using case-sensitive ==, so only this exact upper-case spelling
        /// selects the bridge tables.
        /// </summary>
        public static string BRIDGE { get; } = "BRIDGE";
        public static string[] BridgeTypes { get; } = new string[]
            { "ARCHED", "CABLE_STAYED", "CANTILEVER", "CULVERT", "FRAMEWORK", "GIRDER", "SUSPENSION", "TRUSS" };
        /// <summary>
        /// BridgePartUsageTypes and ItaBridgePartTypes are indexed by position in this array, so
        /// all three hold 10 entries and must be kept in the same order.
        /// </summary>
        public static string[] BridgePartTypes { get; } = new string[]
            { "ABUTMENT", "DECK", "DECK_SEGMENT", "FOUNDATION", "PIER", "PIER_SEGMENT", "PYLON", "SUBSTRUCTURE", "SUPERSTRUCTURE", "SURFACESTRUCTURE" };
        /// <summary>
        /// Entry i is the usage kind of BridgePartTypes[i]; for example, index 3 (FOUNDATION) gives
        /// "VERTICAL".
        /// </summary>
        public static string[] BridgePartUsageTypes { get; } = new string[]
            { "LONGITUDINAL", "LONGITUDINAL", "LONGITUDINAL", "VERTICAL", "VERTICAL", "VERTICAL", "VERTICAL", "VERTICAL", "VERTICAL", "VERTICAL" };
        /// <summary>
        /// Descriptive labels matched to BridgePartTypes by position; GetTypeDescription reads
        /// these when the space kind is empty.
        /// </summary>
        public static string[] ItaBridgePartTypes { get; } = new string[]
            { "SPALLA", "IMPALCATO", "SEGMENTO di IMPALCATO che può separato da giunti di espansione", "FONDAZIONE", 
              "PILA" , "SEGMENTO di PILA che può essere separato da giunti di espansione", "PILONE / TRALICCIO: supporti per i cavi nei ponti sospesi o strallati", 
              "SOTTOSTRUTTURA: insieme di elementi che trasferiscono i carichi al suolo (comprese le spalle e le pile)", "SOVRASTRUTTURA: insieme di elementi che trasferiscoono i carichi veicolari alla sottostruttura",
              "STRUTTURA di SUPERFICIE" };
        public static string MARINEFACILITY { get; } = "MARINEFACILITY";
        public static string[] MarineFacilityTypes { get; } = new string[]
            { "BARRIERBEACH", "BREAKWATER", "CANAL", "DRYDOCK", "FLOATINGDOCK", "HYDROLIFT", "JETTY", "LAUNCHRECOVERY", 
              "MARINEDEFENCE", "NAVIGATIONALCHANNEL", "PORT", "QUAY", "REVETMENT", "SHIPLIFT", "SHIPLOCK", "SHIPYARD", "SLIPWAY", "WATERWAY", "WATERWAYSHIPLIFT" };
        /// <summary>
        /// MarinePartUsageTypes is indexed by position in this 24-entry array, so the two must stay
        /// the same length and order.
        /// </summary>
        public static string[] MarinePartTypes { get; } = new string[]
            { "ABOVEWATERLINE", "ANCHORAGE", "APPROACHCHANNEL", "BELOWWATERLINE", "BERTHINGSTRUCTURE", "CHAMBER", "CILL_LEVEL", "COPELEVEL", "CORE", "CREST", 
              "GATEHEAD", "GUDINGSTRUCTURE", "HIGHWATERLINE", "LANDFIELD", "LEEWARDSIDE", "LOWWATERLINE", "MANUFACTURING", "NAVIGATIONALAREA", "PROTECTION", "SHIPTRANSFER", 
              "STORAGEAREA", "VEHICLESERVICING", "WATERFIELD", "WEATHERSIDE" };
        /// <summary>
        /// Entry i is the usage kind of MarinePartTypes[i]; for example, index 1 (ANCHORAGE) gives
        /// "REGION".
        /// </summary>
        public static string[] MarinePartUsageTypes { get; } = new string[]
            { "VERTICAL", "REGION", "LONGITUDINAL", "VERTICAL", "LONGITUDINAL", "LONGITUDINAL", "VERTICAL", "VERTICAL", "LATERAL", "LATERAL", 
              "LONGITUDINAL", "LONGITUDINAL", "VERTICAL", "REGION", "LATERAL", "VERTICAL", "REGION", "REGION", "LATERAL", "REGION", 
              "REGION", "REGION", "REGION", "LATERAL" };
        /// <summary>
        /// Fields default to "" so that GetStringDefinition never concatenates null when the
        /// parsing constructor gets too few parts.
        /// </summary>
        private string space = "";
        private string spaceName = "";
        private string spaceType = "";

        private string partType = ""; 
        private string usageType = ""; 

        public CDOtherSpace(string _space, string _spaceName, string _spaceType, string _partType, string _usageType)
        {
            space = _space;
            spaceName = _spaceName;
            spaceType = _spaceType;
            partType = _partType;
            usageType = _usageType;
        }
        /// <summary>
        /// Parses the form that GetStringDefinition writes: space, name, part type, space type,
        /// usage type, split on "__". A field that itself contains "__" shifts the later fields.
        /// </summary>
        public CDOtherSpace(string stringDef)
        {
            string[] divider = new string[] { "__" };
            string[] data = stringDef.Split(divider, StringSplitOptions.None);

            // With fewer than three parts, every field stays "".
            if (data.Length >= 3)
            {
                space = data[0];
                spaceName = data[1];
                partType = data[2];
                if (data.Length == 3)
                    spaceType = "";
                else
                {
                    spaceType = data[3];
                    // usageType is read only when there are exactly five parts. With six or more
                    // parts the extra parts are dropped and usageType stays "", though spaceType
                    // is still set.
                    if (data.Length == 5)
                        usageType = data[4];
                }
            }
        }
        /// <summary>
        /// Always writes five fields, so empty values leave adjacent separators. For example,
        /// "BRIDGE__B1__PIER____" parses back to an empty space type and an empty usage type.
        /// </summary>
        public string GetStringDefinition()
        {
            return space + "__" + spaceName + "__" + partType + "__" + spaceType + "__" + usageType;
        }

        /// <summary>
        /// Returns a new list copied from the static array, so callers can change it without
        /// touching the table. Any space other than the two constants yields null.
        /// </summary>
        public List<string> GetTypes()
        {
            if (space == BRIDGE)
                return BridgeTypes.ToList();
            else if (space == MARINEFACILITY)
                return MarineFacilityTypes.ToList();
            return null;
        }
        public List<string> GetPartTypes()
        {
            if (space == BRIDGE)
                return BridgePartTypes.ToList();
            else if (space == MARINEFACILITY)
                return MarinePartTypes.ToList();
            return null;
        }
        /// <summary>
        /// indexPart must be a valid position in the matching part-type array; otherwise the array
        /// access throws. For any other space the result is "" and the index is not checked.
        /// </summary>
        public string GetUsageType(int indexPart)
        {
            if (space == BRIDGE)
                return BridgePartUsageTypes[indexPart];
            else if (space == MARINEFACILITY)
                return MarinePartUsageTypes[indexPart];
            return "";
        }

        #region GET_SET
        public string Space { get => space; set => space = value; }
        public string SpaceName { get => spaceName; set => spaceName = value; }
        public string SpaceType { get => spaceType; set => spaceType = value; }
        public string PartType { get => partType; set => partType = value; }
        public string UsageType { get => usageType; set => usageType = value; }
        #endregion GET_SET
    }
    public static class CDSpaceDescriptor
    {
        /// <summary>
        /// retType and retDesc are set only when a lookup succeeds, so callers keep whatever values
        /// they passed in when nothing matches or when ftype fits no branch.
        /// </summary>
        public static void GetTypeDescription(FacilityType ftype, string spaceType, string predefinedType,
            ref string retType, ref string retDesc)
        {
            int idx = -1;
            if (spaceType == "LONGITUDINAL")
            {
                if (ftype == FacilityType.Road)
                {
                    // Passes the index found in the type list straight to the matching description
                    // lookup. This relies on the two lists being in the same order; for example, a
                    // type at position 2 reads description 2.
                    idx = CDLongitudinalSpace.GetRoadSpaceTypes().IndexOf(predefinedType);
                    if (idx >= 0)
                    {
                        Tuple<string, string> stypedesc = CDLongitudinalSpace.GetItaRoadSpaceType(idx);
                        retType = stypedesc.Item1;
                        retDesc = stypedesc.Item2;
                    }
                }
                else if(ftype == FacilityType.Railway)
                {
                    idx = CDLongitudinalSpace.GetRailSpaceTypes().IndexOf(predefinedType);
                    if (idx >= 0)
                    {
                        Tuple<string, string> stypedesc = CDLongitudinalSpace.GetItaRailSpaceType(idx);
                        retType = stypedesc.Item1;
                        retDesc = stypedesc.Item2;
                    }
                }
            }
            else if (spaceType == "LATERAL")
            {
                if (ftype == FacilityType.Road)
                {
                    idx = CDLateralSpaces.GetRoadSpaceTypes().IndexOf(predefinedType);
                    if (idx >= 0)
                    {
                        Tuple<string, string> stypedesc = CDLateralSpaces.GetItaRoadSpaceType(idx);
                        retType = stypedesc.Item1;
                        retDesc = stypedesc.Item2;
                    }
                }
                else if (ftype == FacilityType.Railway)
                {
                    idx = CDLateralSpaces.GetRailSpaceTypes().IndexOf(predefinedType);
                    if (idx >= 0)
                    {
                        Tuple<string, string> stypedesc = CDLateralSpaces.GetItaRailSpaceType(idx);
                        retType = stypedesc.Item1;
                        retDesc = stypedesc.Item2;
                    }
                }
            }
            else if (spaceType == "VERTICAL")
            {
                if (ftype == FacilityType.Road)
                {
                    idx = CDVerticalSpaces.GetRoadSpaceTypes().IndexOf(predefinedType);
                    if (idx >= 0)
                    {
                        Tuple<string, string> stypedesc = CDVerticalSpaces.GetItaRoadSpaceType(idx);
                        retType = stypedesc.Item1;
                        retDesc = stypedesc.Item2;
                    }
                }
                else if (ftype == FacilityType.Railway)
                {
                    idx = CDVerticalSpaces.GetRailSpaceTypes().IndexOf(predefinedType);
                    if (idx >= 0)
                    {
                        Tuple<string, string> stypedesc = CDVerticalSpaces.GetItaRailSpaceType(idx);
                        retType = stypedesc.Item1;
                        retDesc = stypedesc.Item2;
                    }
                }
            }
            else if (spaceType == "") // Space BRIDGE/MARINEFACILITY
            {
                // The empty space kind with an Unknow facility is treated as a bridge part. Only
                // retType is filled, and retDesc is left unchanged.
                if (ftype == FacilityType.Unknow)
                {
                    idx = CDOtherSpace.BridgePartTypes.ToList().IndexOf(predefinedType);
                    if (idx >= 0)
                    {
                        // For example, "PIER" is at index 4 and yields the fifth label, "PILA".
                        retType = CDOtherSpace.ItaBridgePartTypes[idx];
                    }
                }
                else if (ftype == FacilityType.Marine)
                {
                    // Marine parts have no label table here, so the predefined type itself is
                    // returned as the label.
                    retType = predefinedType;
                }
            }
        }
    }
}
