/*
 * Shared vocabulary for the BIM objects. GetUnit maps a quantity-type string to a unit label, and
 * the enums fix the numeric codes for settings, space, aggregation and element kinds, export
 * object kinds, alignment export options and IFC geometry representations. The numeric ranges are
 * kept apart: elements 0–50, spaces 1000–1008, aggregations 1100–1101, project context 2000.
 */
namespace BIM_QUANTITY_UNITS
{
    public static class CDQuantityUnit
    {
        public const string ULength = "[m]";
        public const string UArea = "[m²]";
        public const string UVolume = "[m³]";
        public const string UWeight = "[Kg]";

        /// <summary>
        /// Get unit desk from quantityType
        /// </summary>
        public static string GetUnit(string quantityType)
        {
            // Matching is exact and case-sensitive, so "length" or " AREA" falls through to the
            // empty string, as does null. For example, "CD_AREA" returns "[m²]". Weight has no CD_
            // prefixed form.
            if (quantityType == "LENGTH" || quantityType == "CD_LENGTH")
                return ULength;
            else if (quantityType == "AREA" || quantityType == "CD_AREA")
                return UArea;
            else if (quantityType == "VOLUME" || quantityType == "CD_VOLUME")
                return UVolume;
            else if (quantityType == "WEIGHT")
                return UWeight;
            // An empty result means the quantity type is not recognised, so callers get no unit
            // label rather than an error.
            return "";
        }
    }
}
namespace BIM_REGAPPS_MGD
{
    public static class BimRegApps
    {
        public static string CD_BIM = "CD-BIM";
        public static string CD_BIM_MATERIAL = "CD-BIM-MATERIAL";
        public static string CD_BIM_PSET = "CD-BIM-PSET";
        public static string CD_BIM_QSET = "CD-BIM-QSET";
        public static string CD_GENERIC_DATA_VALUE = "CD-C_GENERIC_DATA_VALUE";
        public static string CD_BIM_CLASSIFICATION = "CD-BIM-CLASSIFICATION";
        public static string CD_BIM_VOLUME = "CD-BIM-VOLUME";
        public static string CD_BIM_IFC = "CD-BIM-IFC";
        public static string CD_BIM_PQSET_SPACES = "CD-BIM-PQSET-SPACES";
        public static string CD_BIM_AGGREGATIONS = "CD-BIM-AGGREGATIONS";

        /// <summary>
        /// Codes (1070) of the IFC general data written as XData on the settings marker.
        /// </summary>
        public enum IfcSetting
        {
            /// <summary>
            /// Values run from IfcVersion = 1 through SiteElevation = 12, so reordering or
            /// inserting members changes the codes of every later setting.
            /// </summary>
            IfcVersion = 1, ProjectName, ProjectDescription, ProjectPhase, ProjectObjectType, ProjectObjectPhase,
            ProjectSiteName, ProjectSiteDescription, ProjectSiteLongName, SiteLatitude, SiteLongitude, SiteElevation
        };

        /// <summary>
        /// Kind codes of the aggregation markers, equal to the AggregationType values.
        /// </summary>
        public enum XDataTypeEnum { ASSEMBLY = 1100, PAVEMENT };
    }
}
namespace BIM_OBJ
{
    public enum ContextType
    {
        PROJECT = 2000,
    };

    public enum SpaceType
    {
        /// <summary>
        /// ROAD is 1000 and each later member takes the next integer, ending with SITE at 1008.
        /// </summary>
        ROAD = 1000, ROADPART, RAILWAY, RAILWAYPART, BRIDGE, BRIDGEPART, MARINEFACILITY, MARINEPART, SITE,
    };

    public enum AggregationType
    {
        /// <summary>
        /// COMP_PAVEMENT is 1101, which matches XDataTypeEnum.PAVEMENT.
        /// </summary>
        COMP_AGGREGATE = 1100, COMP_PAVEMENT,
    };

    public enum Type
    {
        NOT_DEFINED = 0,
        /// <summary>
        /// Members after TERRAIN take consecutive integers up to VEHICLE = 50, so inserting a
        /// member shifts the value of every later one.
        /// </summary>
        TERRAIN = 1,
        MANHOLE,
        PIPE,
        PIPE_CULVERT,
        PIPE_GUTTER,
        DUCT,
        PROXY,
        WALL,
        FOOTING,
        BASE,
        BINDER,
        USURA,
        PILE,
        BEAM,
        SLAB,
        PLATE,
        COLUMN,
        DECK,
        TENDON,
        BEARING,
        TRACKELEMENT,
        SLEEPER,
        BALLAST,
        RAILING,
        TENDONANCHOR,
        CABLE,
        CABLEFITTING,
        CARRIER,
        CARRIERFITTING,
        PIPEFITTING,
        COURSE,
        GUARDRAIL,
        SURFACEFEATURE,
        BARRIER,
        IMPACTDEVICE,
        SIGN,
        SIGNAL,
        KERB,
        RAIL,
        EARTHWORKCUT,
        EARTHWORKFILL,
        REINFORCEDSOIL,
        TEXTILE,
        BUILTELEMENT,
        TANK,
        PUMP,
        VALVE,
        INTERCEPTOR,
        GEOTECHNICALSTRATUM,
        VEHICLE
    };
}
namespace Quatania.CDBIM_Objects
{
    public enum BIM_OBJ_CONTEXT
    {
        NONE,
        CDBIMPQMAN43,
        CDBIMPQMAN40,
        CDBIMSPACES,
        CDDEF3DOBJ,
    };

    /// <summary>
    /// Unknow is the bridge: the facility whose parts have no alignment.
    /// </summary>
    public enum FacilityType
    {
        Road = 0,
        Railway,
        Unknow,
        Marine
    };
}
namespace IFCEXP_CDOBJ
{
    public enum Type { SEWER = 1, SEWER_JUNC, SEWER_COND, CULVERT, OBJ3D, POLYLINE, POINT, ALIGNMENT, NET, NET_JUNC, NET_LINK };
    /// <summary>
    /// Each value is a distinct bit, so options can be combined with bitwise OR. For example,
    /// ROT_CANT | SEZ_PLAN gives 5.
    /// </summary>
    public enum ALIGNMENT_EXP { ROT_CANT = 1, PROFILE = 2, SEZ_PLAN = 4 };
}
namespace IFC_DATA
{
    public enum RepresentationTypes { BREP, TESSELLATION, BREP_SWEPT, TESSELLETION_SWEPT };

    public enum SweepProfileType
    {
        OPEN,
        CLOSED,
        CLOSED_WITH_HOLES
    };
}
