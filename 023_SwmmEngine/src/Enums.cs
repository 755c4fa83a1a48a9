namespace SwmmEngine
{
    public enum CONTEXT { NONE, PROJECT, LOAD, MAP, PROF, PROFILE, PROPERTIES, RESULT, RUN, CD, LINK, SUBC, ST_PLAN, ST_PROFILE, ST_STATISTIC }

    public enum PLOT_ACTION { CLICKED, DOUBLE_CLICKED, ACTION_SELECTED, ACTION_EDITED, ACTION_MOVED, ACTION_DELETED, LOCATE, PROFILE, PROPERTIES, STATUS_SHOWN, TIME_SERIES }

    public enum CHART_TYPE
    {
        NODE_DEPTH, NODE_HEAD, NODE_VOLUME, NODE_LATERAL_INFLOW, NODE_INFLOW, NODE_FLOODING, NODE_POLLUTANT, NODE_INFLOW_FREQ,
        LINK_FLOW, LINK_DEPTH, LINK_VELOCITY, LINK_CAPACITY, LINK_FROUDE, LINK_POLLUTANT, LINK_SUBC,
        SUBC_RUNOFF, SUBC_INFIL_CAP, SUBC_INFIL_VOL,
        CHART_RAINFALL, CHART_INFIL, CHART_EVAP, CHART_RUNOFF, CHART_SNOW, CHART_GWFLOW, CHART_GWTABLE,
        DEPTH, FLOW, VELOCITY, CAPACITY, VOLUME
    }

    public enum CURVE_TYPE { Empty, Storage, Diveter, Tabular, Cutoff, Overflow, Weir, Rectangular, Trapezoid, Triangle, Parabolic, Power, Irregular, Inflow, Scale, HourlyAdjust, MonthlyAdjust, TimeTable, TimeFile }

    // Callers name one action several ways: each alias is followed by reads of the paths its target action sets.
    public enum FILE_ACTION { CREATE, INIT = CREATE, COPY_INP_TO_INP_SIM = CREATE, CREATE_COMPARE, FILE_OPEN = CREATE_COMPARE, DELETE, FILE_ACTION_DELETE = DELETE, DELETE_ALL, DELETE_COMPARE, CLEAR_SWMM, CLOSE_BUT_KEEP_OUT, FILE_ACTION_SAVE }

    // The codes SetLinkType reads.
    public enum LinkType_IDX { Conduit, Orifice, Outlet, Pump, Weir }
}
