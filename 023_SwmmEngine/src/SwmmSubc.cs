/*
 * Holds one subcatchment's input sections (the subcatchment record, its sub-area record, one
 * optional infiltration record, polygon vertices and a result list) and turns them into rows of a
 * custom property grid. Both methods read the same fields and unit labels and append rows in a
 * fixed order. Each picks at most one infiltration block by an exact match on InfilMethod.
 * GetPropertyCollection passes true as the fourth argument on every row and includes Tag,
 * PctImperv, Snowpack and CurbLen. GetCDPropertyCollection passes false on input rows, attaches
 * combobox choices for rain gage, outlet and RouteTo, and shows result rows only once the result
 * has a non-empty Id, as the other method does.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using PropertyGridEx;
using SwmmEngine;
using SwmmEngine.Properties;
using System.Runtime.CompilerServices;

namespace SwmmEngine
{
    /// <summary>
    /// Groups the records for one subcatchment; SUBC and SUBAREA start as new objects, while the
    /// three infiltration records start null and only the one selected by InfilMethod is read by
    /// the grid methods.
    /// </summary>
    public class SwmmSubc
    {
        /// <summary>
        /// Both grid methods dereference SUBC and SUBC.Result, so setting SUBC to null through the
        /// setter makes them throw NullReferenceException.
        /// </summary>
        public Subcatchment SUBC { get; set; } = new Subcatchment();// SUBCATCHMENTS
        public SubArea SUBAREA { get; set; } = new SubArea();// SUBAREAS
        /// <summary>
        /// Read only by the Curve-Number rows; with no assignment it stays null, and that null
        /// becomes the row target.
        /// </summary>
        public CurveNumber CurveNumberValue { get; set; }//Curve_Number or  null
        public Horton HORTON { get; set; }  // or null
        public GreenAmpt GAMPT { get; set; }  // or null

        /// <summary>
        /// Name has no setter; it reads SUBC.Id, so it follows any rename of the record or any
        /// replacement of SUBC.
        /// </summary>
        public string Name { 
            get
            { return SUBC.Id; }
        }

        /// <summary>
        /// Compared by exact, case-sensitive equality with "-Horton", "-Green-Ampt" and
        /// "-Curve-Number"; null or any other text adds no infiltration rows, and since the three
        /// values differ, at most one block runs per call.
        /// </summary>
        public string InfilMethod { get; set; }

        /// <summary>
        /// Starts as an empty polygon; neither grid method reads it.
        /// </summary>
        public SubcPolygon Vertices { get; set; } = new SubcPolygon();// Polygons
        /// <summary>
        /// A public field initialized to an empty list, so callers can add results without a null
        /// check.
        /// </summary>
        public List<SwmmSubcResult> Results = new List<SwmmSubcResult>();


        /// <summary>
        /// Builds the rows for the plain view, passing true as the fourth argument and "Right" as
        /// the fifth on every row. Rows are appended in a fixed sequence: subcatchment fields,
        /// sub-area fields, the infiltration block, snowpack and curb length, then results. They
        /// land in items in that order.
        /// </summary>
        public void GetPropertyCollection(CustomPropertyCollection items, UdmStrings udm)
        {
            // Each section object is put into an object local once, because Add takes its target
            // by ref; every subcatchment row shares IDproper, every sub-area row shares Mfloat,
            // and so on.
            object IDproper = SUBC;
            object Mright = SUBC.Result;
            object Mfloat = SUBAREA;
            object OPTproper = CurveNumberValue;
            object INprop = HORTON;
            object LOADINGproper = GAMPT;
            // Unit labels are read once and spliced into row names and descriptions; with
            // u_area_subc of "ha" the row is named "Area [ha]", so row names change with the unit
            // system.
            var u_flow = udm.u_flow;
            var u_volume = udm.u_volume;
            var u_length = udm.u_length;
            var u_intensity = udm.u_intensity;
            var u_rain = udm.u_rain;
            var u_area_subc = udm.u_area_subc;


            items.Add("Name", ref IDproper, "SUBCATCHMENTS----------------", true, "ID", "Subcatchment name", true);
            {
                items.Add("Description", ref IDproper, "Description", true, "Right", "", true);
                items.Add("Tag", ref IDproper, "Tag", true, "Right", "Optional label used to categorize the subcatchment", true);
                items.Add("Raingage", ref IDproper, "Rain gage", true, "Right", "Name of rain gage used by subcatchment", true);
                items.Add("Outlet Node", ref IDproper, "Outlet node", true, "Right", "Outlet node name (node/subcatchment/junction/storage/outfall)", true);
                items.Add($"Area [{u_area_subc}]", ref IDproper, "Catchment area", true, "Right", $"Area of subcatchment in selected user units [{u_area_subc}]", true);
                items.Add($"Width [{u_length}]", ref IDproper, "Characteristic width", true, "Right", $"Overland flow width of subcatchment in selected user units [{u_length}]", true);
                items.Add("%Slope", ref IDproper, "Pct. slope of the subcatchment", true, "Right", "Avergae percent slope of subcatchment [%]", true);
                items.Add("PctImperv", ref IDproper, "Pct. impervious area", true, "Right", "Percent of subcatchment area not pervious [%]", true);

                {
                    // The seven sub-area rows all target SUBAREA through Mfloat.
                    items.Add("N-Imperv", ref Mfloat, "Roughness of impervious", true, "Right", "Manning's roughness coefficient (n) for overland flow over the subcatchment's impervious sub-area", true);
                    items.Add("N-Perv", ref Mfloat, "Roughness of pervious", true, "Right", "Manning's roughness coefficient (n) for flow over the pervious sub-area", true);
                    items.Add($"S-Imperv [{u_rain}]", ref Mfloat, "Roughness-adjusted shrinkage", true, "Right", $"Surface depth of impervious sub-area where no runoff begins [{u_rain}]", true);
                    items.Add($"S-Perv [{u_rain}]", ref Mfloat, "Depth of depression storage", true, "Right", $"Surface depth of pervious sub-area where runoff begins [{u_rain}]", true);
                    items.Add("PctZero", ref Mfloat, "Percent zero impervious", true, "Right", "Percent of impervious area with no depression storage", true);
                    items.Add("RouteTo", ref Mfloat, "Routing to", true, "Right", "Guide for routing runoff from the pervious sub-area onto the impervious sub-area [IMPERV/PERV/OUTLET]", true);
                    items.Add("%Routed", ref Mfloat, "Percent runon routed", true, "Right", "Percent of runoff from the pervious sub-area routed onto the impervious sub-area [%]", true);

                    // In this view every Horton row name carries a -Horton suffix, the drying time
                    // included.
                    if (InfilMethod == "-Horton")
                    {
                        // The header row uses the Add overload with no target object and labels
                        // the block with the method name.
                        items.Add("INFILTRATION-------", "HORTON", true, "Right", "", true);
                        items.Add($"-Max. infil Horton [{u_intensity}]", ref INprop, "Maximum infiltration rate", true, "Right", $"Maximum infiltration rate on the Horton curve [{u_intensity}]", true);
                        items.Add($"-Min. infil -Horton [{u_intensity}]", ref INprop, "Minimum infiltration rate", true, "Right", $"Minimum infiltration rate on the Horton curve [{u_intensity}]", true);
                        items.Add("-Decay const -Horton", ref INprop, "Decay constant", true, "Right", "Rate constant of infiltration decay on the Horton curve", true);
                        items.Add("-Drying time -Horton", ref INprop, "Drying time", true, "Right", "Time in days for a fully saturated soil to completely dry", true);
                        items.Add($"-Max. volume -Horton [{u_rain}]", ref INprop, "Maximum infiltration volume", true, "Right", $"Maximum infiltration volume possible [{u_rain}]", true);
                    }

                    if (InfilMethod == "-Green-Ampt")
                    {
                        items.Add("INFILTRATION-------", "GREEN_AMPT", true, "Right", "", true);
                        // The three Green-Ampt rows target GAMPT through LOADINGproper.
                        items.Add($"-Soil Carrying [{u_rain}]", ref LOADINGproper, "Soil’s capillary draw", true, "Right", $"The water potential of the soil at the wetting front [{u_rain}]", true);
                        items.Add($"-Hydraulic conductivity [{u_intensity}]", ref LOADINGproper, "Hydraulic conductivity", true, "Right", $"Soil’s saturated hydraulic conductivity [{u_intensity}]", true);
                        items.Add("-Initial deficit", ref LOADINGproper, "Initial deficit", true, "Right", $"Difference between porosity and initial water content.  That is, ψ≡κc²(φ₀−θ₁)  [fraction]", true);
                    }

                    if (InfilMethod == "-Curve-Number")
                    {
                        items.Add("INFILTRATION-------", "CURVE_NUMBER", true, "Right", "", true);
                        // CurveNum and the drying time both target CurveNumberValue through
                        // OPTproper.
                        items.Add("CurveNum", ref OPTproper, "CurveNum", true, "Right", "SCS runoff curve number", true);
                        items.Add("-Drying time", ref OPTproper, "Drying time", true, "Right", "Time in days for a fully saturated soil to completely dry", true);
                    }

                    // Snowpack and CurbLen go back to the subcatchment record after the
                    // infiltration block, so they follow whichever block was added.
                    items.Add("Snowpack", ref IDproper, "Name of snowpack", true, "Right", "Name of snow melt accumulation and melting parameters", true);
                    items.Add("CurbLen", ref IDproper, "Pct. impervious with storage", true, "Right", "Total length of all street curbs in the subcatchment", true);

                    // Result rows need SUBC.Result.Id to be neither null nor empty; an Id of ""
                    // adds nothing. SUBC.Result itself must not be null, since reading Id would
                    // throw.
                    if (SUBC.Result.Id != null && SUBC.Result.Id != string.Empty)
                    {
                        items.Add($"Total precip [{u_rain}]", ref Mright, "TotalPrecip", true, "Right", $"Total precipitation [{u_rain}]", true);
                        items.Add($"Total runon [{u_rain}]", ref Mright, "TotalRunon", true, "Right", $"Total runon from other subcatchments [{u_rain}]", true);
                        items.Add($"Total evap [{u_rain}]", ref Mright, "TotalEvap", true, "Right", $"Total evaporation [{u_rain}]", true);
                        items.Add($"Total infil [{u_rain}]", ref Mright, "TotalInfil", true, "Right", $"Total infiltration [{u_rain}]", true);
                        items.Add($"Imperv runoff [{u_rain}]", ref Mright, "ImpervRunoff", true, "Right", $"Runoff from the impervious sub-area [{u_rain}]", true);
                        items.Add($"Perv runoff [{u_rain}]", ref Mright, "PervRunoff", true, "Right", $"Runoff from the pervious sub-area [{u_rain}]", true);
                        items.Add($"Total runoff [{u_rain}]", ref Mright, "TotalRunoffDepth", true, "Right", $"Total runoff depth [{u_rain}]", true);
                        // The two total-runoff rows share their prefix and differ only by unit
                        // label: depth in u_rain, volume in u_volume.
                        items.Add($"Total runoff [{u_volume}]", ref Mright, "TotalRunoffVolume", true, "Right", $"Total runoff volume [{u_volume}]", true);
                        items.Add($"Peak runoff [{u_flow}]", ref Mright, "PeakRunoff", true, "Right", $"Peak runoff rate [{u_flow}]", true);
                        // No unit suffix, since the row is a ratio of total runoff to total
                        // precipitation.
                        items.Add("Runoff coeff.", ref Mright, "RunoffCoeff", true, "Right", "Ratio of total runoff to total precipitation", true);
                    }
                }
            }

        }

        /// <summary>
        /// Builds the rows for the editable view. Input rows pass false as the fourth argument and
        /// checkField as the fifth. Infiltration rows use "yes", and result rows pass true with
        /// "no". The gages and outlets lists feed combobox choices and must be non-null, since
        /// ToArray is called on both. This list has no Tag, PctImperv, Snowpack or CurbLen rows.
        /// </summary>
        public void GetCDPropertyCollection(CustomPropertyCollection items, UdmStrings udm, List<string> gages, List<string> outlets)
        {
            object IDproper = SUBC;
            object Mright = SUBC.Result;
            object Mfloat = SUBAREA;
            object OPTproper = CurveNumberValue;
            object INprop = HORTON;
            object LOADINGproper = GAMPT;
            var u_flow = udm.u_flow;
            var u_volume = udm.u_volume;
            var u_length = udm.u_length;
            var u_intensity = udm.u_intensity;
            var u_rain = udm.u_rain;
            var u_area_subc = udm.u_area_subc;
            // These strings fill the argument slot where GetPropertyCollection passes "Right".
            var yes = "yes";
            var no = "no";
            var checkField = "checkField";

            // Name passes false here, while the Description row below keeps true.
            items.Add("Name", ref IDproper, "SUBCATCHMENTS----------------", false, checkField, "Subcatchment name", true);

            {
                items.Add("Description", ref IDproper, "Description", true, checkField, "", true);
                items.Add("Raingage", ref IDproper, "Rain gage", false, checkField, "Name of rain gage used by subcatchment", true);  // Combobox
                // Choices must be set right after its Add, because items[items.Count - 1] is
                // simply the last row; adding another row first would attach the gage list to the
                // wrong row. ToArray copies the list, so later changes to gages do not reach this
                // row.
                items[items.Count - 1].Choices = new CustomChoices(gages.ToArray());
                items.Add("Outlet Node", ref IDproper, "Outlet node", false, checkField, "Outlet node name (node/subcatchment/junction/storage/outfall)", true);  //Combobox
                // Same last-row pattern, attaching the outlet names to the Outlet Node row.
                items[items.Count - 1].Choices = new CustomChoices(outlets.ToArray());
                items.Add($"Area [{u_area_subc}]", ref IDproper, "Catchment area", false, checkField, $"Area of subcatchment in selected user units [{u_area_subc}]", true);
                items.Add($"Width [{u_length}]", ref IDproper, "Characteristic width", false, checkField, $"Overland flow width of subcatchment in selected user units [{u_length}]", true);
                items.Add("%Slope", ref IDproper, "Pct. slope of the subcatchment", false, checkField, "Avergae percent slope of subcatchment [%]", true);

                {
                    items.Add("N-Imperv", ref Mfloat, "n for impervious", false, checkField, "Manning's roughness coefficient (n) for overland flow over the subcatchment's impervious sub-area", true);
                    items.Add("N-Perv", ref Mfloat, "n for pervious", false, checkField, "Manning's roughness coefficient (n) for flow over the pervious sub-area", true);
                    items.Add($"S-Imperv [{u_rain}]", ref Mfloat, "Roughness-adjusted shrinkage", false, checkField, $"Surface depth of impervious sub-area where no runoff begins [{u_rain}]", true);
                    items.Add($"S-Perv [{u_rain}]", ref Mfloat, "Depth of depression storage", false, checkField, $"Surface depth of pervious sub-area where runoff begins [{u_rain}]", true);
                    items.Add("PctZero", ref Mfloat, "Percent zero impervious", false, checkField, "Percent of impervious area with no depression storage", true);
                    items.Add("RouteTo", ref Mfloat, "Routing to", false, checkField, "Guide for routing runoff from the pervious sub-area onto the impervious sub-area [IMPERV/PERV/OUTLET]", true); // Combobox
                    // The three values match those listed in the RouteTo description, so the
                    // combobox offers exactly those choices.
                    string[] stringArray = new string[3]
                    {
                        "IMPERV",
                        "PERV",
                        "OUTLET"
                    };
                    // Attached to the RouteTo row just added; the %Routed row must come after this
                    // line.
                    items[items.Count - 1].Choices = new CustomChoices(stringArray);
                    items.Add("%Routed", ref Mfloat, "Percent runon routed", false, checkField, "Percent of runoff from the pervious sub-area routed onto the impervious sub-area [%]", true);

                    if (InfilMethod == "-Horton")
                    {
                        // The parameter rows pass false, like the Green-Ampt and Curve Number
                        // rows below, so they can be edited in this grid.
                        items.Add("INFILTRATION-------", "HORTON", true, yes, "", true);
                        items.Add($"-Max. infil Horton [{u_intensity}]", ref INprop, "Maximum infiltration rate", false, yes, $"Maximum infiltration rate on the Horton curve [{u_intensity}]", true);
                        items.Add($"-Min. infil -Horton [{u_intensity}]", ref INprop, "Minimum infiltration rate", false, yes, $"Minimum infiltration rate on the Horton curve [{u_intensity}]", true);
                        items.Add("-Decay const -Horton", ref INprop, "Decay constant", false, yes, "Rate constant of infiltration decay on the Horton curve", true);
                        // Here the Horton drying time is named "-Drying time", the same as the
                        // Curve-Number row; only one infiltration block runs per call, so the two
                        // names never meet in one list.
                        items.Add("-Drying time", ref INprop, "Drying time", false, yes, "Time in days for a fully saturated soil to completely dry", true);
                        items.Add($"-Max. volume -Horton [{u_rain}]", ref INprop, "Maximum infiltration volume", false, yes, $"Maximum infiltration volume possible [{u_rain}]", true);
                    }

                    if (InfilMethod == "-Green-Ampt")
                    {
                        items.Add("INFILTRATION-------", "GREEN_AMPT", true, yes, "", true);
                        // Same three Green-Ampt parameters as the plain view, targeting GAMPT
                        // through LOADINGproper.
                        items.Add($"-Soil Carrying [{u_rain}]", ref LOADINGproper, "Soil’s capillary draw", false, yes, $"The water potential of the soil at the wetting front [{u_rain}]", true);
                        items.Add($"-Hydraulic conductivity [{u_intensity}]", ref LOADINGproper, "Hydraulic conductivity", false, yes, $"Soil’s saturated hydraulic conductivity [{u_intensity}]", true);
                        items.Add("-Initial deficit", ref LOADINGproper, "Initial deficit", false, yes, $"Difference between porosity and initial water content.  That is, ψ≡κc²(φ₀−θ₁)  [fraction]", true);
                    }

                    if (InfilMethod == "-Curve-Number")
                    {
                        items.Add("INFILTRATION-------", "CURVE_NUMBER", true, yes, "", true);
                        // Both Curve-Number rows target CurveNumberValue through OPTproper.
                        items.Add("CurveNum", ref OPTproper, "CurveNum", false, yes, "SCS runoff curve number", true);
                        items.Add("-Drying time", ref OPTproper, "Drying time", false, yes, "Time in days for a fully saturated soil to completely dry", true);
                    }

                    // Same guard as in GetPropertyCollection; these rows keep true and "no",
                    // unlike the input rows above.
                    if (SUBC.Result.Id != null && SUBC.Result.Id != string.Empty)
                    {
                        items.Add($"Total precip [{u_rain}]", ref Mright, "TotalPrecip", true, no, $"Total precipitation [{u_rain}]", true);
                        items.Add($"Total runon [{u_rain}]", ref Mright, "TotalRunon", true, no, $"Total runon from other subcatchments [{u_rain}]", true);
                        items.Add($"Total evap [{u_rain}]", ref Mright, "TotalEvap", true, no, $"Total evaporation [{u_rain}]", true);
                        items.Add($"Total infil [{u_rain}]", ref Mright, "TotalInfil", true, no, $"Total infiltration [{u_rain}]", true);
                        items.Add($"Imperv runoff [{u_rain}]", ref Mright, "ImpervRunoff", true, no, $"Runoff from the impervious sub-area [{u_rain}]", true);
                        items.Add($"Perv runoff [{u_rain}]", ref Mright, "PervRunoff", true, no, $"Runoff from the pervious sub-area [{u_rain}]", true);
                        items.Add($"Total runoff [{u_rain}]", ref Mright, "TotalRunoffDepth", true, no, $"Total runoff depth [{u_rain}]", true);
                        items.Add($"Total runoff [{u_volume}]", ref Mright, "TotalRunoffVolume", true, no, $"Total runoff volume [{u_volume}]", true);
                        items.Add($"Peak runoff [{u_flow}]", ref Mright, "PeakRunoff", true, no, $"Peak runoff rate [{u_flow}]", true);
                        items.Add("Runoff coeff.", ref Mright, "RunoffCoeff", true, no, "Ratio of total runoff to total precipitation", true);
                    }
                }
            }

        }
    }
}
