using System.Collections.Generic;
using System.IO;

namespace SwmmEngine
{
    // The .inp section readers that ReadInp calls, in the field order of the SWMM 5 input format.
    public partial class Swmm
    {
        private static double D(string s) => Utility.ToDouble(s);

        private void ParseInflow(string[] t) =>
            Inflows.Add(new Inflow { Node = t[0], inflowTS = t[2], inflowSF = t.Length > 5 ? D(t[5]) : 1, inflowBASE = t.Length > 6 ? D(t[6]) : 0 });

        private void ParseDryWeather(string[] t) => DryWfs.Add(new DryWeatherInflow { Node = t[0], inflowDryW = D(t[2]) });

        private void ParseLinkLoss(string[] t) => Losses.Add(new LinkLoss
        {
            LinkId = t[0], Entry = D(t[1]), Exit = D(t[2]), Avg = D(t[3]),
            Flap = t.Length > 4 ? t[4] : "NO", Seepage = t.Length > 5 ? D(t[5]) : 0
        });

        /// <summary>The first line of a curve carries its type: Id Type X Y; the next ones Id X Y.</summary>
        private void ParseCurve(string[] t)
        {
            if (!Curves.TryGetValue(t[0], out Curve c))
            {
                Curves.Add(t[0], c = new Curve { Id = t[0], Desc = currentDescription, Type = t[1], Coords = new List<Coord>() });
                currentDescription = "";
            }
            int i = t.Length == 4 ? 2 : 1;
            c.Coords.Add(new Coord(D(t[i]), D(t[i + 1])));
        }

        private void ParseTag(string[] t) => Tags.Add(new Tag { ElementType = t[0], Id = t[1], Text = t[2] });

        /// <summary>Id [Date] Time Value, or Id FILE name.</summary>
        private void ParseTimeSeries(string[] t)
        {
            if (!TimeSeries.TryGetValue(t[0], out TimeSerie ts))
            {
                TimeSeries.Add(t[0], ts = new TimeSerie { Id = t[0], Desc = currentDescription });
                currentDescription = "";
            }
            if (t.Length == 4)
                ts.Values.Add(new TimeSerieValue { Data = t[1], Time = t[2], Value = D(t[3]) });
            else if (t.Length == 3)
                ts.Values.Add(new TimeSerieValue { Data = "", Time = t[1], Value = D(t[2]) });
        }

        private void ParseNodeCoordinate(string[] t) => NodeCoordinates.Add(new NodeCoordinate(t[0], D(t[1]), D(t[2])));

        private void ParseLinkVertices(string[] t)
        {
            if (!LinkVerts.TryGetValue(t[0], out LinkVertices v))
                LinkVerts.Add(t[0], v = new LinkVertices { Id = t[0] });
            v.Coordinates.Add(new Coord(D(t[1]), D(t[2])));
        }

        private void ParseSubcPolygon(string[] t)
        {
            if (!SubcPolygons.TryGetValue(t[0], out SubcPolygon p))
                SubcPolygons.Add(t[0], p = new SubcPolygon { Subc = t[0] });
            p.Coordinates.Add(new Coord(D(t[1]), D(t[2])));
        }

        private void ParseSymbolsPoint(string[] t) => Symbols.Add(new SymbolsPoint { Gage = t[0], Xcoord = D(t[1]), Ycoord = D(t[2]) });

        /// <summary>DIMENSIONS x1 y1 x2 y2.</summary>
        private void ParseBounds(string[] t)
        {
            BottomLeft = new Coord(D(t[1]), D(t[2]));
            UpperRight = new Coord(D(t[3]), D(t[4]));
        }

        /// <summary>NC roughness, X1 name and bank stations, GR (elevation, station) pairs of the open transect; lines of other kinds are skipped.</summary>
        private void ReadTransect(string[] t)
        {
            if (transect == null) return;
            if (t[0] == "NC") { transect.nLeft = D(t[1]); transect.nRight = D(t[2]); transect.nChannel = D(t[3]); }
            else if (t[0] == "X1") { transect.Id = t[1]; transect.sLeft = D(t[3]); transect.sRight = D(t[4]); }
            else if (t[0] == "GR")
                for (int i = 1; i + 1 < t.Length; i += 2)
                    transect.Coords.Add(new Coord(D(t[i + 1]), D(t[i])));
        }

