namespace SwmmEngine
{
    /// <summary>
    /// Codes run from 0 in declaration order, so swmm_FLOWUNITS is 8. Inserting or reordering a
    /// member shifts every later code sent to the engine.
    /// </summary>
    enum swmm_SystemProperty
    {
        swmm_STARTDATE,
        swmm_CURRENTDATE,
        swmm_ELAPSEDTIME,
        swmm_ROUTESTEP,
        swmm_MAXROUTESTEP,
        swmm_REPORTSTEP,
        swmm_TOTALSTEPS,
        swmm_NOREPORT,
        swmm_FLOWUNITS
    };

    /// <summary>
    /// Flow units.
    /// </summary>
    /// <remarks>
    /// Cf. units.h
    /// </remarks>
    enum swmm_FlowUnitsProperty
    {
        /// <summary>
        /// US:CFS
        /// </summary>
        swmm_CFS,

        /// <summary>
        /// US:GPM
        /// </summary>
        swmm_GPM,

        /// <summary>
        /// US:MGD
        /// </summary>
        swmm_MGD,

        /// <summary>
        /// SI:CMS
        /// </summary>
        swmm_CMS,

        /// <summary>
        /// SI:LPS
        /// </summary>
        swmm_LPS,

        /// <summary>
        /// SI:MLD
        /// </summary>
        swmm_MLD,
    };

    /// <summary>
    /// Gage properties.
    /// </summary>
    /// <remarks>
    /// Cf. gage.h
    /// </remarks>
    enum swmm_GageProperty
    {
        /// <summary>
        /// Rainfall intensity
        /// </summary>
        swmm_GAGE_RAINFALL = 100,
    };

    /// <summary>
    /// Codes start at 200, so AREA is 200 and RPTFLAG is 206. Gage codes start at 100, node codes
    /// at 300 and link codes at 400.
    /// </summary>
    enum swmm_SubcatchProperty
    {
        swmm_SUBCATCH_AREA = 200,
        swmm_SUBCATCH_RAINGAGE,
        swmm_SUBCATCH_RAINFALL,
        swmm_SUBCATCH_EVAP,
        swmm_SUBCATCH_INFIL,
        swmm_SUBCATCH_RUNOFF,
        swmm_SUBCATCH_RPTFLAG,
    };

    /// <summary>
    /// Node properties.
    /// </summary>
    /// <remarks>
    /// Cf. value of constant MAX_NODE_PROPS in "funcs.h"
    /// </remarks>
    enum swmm_NodeProperty
    {
        /// <summary>
        /// Node::type
        /// </summary>
        swmm_NODE_TYPE = 300,

        /// <summary>
        /// Node::invertElev
        /// </summary>
        swmm_NODE_ELEV,

        /// <summary>
        /// Node::fullDepth
        /// </summary>
        swmm_NODE_MAXDEPTH,

        /// <summary>
        /// Node::newDepth
        /// </summary>
        swmm_NODE_DEPTH,

        /// <summary>
        /// Node::newDepth + Node::invertElev
        /// </summary>
        swmm_NODE_HEAD,

        /// <summary>
        /// Node::newVolume
        /// </summary>
        swmm_NODE_VOLUME,

        /// <summary>
        /// Node::lateralInflow
        /// </summary>
        swmm_NODE_LATFLOW,

        /// <summary>
        /// Node::inflow
        /// </summary>
        swmm_NODE_INFLOW,

        /// <summary>
        /// Node::overflow
        /// </summary>
        swmm_NODE_OVERFLOW,

        /// <summary>
        /// Node::rptFlags
        /// </summary>
        swmm_NODE_RPTFLAG
    };

    enum swmm_LinkProperty
    {
        swmm_LINK_TYPE = 400,
        swmm_LINK_NODE1,
        swmm_LINK_NODE2,
        swmm_LINK_LENGTH,        // Conduits only

        /// <summary>
        /// Conduit::slope
        /// </summary>
        swmm_LINK_SLOPE,

        /// <summary>
        /// Numbering continues implicitly after LINK_SLOPE (404), so FULLDEPTH is 405 and RPTFLAG
        /// is 414.
        /// </summary>
        swmm_LINK_FULLDEPTH,
        swmm_LINK_FULLFLOW,
        swmm_LINK_SETTING,
        swmm_LINK_TIMEOPEN,
        swmm_LINK_TIMECLOSED,

        /// <summary>
        /// Link::newFlow (ft3/s or m3/s)
        /// </summary>
        swmm_LINK_FLOW,

        /// <summary>
        /// Link::newDepth (ft or m)
        /// </summary>
        swmm_LINK_DEPTH,

        /// <summary>
        /// Conduit::newFlow / Conduit::xsect.area.
        /// For Orifices, Weirs & Pumps: Link::newFlow / Link::fullFlow.
        /// </summary>
        swmm_LINK_VELOCITY,

        /// <summary>
        /// Conduit::xsect.wMax
        /// </summary>
        swmm_LINK_TOPWIDTH,  // Conduits only
        swmm_LINK_RPTFLAG
    };

    // --- Property codes for SWMM output object variables

    enum swmm_SUBC_RESULT
    {
        RAINFALL,
        SNOW_DEPTH,
        EVAP,
        INFIL,
        RUNOFF,
        GW_FLOW,
        GW_ELEV,
        /// <summary>
        /// GW_ELEV is 6 and FIRST_QUAL is set to 8, so code 7 has no name here.
        /// </summary>
        FIRST_QUAL = 8
    };

    /// <summary>
    /// Property codes for SWMM node results.
    /// </summary>
    /// <remarks>
    /// Cf. value of constant MAX_NODE_RESULTS in "funcs.h"
    /// </remarks>
    enum swmm_NODE_RESUL
    {
        //! Node::newDepth
        DEPTH,

        //! Node::newDepth + Node::invertElev
        HEAD,
        VOLUME,
        
        //! Node::lateralInflow
        LATFLOW,
        
        //! Node::inflow
        TOTALFLOW,

        //! Node::overflow
        OVERFLOW,

        /// <summary>
        /// FIRST_QUAL follows OVERFLOW, so it is 6.
        /// </summary>
        FIRST_QUAL
    };

    enum swmm_LINK_RESULT
    {
        FLOW,
        DEPTH,
        VELOCITY,
        VOLUME,
        CAPACITY,
        /// <summary>
        /// FIRST_QUAL is 5, one past CAPACITY.
        /// </summary>
        FIRST_QUAL
    };

    enum swmm_OUT_PARAMS
    {
        /// <summary>
        /// These codes start at zero, so out_SYSVAR is 11.
        /// </summary>
        out_NPERIODS,
        out_FLOWUNITS,
        out_NSUBC,
        out_NNODE,
        out_NLINK,
        out_NPOLL,
        out_REPORTSTEP,
        out_STARTDATE,
        out_SUBCVAR,
        out_NODEVAR,
        out_LINKVAR,
        out_SYSVAR
    };

    enum swmm_OUT_Type
    {
        /// <summary>
        /// Implicitly numbered 0 to 3 in this order.
        /// </summary>
        SUBC, NODE, LINK, SYS
    };
}
