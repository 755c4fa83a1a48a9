/*
 * Holds one set of run options as typed properties and turns them into a single ADO.NET row.
 * GetDataTable builds an empty table whose column names and types mirror the properties.
 * SetDataRow then copies the values into a row of that table. The two methods must be changed
 * together: a property reaches the row only if it has both a column here and an assignment there.
 */
using System.Data;
using SwmmEngine;

namespace SwmmEngine
{
    public partial class Options
    {
        
        /// <summary>
        /// Text options start as an empty string, not null, so an unset option is written to the
        /// row as "".
        /// </summary>
        public string FLOW_UNITS { get; set; } = "";
        public string INFILTRATION { get; set; } = "";
        public string FLOW_ROUTING { get; set; } = "";
        public string LINK_OFFSET { get; set; } = "";
        /// <summary>
        /// Numeric options start at 0 until set, and that 0 is what lands in the row.
        /// </summary>
        public double MIN_SLOPE { get; set; }
        public string SKIP_STEADY_STATE { get; set; } = "";
        public string START_DATE { get; set; } = "";
        public string START_TIME { get; set; } = "";
        public string REPORT_START_DATE { get; set; } = "";
        public string REPORT_START_TIME { get; set; } = "";
        public string END_DATE { get; set; } = "";
        public string END_TIME { get; set; } = "";
        public string SWEEP_START { get; set; } = "";
        public string SWEEP_END { get; set; } = "";
        /// <summary>
        /// DRY_DAYS, MAX_TRIALS and THREADS are int and map to int columns; every other numeric
        /// option is double and maps to a double column.
        /// </summary>
        public int DRY_DAYS { get; set; }
        public string REPORT_STEP { get; set; } = "";
        public string WET_STEP { get; set; } = "";
        public string DRY_STEP { get; set; } = "";
        public string ROUTING_STEP { get; set; } = "";
        public string RULE_STEP { get; set; } = "";
        public string ALLOW_PONDING { get; set; } = "";
        public string INERTIAL_DAMPING { get; set; } = "";
        public double VARIABLE_STEP { get; set; }
        public double LENGTHENING_STEP { get; set; }
        public double MIN_SURFAREA { get; set; }
        public string NORMAL_FLOW_LIMITED { get; set; } = "";
        /// <summary>
        /// IGNORE_GROUNDWATER, IGNORE_PENDING, IGNORE_RDII, IGNORE_ROUTING and IGNORE_SNOWMELT have
        /// no column in GetDataTable and no assignment in SetDataRow, so they live only on this
        /// object.
        /// </summary>
        public string IGNORE_GROUNDWATER { get; set; } = "";
        public string IGNORE_RAINFALL { get; set; } = "";
        public string IGNORE_PENDING { get; set; } = "";
        public string IGNORE_RDII { get; set; } = "";
        public string IGNORE_ROUTING { get; set; } = "";
        public string IGNORE_SNOWMELT { get; set; } = "";
        public string FORCE_MAIN_EQUATION { get; set; } = "";
        public int MAX_TRIALS { get; set; }
        public double HEAD_TOLERANCE { get; set; }
        public double SYS_FLOW_TOL { get; set; }
        public double LAT_FLOW_TOL { get; set; }
        public double MINIMUM_STEP { get; set; }
        public int THREADS { get; set; }

