/*
 * Wraps a Curve, turns its free-text Type into a CURVE_TYPE, and uses that kind to pick x and y
 * axis labels. GetCurveType sets one bit for each family keyword found in the upper-cased Type and
 * dispatches on the sum. Within a family it looks for a sub-kind word, and some families fall back
 * to the first character of Desc. GetLabels calls GetCurveType and writes both labels through ref
 * parameters, taking unit text from a UdmStrings. Both methods read the wrapped Curve at call
 * time, so changing its Type or Desc changes their answers.
 */
using System;
using System.Linq;

namespace SwmmEngine
{
    public class SwmmCurve
    {
        /// <summary>
        /// Set by the constructor and replaceable through CURVE. Name, GetCurveType and GetLabels
        /// all dereference it, so a null here throws when they run.
        /// </summary>
        Curve _curve;
        public Curve CURVE { get => _curve; set => _curve = value; }
        public string Name
        {
            get
            {
                return this.CURVE.Id;
            }
        }
        public SwmmCurve(Curve curve)
        {
            CURVE = curve;
        }
        /// <summary>
        /// Returns Empty whenever the type text does not contain exactly one of the seven keywords,
        /// or names no recognised sub-kind.
        /// </summary>
        public CURVE_TYPE GetCurveType()
        {
            // Each keyword sets its own bit, so text naming one keyword yields exactly one of 1, 2,
            // 4, 8, 16, 32 or 64 and the switch dispatches on it.
            int count = 0;
            // Holds the first character of Desc, or '\0' when Desc is null or empty. Only the
            // Storage and Tidal families consult it, and only after no sub-kind word matched.
            char msg = '\0';
            // Upper-casing makes every Contains test below case-insensitive. For example, "Storage
            // Tabular" becomes "STORAGE TABULAR", sets count to 1 and returns Tabular. A null Type
            // throws here.
            string cc = CURVE.Type.ToUpper();
            if (cc.Contains("STORAGE")) count += 1;
            if (cc.Contains("SHAPE")) count += 2;
            if (cc.Contains("DIVERSION")) count += 4;
            if (cc.Contains("TIDAL")) count += 8;
            if (cc.Contains("RATING")) count += 16;
            if (cc.Contains("CONTROL")) count += 32;
            if (cc.Contains("TIMESERIES")) count += 64;
            if (CURVE.Desc != null && CURVE.Desc.Length > 0) msg = CURVE.Desc[0];
            switch (count)
            {
                case 1:
                    // The tests run in order, so text holding both PARABOLIC and POWER yields
                    // Parabolic, and a named form always wins over the description character.
                    if (cc.Contains("PARABOLIC")) return CURVE_TYPE.Parabolic;
                    if (cc.Contains("POWER")) return CURVE_TYPE.Power;
                    if (cc.Contains("TABULAR")) return CURVE_TYPE.Tabular;
                    if (msg == Module1.aad<char>(1314086933)) return CURVE_TYPE.Power;
                    if (msg == Module1.aae<char>(569614746)) return CURVE_TYPE.Parabolic;
                    return CURVE_TYPE.Empty;
                // These Contains tests pick the shape form named alongside "SHAPE", and the case
                // ends in Empty when none is named.
                case 2:
                    if (cc.Contains("TRIANGULAR" )) return CURVE_TYPE.Triangle;
                    if (cc.Contains("RECTANGULAR")) return CURVE_TYPE.Rectangular;
                    if (cc.Contains("TRAPEZOIDAL")) return CURVE_TYPE.Trapezoid;
                    if (cc.Contains("IRREGULAR"  )) return CURVE_TYPE.Irregular;
                    return CURVE_TYPE.Empty;
                case 4:
                    // Order matters here too: "DIVERSION TABULAR WEIR" returns Tabular, because
                    // TABULAR is tested before WEIR.
                    if (cc.Contains("OVERFLOW"   )) return CURVE_TYPE.Overflow;
                    if (cc.Contains("CUTOFF"     )) return CURVE_TYPE.Cutoff;
                    if (cc.Contains("TABULAR"    )) return CURVE_TYPE.Tabular;
                    if (cc.Contains("WEIR"       )) return CURVE_TYPE.Weir;
                    if (cc.Contains("INFLOW"     )) return CURVE_TYPE.Inflow;
                    // Each break in this switch goes to the final return, so a family with no
                    // recognised sub-kind yields Empty, as cases 1 and 2 do explicitly.
                    break;
                case 8:
                    if (cc.Contains("TABULAR")) return CURVE_TYPE.Tabular;
                    if (cc.Contains("HOURLY"    )) return CURVE_TYPE.HourlyAdjust;
                    if (cc.Contains("MONTHLY")) return CURVE_TYPE.MonthlyAdjust;
                    if (msg == Module1.aae<char>(569614746)) return CURVE_TYPE.HourlyAdjust;
                    if (msg == Module1.aae<char>(1928287692)) return CURVE_TYPE.MonthlyAdjust;
                    break;
                case 16:
                    if (cc.Contains("TABULAR")) return CURVE_TYPE.Tabular;
                    if (cc.Contains("SCALE"   )) return CURVE_TYPE.Scale;
                    break;
                case 32:
                    if (cc.Contains("TABULAR")) return CURVE_TYPE.Tabular;
                    break;
                case 64:
                    // Unlike the other families, TABULAR under TIMESERIES maps to TimeTable rather
                    // than Tabular, and GetLabels gives TimeTable its own x label.
                    if (cc.Contains("TABULAR" )) return CURVE_TYPE.TimeTable;
                    if (cc.Contains("FILE"    )) return CURVE_TYPE.TimeFile;
                    break;
            }
            // Also reached by any sum that is not a single bit, such as "TIDAL CONTROL" giving 8 +
            // 32 = 40, and by 0 when no family keyword is present.
            return CURVE_TYPE.Empty;
        }
        /// <summary>
        /// Runs GetCurveType once, and each branch then assigns both labels and returns. A kind
        /// with no branch here, Empty included, leaves xlabel and ylabel exactly as the caller
        /// passed them. udm is read only by branches that use unit text, so a null udm fails only
        /// for those kinds.
        /// </summary>
        public void GetLabels(ref string xlabel, ref string ylabel, UdmStrings udm)
        {
            CURVE_TYPE ctype = GetCurveType();
            if (ctype == CURVE_TYPE.Weir)
            {
                xlabel = Module1.aaf<string>(687887337);
                ylabel = Module1.aab<string>(-1690350533);
                return;
            }
            if (ctype == CURVE_TYPE.Overflow)
            {
                xlabel = Module1.aae<string>(1461261333);
                ylabel = Module1.aac<string>(767301263);
                return;
            }
            if (ctype == CURVE_TYPE.Trapezoid)
            {
                xlabel = Module1.aad<string>(821538058);
                ylabel = Module1.aab<string>(132535369);
                return;
            }
            if (ctype == CURVE_TYPE.Rectangular)
            {
                xlabel = Module1.aab<string>(132535369);
                ylabel = Module1.aab<string>(-1690350533);
                return;
            }
            if (ctype == CURVE_TYPE.Triangle)
            {
                xlabel = Module1.aab<string>(132535369);
                ylabel = Module1.aaf<string>(1462290094);
                return;
            }
            if (ctype == CURVE_TYPE.Inflow)
            {
                xlabel = Module1.aab<string>(132535369);
                ylabel = Module1.aae<string>(-1397042860);
                return;
            }
            if (ctype == CURVE_TYPE.Storage)
            {
                xlabel = udm.u_length;
                ylabel = udm.u_area;
                return;
            }
            if (ctype == CURVE_TYPE.Parabolic)
            {
                xlabel = udm.u_length;
                ylabel = Module1.aae<string>(242482689);
                return;
            }
            if (ctype == CURVE_TYPE.Power)
            {
                xlabel = Module1.aaf<string>(2000634110);
                ylabel = Module1.aad<string>(-952646860);
                return;
            }
            if (ctype == CURVE_TYPE.Irregular)
            {
                xlabel = Module1.aaf<string>(101388956);
                ylabel = Module1.aaf<string>(1869594938);
                return;
            }
            if (ctype == CURVE_TYPE.Diveter)
            {
                xlabel = udm.u_flow;
                ylabel = udm.u_flow;
                return;
            }
            if (ctype == CURVE_TYPE.HourlyAdjust)
            {
                xlabel = Module1.aad<string>(-1798924610);
                ylabel = Module1.aaf<string>(-71475655);
                return;
            }
            if (ctype == CURVE_TYPE.MonthlyAdjust)
            {
                xlabel = Module1.aad<string>(479717953);
                ylabel = Module1.aae<string>(-199560392);
                return;
            }
            if (ctype == CURVE_TYPE.Scale)
            {
                xlabel = udm.u_length;
                ylabel = Module1.aan<string>(880015986);
                return;
            }
            if (ctype == CURVE_TYPE.Cutoff)
            {
                xlabel = udm.u_length;
                ylabel = Module1.aae<string>(29805076);
                return;
            }
            // The Storage, Diversion, Tidal, Rating and Control families all return Tabular, so
            // they share these labels. For example, "Rating Tabular" gives count 16 and returns
            // Tabular, and y becomes udm.u_flow.
            if (ctype == CURVE_TYPE.Tabular)
            {
                xlabel = Module1.aam<string>(913021271);
                ylabel = udm.u_flow;
                return;
            }
            if (ctype == CURVE_TYPE.TimeTable)
            {
                xlabel = Module1.aan<string>(1062376725);
                ylabel = udm.u_flow;
                return;
            }
            if (ctype == CURVE_TYPE.TimeFile)
            {
                xlabel = Module1.aan<string>(1062376725);
                ylabel = Module1.aac<string>(120629751);
                return;
            }
        }
    }
}
