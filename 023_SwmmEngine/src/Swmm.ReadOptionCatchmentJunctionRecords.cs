namespace SwmmEngine
{
    public partial class Swmm
    {
        /// <summary>
        /// Keywords are matched with ==, which is exact and case-sensitive, so "flow_units" is
        /// ignored. A recognised keyword with no second field throws an index error rather than
        /// being skipped. Text values are stored exactly as written, and other readers compare them
        /// literally. For example, INFILTRATION must read "HORTON" exactly for ReadInfiltration to
        /// accept Horton lines.
        /// </summary>
        private void ReadOptions(string[] arr)
        {
            // Each line holds a keyword in field 0 and its value in field 1. Unrecognised keywords
            // are ignored, and a keyword that repeats overwrites the earlier value.
            var opt = arr[0];
            if (opt == "FLOW_UNITS") RunOptions.FLOW_UNITS = arr[1];
            else if (opt == "INFILTRATION") RunOptions.INFILTRATION = arr[1];
            else if (opt == "FLOW_ROUTING") RunOptions.FLOW_ROUTING = arr[1];
            else if (opt == "LINK_OFFSETS") RunOptions.LINK_OFFSET = arr[1];
            else if (opt == "MIN_SLOPE") RunOptions.MIN_SLOPE = Utility.ToDouble(arr[1]);
            else if (opt == "ALLOW_PONDING") RunOptions.ALLOW_PONDING = arr[1];
            else if (opt == "SKIP_STEADY_STATE") RunOptions.SKIP_STEADY_STATE = arr[1];

            else if (opt == "START_DATE") RunOptions.START_DATE = arr[1];
            else if (opt == "START_TIME") RunOptions.START_TIME = arr[1];
            else if (opt == "END_DATE") RunOptions.END_DATE = arr[1];
            else if (opt == "END_TIME") RunOptions.END_TIME = arr[1];

            else if (opt == "REPORT_START_DATE") RunOptions.REPORT_START_DATE = arr[1];
            else if (opt == "REPORT_START_TIME") RunOptions.REPORT_START_TIME = arr[1];
            else if (opt == "SWEEP_START") RunOptions.SWEEP_START = arr[1];
            else if (opt == "SWEEP_END") RunOptions.SWEEP_END = arr[1];
            else if (opt == "DRY_DAYS") RunOptions.DRY_DAYS = Utility.ToInt(arr[1]);
            else if (opt == "REPORT_STEP") RunOptions.REPORT_STEP = arr[1];
            else if (opt == "WET_STEP") RunOptions.WET_STEP = arr[1];
            else if (opt == "DRY_STEP") RunOptions.DRY_STEP = arr[1];
            else if (opt == "ROUTING_STEP") RunOptions.ROUTING_STEP = arr[1];

            else if (opt == "RULE_STEP") RunOptions.RULE_STEP = arr[1];

            else if (opt == "INERTIAL_DAMPING") RunOptions.INERTIAL_DAMPING = arr[1];
            else if (opt == "NORMAL_FLOW_LIMITED") RunOptions.NORMAL_FLOW_LIMITED = arr[1];
            else if (opt == "FORCE_MAIN_EQUATION") RunOptions.FORCE_MAIN_EQUATION = arr[1];
            else if (opt == "VARIABLE_STEP") RunOptions.VARIABLE_STEP = Utility.ToDouble(arr[1]);
            else if (opt == "LENGTHENING_STEP") RunOptions.LENGTHENING_STEP = Utility.ToDouble(arr[1]);
            else if (opt == "MINIMUM_STEP") RunOptions.MINIMUM_STEP = Utility.ToDouble(arr[1]);
            else if (opt == "MAX_TRIALS") RunOptions.MAX_TRIALS = Utility.ToInt(arr[1]);
            else if (opt == "HEAD_TOLERANCE") RunOptions.HEAD_TOLERANCE = Utility.ToDouble(arr[1]);
            else if (opt == "SYS_FLOW_TOL") RunOptions.SYS_FLOW_TOL = Utility.ToDouble(arr[1]);
            else if (opt == "LAT_FLOW_TOL") RunOptions.LAT_FLOW_TOL = Utility.ToDouble(arr[1]);

            else if (opt == "MIN_SURFAREA") RunOptions.MIN_SURFAREA = Utility.ToDouble(arr[1]);

            else if (opt == "IGNORE_RAINFALL") RunOptions.IGNORE_RAINFALL = arr[1];
            else if (opt == "IGNORE_SNOWMELT") RunOptions.IGNORE_SNOWMELT = arr[1];
            else if (opt == "IGNORE_GROUNDWATER") RunOptions.IGNORE_GROUNDWATER = arr[1];
            else if (opt == "IGNORE_RDII") RunOptions.IGNORE_RDII = arr[1];
            else if (opt == "IGNORE_ROUTING") RunOptions.IGNORE_ROUTING = arr[1];

            else if (opt == "THREADS") RunOptions.THREADS = Utility.ToInt(arr[1]);
        }

        /// <summary>
        /// Fields 0 to 3 are read without a length check, so a line with fewer than four fields
        /// throws.
        /// </summary>
        private void ReadRainGage(string[] arr)
        {
            var rain = new RainGage();
            rain.Id = arr[0];
            rain.RainType = arr[1];
            rain.Freq = arr[2];
            rain.SnowFact = Utility.ToDouble(arr[3]);
            // Field 4 is never read here. Field 5 is taken only when the line has at least six
            // fields, so a gauge with no data source keeps its default.
            if (arr.Length > 5) rain.DataSource = arr[5];
            // The description is moved onto this gauge and then cleared, so a comment line before
            // one record is not also applied to the record after it.
            rain.Description = this.currentDescription;
            this.currentDescription = "";
            this.RainGages.Add(rain);
        }

        /// <summary>
        /// Fields 0 to 7 are read without a length check.
        /// </summary>
        private void ReadSubcatchment(string[] arr)
        {
            var sub = new Subcatchment();
            sub.Id = arr[0];
            sub.RGage = arr[1];

            sub.Outlet = arr[2];
            sub.Area = Utility.ToDouble(arr[3]);
            sub.PctImp = Utility.ToDouble(arr[4]);
            sub.Width = Utility.ToDouble(arr[5]);

            sub.PctSlope = Utility.ToDouble(arr[6]);
            sub.CurbLen = Utility.ToDouble(arr[7]);
            // The snow pack name is optional. It is read only when a ninth field exists, so eight
            // fields make the shortest line.
            if (arr.Length > 8) sub.SnowPack = arr[8];
            sub.Description = this.currentDescription;
            this.currentDescription = "";
            this.Subcatchments.Add(sub);
        }

        /// <summary>
        /// Unlike the other readers here, this one does not touch currentDescription. A pending
        /// description therefore passes over sub-area lines and is taken by the next gauge,
        /// catchment or junction.
        /// </summary>
        private void ReadSubArea(string[] arr)
        {
            var sub = new SubArea();
            sub.Subc = arr[0];
            sub.Nimp = Utility.ToDouble(arr[1]);
            sub.Nperv = Utility.ToDouble(arr[2]);

            sub.Simp = Utility.ToDouble(arr[3]);
            sub.Sperv = Utility.ToDouble(arr[4]);
            sub.PctZero = Utility.ToDouble(arr[5]);
            sub.RouteTO = arr[6];
            // PctRoute is optional. With only seven fields it keeps its default.
            if (arr.Length > 7) sub.PctRoute = Utility.ToDouble(arr[7]);
            this.SubAreas.Add(sub);
        }

        /// <summary>
        /// The INFILTRATION option sets how the line's fields are read, not anything in the line
        /// itself. If the option is missing, misspelled or has some other value, the line is
        /// dropped without any error. The Horton layout needs six fields, and the other two layouts
        /// need four.
        /// </summary>
        private void ReadInfiltration(string[] arr)
        {
            if(RunOptions.INFILTRATION == "HORTON")
            {
                var sub = new Horton();
                // Records are tied to a catchment only by the name in field 0. Nothing here checks
                // that the catchment exists.
                sub.Subc = arr[0];
                sub.MaxRate = Utility.ToDouble(arr[1]);
                sub.MinRate = Utility.ToDouble(arr[2]);
                sub.Decay = Utility.ToDouble(arr[3]);
                sub.DryTime = Utility.ToDouble(arr[4]);
                sub.MaxInfil = Utility.ToDouble(arr[5]);
                this.Hortons.Add(sub);
            }
            else if (RunOptions.INFILTRATION == "GREEN_AMPT" || RunOptions.INFILTRATION == "GREEN_AMPT_MOD")
            {
                var sub = new GreenAmpt();
                sub.Subc = arr[0];
                sub.Suction = Utility.ToDouble(arr[1]);
                sub.HydCon = Utility.ToDouble(arr[2]);
                sub.InitDeficit = Utility.ToDouble(arr[3]);
                this.GreenAmpts.Add(sub);
            }
            else if (RunOptions.INFILTRATION == "CURVE_NUMBER")
            {
                var sub = new CurveNumber();
                sub.Subc = arr[0];
                sub.CN = Utility.ToDouble(arr[1]);
                sub.HydCon = Utility.ToDouble(arr[2]);
                sub.DryTime = Utility.ToDouble(arr[3]);
                this.CurveNumbers.Add(sub);
            }

        }

        /// <summary>
        /// Fields 0 to 5 are read without a length check. Any fields after the sixth are ignored.
        /// </summary>
        private void ReadJunction(string[] arr)
        {
            var sub = new Junction();
            sub.Id = arr[0];
            sub.InvElev = Utility.ToDouble(arr[1]);
            sub.MaxDepth = Utility.ToDouble(arr[2]);
            sub.InitDepth = Utility.ToDouble(arr[3]);
            sub.SurDepth = Utility.ToDouble(arr[4]);
            sub.PondArea = Utility.ToDouble(arr[5]);
            // As with gauges and catchments, the pending description is taken and then reset to
            // empty.
            sub.Description = this.currentDescription;
            this.currentDescription = "";
            this.Junctions.Add(sub);
        }

    }
}