        /// <summary>
        /// Returns a new, empty table on every call, with no rows and no key. There is one column
        /// per mapped property, named exactly as the property, so SetDataRow can index by the same
        /// strings.
        /// </summary>
        public static DataTable GetDataTable()
        {
            // Each {name, type} pair in the initializer becomes a Columns.Add(name, type) call.
            // Repeating a name would throw a DuplicateNameException.
            return new DataTable()
            {
                Columns =
                {
                    {"FLOW_UNITS", typeof(string) },
                    {"INFILTRATION", typeof(string) }, 
                    {"FLOW_ROUTING", typeof(string) },
                    {"LINK_OFFSET", typeof(string) },
                    {"MIN_SLOPE", typeof(double) },
                    {"SKIP_STEADY_STATE", typeof(string) }, 
                    {"START_DATE", typeof(string) },
                    {"START_TIME", typeof(string) },
                    {"REPORT_START_DATE", typeof(string) },
                    {"REPORT_START_TIME", typeof(string) },
                    {"END_DATE", typeof(string) },
                    {"END_TIME", typeof(string) },
                    {"SWEEP_START", typeof(string) },
                    {"SWEEP_END", typeof(string) }, 
                    {"DRY_DAYS", typeof(int) },
                    {"REPORT_STEP", typeof(string) },
                    {"WET_STEP", typeof(string) },
                    {"DRY_STEP", typeof(string) },
                    {"ROUTING_STEP", typeof(string) },
                    {"RULE_STEP", typeof(string) }, 
                    {"ALLOW_PONDING", typeof(string) },
                    {"INERTIAL_DAMPING", typeof(string) },
                    {"VARIABLE_STEP", typeof(double) },
                    {"LENGTHENING_STEP", typeof(double) },
                    {"MIN_SURFAREA", typeof(double) },
                    {"NORMAL_FLOW_LIMITED", typeof(string) },
                    {"IGNORE_RAINFALL", typeof(string) },
                    {"FORCE_MAIN_EQUATION", typeof(string) },
                    {"MAX_TRIALS", typeof(int) },
                    {"HEAD_TOLERANCE", typeof(double) },
                    {"SYS_FLOW_TOL", typeof(double) },
                    {"LAT_FLOW_TOL", typeof(double) },
                    {"MINIMUM_STEP", typeof(double) }, 
                    {"THREADS", typeof(int) }
                }
            };
        }

        /// <summary>
        /// Writes each mapped property into the same-named column of dr. dr must come from a table
        /// with these columns, such as GetDataTable().NewRow(); otherwise the indexer throws an
        /// ArgumentException on the first missing name. The row is only filled, not added to its
        /// table.
        /// </summary>
        public void SetDataRow(DataRow dr)
        {
            // BeginEdit puts the row in edit mode, which holds back events and validation while
            // the many assignments below are made.
            dr.BeginEdit();
            dr["FLOW_UNITS"] = this.FLOW_UNITS;
            dr["INFILTRATION"] = this.INFILTRATION; 
            dr["FLOW_ROUTING"] = this.FLOW_ROUTING;
            dr["LINK_OFFSET"] = this.LINK_OFFSET;
            dr["MIN_SLOPE"] = this.MIN_SLOPE;
            dr["SKIP_STEADY_STATE"] = this.SKIP_STEADY_STATE; 
            dr["START_DATE"] = this.START_DATE;
            dr["START_TIME"] = this.START_TIME;
            dr["REPORT_START_DATE"] = this.REPORT_START_DATE;
            dr["REPORT_START_TIME"] = this.REPORT_START_TIME;
            dr["END_DATE"] = this.END_DATE;
            dr["END_TIME"] = this.END_TIME;
            dr["SWEEP_START"] = this.SWEEP_START;
            dr["SWEEP_END"] = this.SWEEP_END;
            dr["DRY_DAYS"] = this.DRY_DAYS;
            dr["REPORT_STEP"] = this.REPORT_STEP;
            dr["WET_STEP"] = this.WET_STEP;
            dr["DRY_STEP"] = this.DRY_STEP;
            dr["ROUTING_STEP"] = this.ROUTING_STEP;
            dr["RULE_STEP"] = this.RULE_STEP;
            dr["ALLOW_PONDING"] = this.ALLOW_PONDING;
            dr["INERTIAL_DAMPING"] = this.INERTIAL_DAMPING;
            dr["VARIABLE_STEP"] = this.VARIABLE_STEP;
            dr["LENGTHENING_STEP"] = this.LENGTHENING_STEP;
            dr["MIN_SURFAREA"] = this.MIN_SURFAREA;
            dr["NORMAL_FLOW_LIMITED"] = this.NORMAL_FLOW_LIMITED;
            dr["IGNORE_RAINFALL"] = this.IGNORE_RAINFALL;
            dr["FORCE_MAIN_EQUATION"] = this.FORCE_MAIN_EQUATION;
            dr["MAX_TRIALS"] = this.MAX_TRIALS;
            dr["HEAD_TOLERANCE"] = this.HEAD_TOLERANCE;
            dr["SYS_FLOW_TOL"] = this.SYS_FLOW_TOL;
            dr["LAT_FLOW_TOL"] = this.LAT_FLOW_TOL;
            dr["MINIMUM_STEP"] = this.MINIMUM_STEP;
            dr["THREADS"] = this.THREADS;
            // EndEdit leaves edit mode and commits all the proposed values at once.
            dr.EndEdit();
        }


    }
}