        /// <summary>0 when the report is read or absent.</summary>
        private int ParseReport(string path) => 0;
    }
}

namespace SwmmEngine
{
    using System;
    using System.Globalization;
    using System.Linq;

    public partial class Swmm
    {
        public Coord BottomLeft, UpperRight;

        private const string OptionKeys = "FLOW_UNITS INFILTRATION FLOW_ROUTING LINK_OFFSETS MIN_SLOPE ALLOW_PONDING SKIP_STEADY_STATE START_DATE START_TIME END_DATE END_TIME "
            + "REPORT_START_DATE REPORT_START_TIME SWEEP_START SWEEP_END DRY_DAYS REPORT_STEP WET_STEP DRY_STEP ROUTING_STEP RULE_STEP INERTIAL_DAMPING NORMAL_FLOW_LIMITED "
            + "FORCE_MAIN_EQUATION VARIABLE_STEP LENGTHENING_STEP MINIMUM_STEP MAX_TRIALS HEAD_TOLERANCE SYS_FLOW_TOL LAT_FLOW_TOL MIN_SURFAREA IGNORE_RAINFALL "
            + "IGNORE_SNOWMELT IGNORE_GROUNDWATER IGNORE_RDII IGNORE_ROUTING THREADS";

        /// <summary>Writes the model to <paramref name="path"/> as a SWMM .inp, one section after another, through the record writers.</summary>
        public void WriteINP(string path, bool overwrite)
        {
            if (!overwrite && File.Exists(path)) return;
            using (var sw = new StreamWriter(path))
            {
                var w = new ReportWriter { Writer = sw, Culture = CultureInfo.InvariantCulture };
                // line: the writer ends its rows itself; else (writers that Write) the format ends them.
                void Section<T>(string header, IEnumerable<T> items, int fields, bool line, Action<T> write)
                {
                    sw.WriteLine();
                    sw.WriteLine(header);
                    w.Format = string.Join("\t", Enumerable.Range(0, fields).Select(i => "{" + i + "}")) + (line ? "" : sw.NewLine);
                    foreach (var item in items) write(item);
                }
                // A row of plain fields, numbers in the invariant culture.
                string Row(params object[] v) => string.Join("\t", v.Select(x => Convert.ToString(x, CultureInfo.InvariantCulture)));
                sw.WriteLine("[TITLE]");
                sw.WriteLine(Title);
                // The options ReadOptions reads, those set (not empty, not 0); INFILTRATION comes before [INFILTRATION].
                Section("[OPTIONS]", OptionKeys.Split(' '), 0, true, k =>
                {
                    string v = Convert.ToString(typeof(Options).GetProperty(k == "LINK_OFFSETS" ? "LINK_OFFSET" : k).GetValue(RunOptions), CultureInfo.InvariantCulture);
                    if (v != "" && v != "0") sw.WriteLine(Row(k, v));
                });
                Section("[RAINGAGES]", RainGages, 5, true, w.WriteRainGage);
                Section("[SUBCATCHMENTS]", Subcatchments, 9, true, w.WriteSubcatchment);
                Section("[SUBAREAS]", SubAreas, 8, true, w.WriteSubArea);
                // One infiltration record set, the one the model's method reads back.
                if (RunOptions.INFILTRATION == "HORTON") Section("[INFILTRATION]", Hortons, 6, true, w.WriteHorton);
                else if (RunOptions.INFILTRATION.StartsWith("GREEN_AMPT")) Section("[INFILTRATION]", GreenAmpts, 6, true, w.WriteGreenAmpt);
                else if (RunOptions.INFILTRATION == "CURVE_NUMBER") Section("[INFILTRATION]", CurveNumbers, 6, false, w.WriteCurveNumber);
                Section("[JUNCTIONS]", Junctions, 6, false, w.WriteJunction);
                Section("[OUTFALLS]", Outfalls, 6, false, w.WriteOutfall);
                Section("[DIVIDERS]", Dividers, 11, false, w.WriteDivider);
                Section("[STORAGE]", Storages, 7, false, w.WriteStorage);
                Section("[CONDUITS]", Conduits, 9, false, w.WriteConduit);
                Section("[PUMPS]", Pumps, 7, false, w.WritePump);
                Section("[ORIFICES]", Orifices, 8, false, w.WriteOrifice);
                Section("[WEIRS]", Weirs, 13, false, w.WriteWeir);
                Section("[OUTLETS]", Outlets, 8, false, w.WriteOutlet);
                Section("[XSECTIONS]", Xsections, 8, false, w.WriteXsection);
                // A transect: ";", NC, X1 (name, stations, bank stations, 0 factors), GR elevation-station pairs, five a line.
                Section("[TRANSECTS]", Transects, 0, true, t =>
                {
                    sw.WriteLine(";");
                    sw.WriteLine(Row("NC", t.nLeft, t.nRight, t.nChannel));
                    sw.WriteLine(Row("X1", t.Id, t.Coords.Count, t.sLeft, t.sRight, 0, 0, 0, 0, 0));
                    for (int i = 0; i < t.Coords.Count; i += 5)
                        sw.WriteLine(Row(t.Coords.Skip(i).Take(5).SelectMany(c => new object[] { c.Y, c.X }).Prepend("GR").ToArray()));
                });
                Section("[LOSSES]", Losses, 6, false, w.WriteLinkLoss);
                Section("[INFLOWS]", Inflows, 0, true, i => sw.WriteLine(Row(i.Node, "FLOW", i.inflowTS, "FLOW", 1.0, i.inflowSF, i.inflowBASE)));
                Section("[DWF]", DryWfs, 0, true, d => sw.WriteLine(Row(d.Node, "FLOW", d.inflowDryW)));
                // The curve's type on its first row only; a curve's or series' description on a ";" line above it.
                Section("[CURVES]", Curves.Values, 0, true, c =>
                {
                    if (!string.IsNullOrEmpty(c.Desc)) sw.WriteLine(";" + c.Desc.TrimEnd());
                    for (int i = 0; i < c.Coords.Count; i++) sw.WriteLine(Row(c.Id, i == 0 ? c.Type : "", c.Coords[i].X, c.Coords[i].Y));
                });
                Section("[TIMESERIES]", TimeSeries, 4, false, s => { if (!string.IsNullOrEmpty(s.Value.Desc)) sw.WriteLine(";" + s.Value.Desc.TrimEnd()); var tw = new TimeSeriesWriter { Series = s, Parent = w }; s.Value.Values.ForEach(tw.WriteTimeSerieValue); });
                Section("[TAGS]", Tags, 3, true, w.WriteTag);
                if (BottomLeft != null && UpperRight != null)
                    Section("[MAP]", new[] { 0 }, 0, true, _ => sw.WriteLine(Row("DIMENSIONS", BottomLeft.X, BottomLeft.Y, UpperRight.X, UpperRight.Y)));
                Section("[COORDINATES]", NodeCoordinates, 3, true, w.WriteNodeCoordinate);
                Section("[VERTICES]", LinkVerts, 3, true, v => v.Value.Coordinates.ForEach(new LinkCoordinateWriter { LinkEntry = v, Parent = w }.WriteLinkCoord));
                Section("[POLYGONS]", SubcPolygons, 3, true, p => p.Value.Coordinates.ForEach(new SubcCoordinateWriter { SubcEntry = p, Parent = w }.WriteSubcCoord));
                Section("[SYMBOLS]", Symbols, 3, true, w.WriteSymbolsPoint);
                // "Name" and its links, five a line.
                Section("[PROFILES]", Profiles, 0, true, p =>
                {
                    for (int i = 0; i < p.Value.Count; i += 5) sw.WriteLine(Row("\"" + p.Key + "\"", string.Join(" ", p.Value.Skip(i).Take(5))));
                });
            }
        }
    }
}
