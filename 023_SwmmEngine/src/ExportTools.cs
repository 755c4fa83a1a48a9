/*
 * Declares enumerations and contains no logic: input-file section identifiers, link, node and
 * object kinds, two sets of result categories, and a start mode.
 */
using System.Windows.Forms;

namespace SwmmEngine
{
    /// <summary>
    /// Values run 0 through 49 in order, with NONE as -1, so an int in that range casts directly to
    /// a section.
    /// </summary>
    public enum SWMM_INP_SECTION { NONE = -1, TITLE = 0, OPTIONS = 1, RAINGAGE = 2, SUBCATCH = 3, SUBAREAS = 4, INFILTRATION = 5, JUNCTIONS = 6, OUTFALLS = 7, DIVIDERS = 8, STORAGE = 9, CONDUITS = 10, PUMPS = 11, WEIRS = 12, ORIFICES = 13, OUTLETS = 14, XSECTIONS = 15, INFLOWS = 16, DWF = 17, CURVES = 18, TIMESERIES = 19, COORDS = 20, VERTICES = 21, POLYGONS = 22, SYMBOLS = 23, REPORT = 24, TAGS = 25, MAPS = 26, TRANSECTS = 27, LOSSES = 28, EVAPORATION = 29, PROFILE = 30, TEMPERATURE = 31, ADJUSTMENTS = 32, LID_CONTROLS = 33, LID_USAGE = 34, AQUIFERS = 35, GROUDWATER = 36, GWF = 37, SNOWPACKS = 38, CONTROLS = 39, POLLUTANTS = 40, LANDUSES = 41, COVERAGES = 42, LOADINGS = 43, BUILDUP = 44, WASHOFF = 45, TREATMENT = 46, RDII = 47, HYDROGRAPHS = 48, PATTERNS = 49 }
    public enum swmm_LinkType { swmm_CONDUIT, swmm_PUMP, swmm_ORIFICE, swmm_WEIR, swmm_OUTLET }
    public enum swmm_NodeType { swmm_JUNCTION, swmm_OUTFALL, swmm_STORAGE, swmm_DIVIDER }
    /// <summary>
    /// swmm_SYSTEM is fixed at 100, so swmm_MAP becomes 101; the first four members are 0 to 3.
    /// </summary>
    public enum swmm_Object { swmm_GAGE, swmm_SUBCATCH, swmm_NODE, swmm_LINK, swmm_SYSTEM = 100, swmm_MAP };
    public enum RESULTS {
        NONE = -1,
        SUBC, NODE_D, NODE_F, STORAGE, OUTFALL, LINK_F, NODE_FLOOD, NODE_SUR
    }

    /// <summary>
    /// Matches RESULTS member for member up to NODE_FLOOD (6) but lacks NODE_SUR, so casting
    /// between them holds only for -1 through 6.
    /// </summary>
    public enum RESULTS_RPT
    {
        NONE = -1,
        SUBC, NODE_D, NODE_F, STORAGE, OUTFALL, LINK_F, NODE_FLOOD
    }

    public enum START_TYPE { NORMAL, FROM_CD };
}
