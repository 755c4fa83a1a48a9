/*
 * Holds the model's element collections, turns tabular input rows into curves, time series and
 * tags, and writes several element kinds back out as formatted text lines. Each Add method takes
 * one row of string cells, checks its length, builds an object and registers it in a collection;
 * the int-returning ones give 1 on success and 0 when the row is rejected. The nested filter
 * classes each carry a target ID array and expose predicates that compare an element's Id with
 * that array's first entry, so targetIds must be set before a predicate is used in a search.
 * ReportWriter shares one writer, culture and format string across its methods, each of which
 * emits one record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using OxyPlot;

namespace SwmmEngine
{
    public partial class Swmm
    {

        /// <summary>
        /// Every collection starts empty; the Dictionary fields are keyed by a string and throw on
        /// a second Add of the same key, while the List fields accept duplicates and keep insertion
        /// order.
        /// </summary>
        Options options = new Options();
        List<RainGage> rainGages = new List<RainGage>();
        List<Subcatchment> subcatchments = new List<Subcatchment>();
        List<SubArea> subAreas = new List<SubArea>();
        List<Horton> hortonInfiltrations = new List<Horton>();
        List<GreenAmpt> greenAmptInfiltrations = new List<GreenAmpt>();
        List<CurveNumber> curveNumbers = new List<CurveNumber>();
        List<Junction> junctions = new List<Junction>();
        List<Outfall> outfalls = new List<Outfall>();
        List<Divider> dividers = new List<Divider>();
        List<Storage> storages = new List<Storage>();
        List<Conduit> conduits = new List<Conduit>();
        List<Pump> pumps = new List<Pump>();
        List<Weir> weirs = new List<Weir>();
        List<Orifice> orifices = new List<Orifice>();
        List<Outlet> outlets = new List<Outlet>();
        List<Xsection> xsections = new List<Xsection>();
        List<Inflow> inflows = new List<Inflow>();
        List<DryWeatherInflow> dryWeatherFlows = new List<DryWeatherInflow>();
        Dictionary<string, Curve> curveLookup = new Dictionary<string, Curve>();
        List<CurveTransects> curveTransects = new List<CurveTransects>();
        List<LinkLoss> linkLosses = new List<LinkLoss>();
        List<Tag> tagRecords = new List<Tag>();
        Dictionary<string, TimeSerie> timeSerieLookup = new Dictionary<string, TimeSerie>();
        List<NodeCoordinate> nodeCoordinates = new List<NodeCoordinate>();
        Dictionary<string, LinkVertices> linkVertices = new Dictionary<string, LinkVertices>();
        Dictionary<string, SubcPolygon> subcPolygons = new Dictionary<string, SubcPolygon>();
        List<SymbolsPoint> symbolPoints = new List<SymbolsPoint>();
        Dictionary<string, List<string>> dataTables = new Dictionary<string, List<string>>();
        string error = "INTENSITY";
        string currentDescription = "US";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Swmm()
        {
        }

        /// <summary>
        /// Builds one curve from a row of cells: ID, description, type, then a space-separated X
        /// list and a space-separated Y list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddCurve(List<string> list)
        {
            // A row with fewer cells than the curve table has columns is rejected before any cell
            // is read.
            if (list.Count < Curve.GetDataTable().Columns.Count)
            {
                return 0;
            }

            Curve c = new Curve();
            c.Id = list[0];
            c.Desc = list[1];
            c.Type = list[2];

            // Splitting on single spaces with RemoveEmptyEntries lets runs of spaces separate
            // values, so "0  1 2" yields three X values.
            string[] split = new string[] { " " };
            string[] xs = list[3].Split(split, System.StringSplitOptions.RemoveEmptyEntries);
            string[] ys = list[4].Split(split, System.StringSplitOptions.RemoveEmptyEntries);
            // X and Y values are paired by position, so unequal counts reject the whole row and
            // nothing is added; two empty lists pass and produce a curve with no points.
            if (xs.Length != ys.Length)
            {
                return 0;
            }

            // For X "0 1 2" and Y "0 5 9" the loop adds the points (0,0), (1,5) and (2,9) in that
            // order.
            for (int i = 0; i < xs.Length; i++)
            {
                c.Coords.Add(new Coord(Utility.ToDouble(xs[i]), Utility.ToDouble(ys[i])));
            }

            // A dictionary Add throws if a curve with this ID is already registered, so each curve
            // ID may appear in only one row.
            this.Curves.Add(c.Id, c);
            return 1;
        }

        /// <summary>
        /// Appends one time-series value from a row of at least five cells: series ID, description,
        /// date, time and value. Rows sharing an ID accumulate into the same series.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddTimeSerieRecord(List<string> list)
        {
            if (list.Count < 5)
            {
                return 0;
            }

            // The series is created on the first row seen for its ID; later rows find it and only
            // append.
            if (this.TimeSeries.ContainsKey(list[0]) == false)
            {
                this.TimeSeries.Add(list[0], new TimeSerie());
            }

            TimeSerie t = this.TimeSeries[list[0]];

            // ID and description are reassigned on every row, so the description from the last row
            // added for a series is the one kept.
            t.Id = list[0];
            t.Desc = list[1];
            TimeSerieValue tv = new TimeSerieValue();

            // Date and time stay as the raw cell strings; only the value is parsed to a number.
            tv.Data = list[2];
            tv.Time = list[3];
            tv.Value = Utility.ToDouble(list[4]);

            t.Values.Add(tv);

            return 1;
        }

        /// <summary>
        /// Appends a tag record with no duplicate check, so the same element can receive several
        /// tags.
        /// </summary>
        public void AddTag(string type, string id, string value)
        {
            Tag t = new Tag();
            t.ElementType = type;
            t.Id = id;
            t.Text = value;
            this.Tags.Add(t);
        }

        /// <summary>
        /// Matches a subcatchment whose Id equals the first target ID; a null or empty targetIds
        /// array makes the predicate throw.
        /// </summary>
        private sealed class SubcatchmentIdFilter
        {
            public string[] targetIds;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesSubcatchment(Subcatchment b)
            {
                return b.Id == this.targetIds[0];
            }
        }

        /// <summary>
        /// Matches node elements of four kinds against the first target ID, letting one filter
        /// instance be reused to search the junction, outfall, storage and divider collections in
        /// turn.
        /// </summary>
        private sealed class NodeIdFilter
        {
            public string[] targetIds;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesJunction(Junction b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesOutfall(Outfall b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesStorage(Storage b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesDivider(Divider b)
            {
                return b.Id == this.targetIds[0];
            }
        }

        /// <summary>
        /// Same four-kind node match as NodeIdFilter, keyed on the first target ID.
        /// </summary>
        private sealed class DividerRecord
        {
            public string[] targetIds;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool SelectJunction(Junction b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool SelectOutfall(Outfall b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool SelectStorage(Storage b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool SelectDivider(Divider b)
            {
                return b.Id == this.targetIds[0];
            }
        }

        /// <summary>
        /// Same four-kind node match keyed on the first target ID.
        /// </summary>
        private sealed class FloodRecord
        {
            public string[] targetIds;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchJunctionInList(Junction b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchOutfallInList(Outfall b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchStorageInList(Storage b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchDividerInList(Divider b)
            {
                return b.Id == this.targetIds[0];
            }
        }

        /// <summary>
        /// Same four-kind node match keyed on the first target ID.
        /// </summary>
        private sealed class JunctionRecord
        {
            public string[] targetIds;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsJunctionMatch(Junction b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsOutfallMatch(Outfall b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsStorageMatch(Storage b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsDividerMatch(Divider b)
            {
                return b.Id == this.targetIds[0];
            }
        }

        /// <summary>
        /// Matches a storage node by the first target ID.
        /// </summary>
        private sealed class StorageIdFilter
        {
            public string[] targetIds;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchStorageId(Storage b)
            {
                return b.Id == this.targetIds[0];
            }
        }

        /// <summary>
        /// Matches an outfall by the first target ID.
        /// </summary>
        private sealed class OutfallIdFilter
        {
            public string[] targetIds;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchOutfallId(Outfall b)
            {
                return b.Id == this.targetIds[0];
            }
        }

        /// <summary>
        /// Matches link elements of five kinds against the first target ID, so one instance can
        /// search conduits, pumps, orifices, outlets and weirs.
        /// </summary>
        private sealed class ConduitRecord
        {
            public string[] targetIds;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchConduitId(Conduit b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchPumpId(Pump b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchOrificeId(Orifice b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchOutletId(Outlet b)
            {
                return b.Id == this.targetIds[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchWeirId(Weir b)
            {
                return b.Id == this.targetIds[0];
            }
        }

        /// <summary>
        /// Finds the weir that a cross-section belongs to by comparing the weir's Id with the
        /// section's Id; targetSection must be set before use.
        /// </summary>
        private sealed class WeirXsectionFilter
        {
            public Xsection targetSection;

            internal bool MatchWeirXsection(Weir b)
            {
                return b.Id == this.targetSection.Id;
            }
        }

        private sealed partial class ReportWriter
        {
            /// <summary>
            /// Writer, Culture and Format are all dereferenced by every write method, so all three
            /// must be set first; Format must have at least as many placeholders as the method
            /// passes values.
            /// </summary>
            public StreamWriter Writer;
            public CultureInfo Culture;
            public string Format;

            /// <summary>
            /// Writes an optional description comment line, then one rain gage line.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void WriteRainGage(RainGage b)
            {
                // Only a description that is exactly the empty string skips the comment line; any
                // other value is written after a leading semicolon.
                if (b.Description != "")
                {
                    this.Writer.WriteLine(";" + b.Description);
                }
                // The data source is prefixed with the literal "TIMESERIES ", so every gage is
                // written as taking its data from a time series.
                this.Writer.WriteLine(string.Format(this.Culture, this.Format, new object[]
                {
                    b.Id,
                    b.RainType,
                    b.Freq,
                    b.SnowFact,
                    "TIMESERIES " + b.DataSource
                }));
            }

            /// <summary>
            /// Writes an optional description comment line, then the subcatchment's nine fields in
            /// a fixed order.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void WriteSubcatchment(Subcatchment b)
            {
                if (b.Description != "")
                {
                    this.Writer.WriteLine(";" + b.Description);
                }
                this.Writer.WriteLine(string.Format(this.Culture, this.Format, new object[]
                {
                    b.Id,
                    b.RGage,
                    b.Outlet,
                    b.Area,
                    b.PctImp,
                    b.Width,
                    b.PctSlope,
                    b.CurbLen,
                    b.SnowPack
                }));
            }

            /// <summary>
            /// Writes one sub-area line of eight fields, with no description line.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void WriteSubArea(SubArea b)
            {
                this.Writer.WriteLine(string.Format(this.Culture, this.Format, new object[]
                {
                    b.Subc,
                    b.Nimp,
                    b.Nperv,
                    b.Simp,
                    b.Sperv,
                    b.PctZero,
                    b.RouteTO,
                    b.PctRoute
                }));
            }

            /// <summary>
            /// Writes one Horton infiltration line of six fields.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void WriteHorton(Horton b)
            {
                this.Writer.WriteLine(string.Format(this.Culture, this.Format, new object[]
                {
                    b.Subc,
                    b.MaxRate,
                    b.MinRate,
                    b.Decay,
                    b.DryTime,
                    b.MaxInfil
                }));
            }

            /// <summary>
            /// Writes one Green-Ampt line of six values; the last two positions are the constant
            /// 0.0 rather than fields of the record.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void WriteGreenAmpt(GreenAmpt b)
            {
                this.Writer.WriteLine(string.Format(this.Culture, this.Format, new object[]
                {
                    b.Subc,
                    b.Suction,
                    b.HydCon,
                    b.InitDeficit,
                    0.0,
                    0.0
                }));
            }
        }
    }
}
