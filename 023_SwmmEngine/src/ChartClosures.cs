using System.Collections.Generic;
using OxyPlot;
using OxyPlot.Series;

namespace SwmmEngine
{
    // State objects of the chart builders' lambdas: each gathers points into the list or series it is given.
    public class NodeResultCollector
    {
        public List<DateTimeValue> PrimaryValues, SecondaryValues;
        public void AddPrimaryDepth(SwmmNodeResult r) => PrimaryValues.Add(new DateTimeValue(r.Time, r.Depth));
        public void AddSecondaryDepth(SwmmNodeResult r) => SecondaryValues.Add(new DateTimeValue(r.Time, r.Depth));
        public void AddPrimaryHead(SwmmNodeResult r) => PrimaryValues.Add(new DateTimeValue(r.Time, r.Head));
        public void AddSecondaryHead(SwmmNodeResult r) => SecondaryValues.Add(new DateTimeValue(r.Time, r.Head));
        public void AddPrimaryTotFlow(SwmmNodeResult r) => PrimaryValues.Add(new DateTimeValue(r.Time, r.TotFlow));
        public void AddSecondaryTotFlow(SwmmNodeResult r) => SecondaryValues.Add(new DateTimeValue(r.Time, r.TotFlow));
        public void AddPrimaryLatFlow(SwmmNodeResult r) => PrimaryValues.Add(new DateTimeValue(r.Time, r.LatFlow));
        public void AddSecondaryLatFlow(SwmmNodeResult r) => SecondaryValues.Add(new DateTimeValue(r.Time, r.LatFlow));
        public void AddPrimaryVolume(SwmmNodeResult r) => PrimaryValues.Add(new DateTimeValue(r.Time, r.Volume));
        public void AddSecondaryVolume(SwmmNodeResult r) => SecondaryValues.Add(new DateTimeValue(r.Time, r.Volume));
        public void AddPrimaryOverFlow(SwmmNodeResult r) => PrimaryValues.Add(new DateTimeValue(r.Time, r.OverFlow));
        public void AddSecondaryOverFlow(SwmmNodeResult r) => SecondaryValues.Add(new DateTimeValue(r.Time, r.OverFlow));
    }

    public class LinkResultCollector
    {
        public List<DateTimeValue> LinkPrimaryValues, LinkSecondaryValues;
        public void AddPrimaryFlow(SwmmLinkResult r) => LinkPrimaryValues.Add(new DateTimeValue(r.Time, r.Flow));
        public void AddSecondaryFlow(SwmmLinkResult r) => LinkSecondaryValues.Add(new DateTimeValue(r.Time, r.Flow));
        public void AddPrimaryDepth(SwmmLinkResult r) => LinkPrimaryValues.Add(new DateTimeValue(r.Time, r.Depth));
        public void AddSecondaryDepth(SwmmLinkResult r) => LinkSecondaryValues.Add(new DateTimeValue(r.Time, r.Depth));
        public void AddPrimaryVelocity(SwmmLinkResult r) => LinkPrimaryValues.Add(new DateTimeValue(r.Time, r.Velocity));
        public void AddSecondaryVelocity(SwmmLinkResult r) => LinkSecondaryValues.Add(new DateTimeValue(r.Time, r.Velocity));
        public void AddPrimaryVolume(SwmmLinkResult r) => LinkPrimaryValues.Add(new DateTimeValue(r.Time, r.Volume));
        public void AddSecondaryVolume(SwmmLinkResult r) => LinkSecondaryValues.Add(new DateTimeValue(r.Time, r.Volume));
        public void AddPrimaryCapacity(SwmmLinkResult r) => LinkPrimaryValues.Add(new DateTimeValue(r.Time, r.Capacity));
        public void AddSecondaryCapacity(SwmmLinkResult r) => LinkSecondaryValues.Add(new DateTimeValue(r.Time, r.Capacity));
    }

    public class ResultCollector
    {
        public List<DateTimeValue> SubcPrimaryValues, SubcSecondaryValues;
        public void AddPrimaryRainfall(SwmmSubcResult r) => SubcPrimaryValues.Add(new DateTimeValue(r.Time, r.Rainfall));
        public void AddSecondaryRainfall(SwmmSubcResult r) => SubcSecondaryValues.Add(new DateTimeValue(r.Time, r.Rainfall));
        public void AddPrimaryInfilLoss(SwmmSubcResult r) => SubcPrimaryValues.Add(new DateTimeValue(r.Time, r.InfilLoss));
        public void AddSecondaryInfilLoss(SwmmSubcResult r) => SubcSecondaryValues.Add(new DateTimeValue(r.Time, r.InfilLoss));
        public void AddPrimaryEvapLoss(SwmmSubcResult r) => SubcPrimaryValues.Add(new DateTimeValue(r.Time, r.EvapLoss));
        public void AddSecondaryEvapLoss(SwmmSubcResult r) => SubcSecondaryValues.Add(new DateTimeValue(r.Time, r.EvapLoss));
        public void AddPrimaryRunoff(SwmmSubcResult r) => SubcPrimaryValues.Add(new DateTimeValue(r.Time, r.Runoff));
        public void AddSecondaryRunoff(SwmmSubcResult r) => SubcSecondaryValues.Add(new DateTimeValue(r.Time, r.Runoff));
        public void AddPrimarySnowDepth(SwmmSubcResult r) => SubcPrimaryValues.Add(new DateTimeValue(r.Time, r.SnowDepth));
        public void AddSecondarySnowDepth(SwmmSubcResult r) => SubcSecondaryValues.Add(new DateTimeValue(r.Time, r.SnowDepth));
        public void AddPrimaryGwOutflow(SwmmSubcResult r) => SubcPrimaryValues.Add(new DateTimeValue(r.Time, r.GWOutflow));
        public void AddSecondaryGwOutflow(SwmmSubcResult r) => SubcSecondaryValues.Add(new DateTimeValue(r.Time, r.GWOutflow));
        public void AddPrimaryGwTableElev(SwmmSubcResult r) => SubcPrimaryValues.Add(new DateTimeValue(r.Time, r.GWTableElev));
        public void AddSecondaryGwTableElev(SwmmSubcResult r) => SubcSecondaryValues.Add(new DateTimeValue(r.Time, r.GWTableElev));
    }

    public class CurveSeriesBuilder
    {
        public LineSeries ProfileLineSeries;
        public void AddFlippedPoint(Coord c) => ProfileLineSeries.Points.Add(new DataPoint(c.Y, c.X));
    }

    public class AreaSeriesWriter
    {
        public AreaSeries AreaSeries;
        public void AddAreaPoint(Coord c) => AreaSeries.Points.Add(new DataPoint(c.X, c.Y));
    }

    public class FloodingSeriesBuilder
    {
        public ScatterSeries ScatterSeries;
        public void AddScatterPoint(Coord c) => ScatterSeries.Points.Add(new ScatterPoint(c.X, c.Y));
    }

    public class LinePointWriter
    {
        public LineSeries FirstLineSeries, SecondLineSeries;
        public void AddFirstLinePoint(Coord c) => FirstLineSeries.Points.Add(new DataPoint(c.X, c.Y));
        public void AddSecondLinePoint(Coord c) => SecondLineSeries.Points.Add(new DataPoint(c.X, c.Y));
    }

    public class SeriesContext
    {
        public ChartManager Chart;
        public OxyColor ProjectColor;
    }

    public class MaxValueMarker
    {
        public SeriesContext Context;
        public double LabelValue;
        public void DrawValueLabel(IRenderContext rc) => rc.DrawText(new ScreenPoint(60, 10), "Max: " + LabelValue.ToString("##.###"), Context.ProjectColor);
    }

    public class ComparisonMarker
    {
        public SeriesContext Context;
        public double ScaleValue;
        public OxyColor TextColor;
        public void DrawScaleLabel(IRenderContext rc) => rc.DrawText(new ScreenPoint(60, 26), "Max: " + ScaleValue.ToString("##.###"), TextColor);
    }

    public class ProfileBundle
    {
        public string accumulated;
        public void Append(string s) => accumulated += s + "\r\n";
    }

    /// <summary>Finds the profile chart's series by the titles ChartManager gives them.</summary>
    public class SeriesPredicates
    {
        public static readonly SeriesPredicates Instance = new SeriesPredicates();
        public bool MatchesSeriesNameOne(Series s) => s.Title == "Flooding";
        public bool MatchesSeriesNameTwo(Series s) => s.Title == "Water Surface";
        public bool MatchesSeriesNameThree(Series s) => s.Title == "Project Scenario";
        public bool MatchesSeriesNameFour(Series s) => s.Title == "F";
    }

    public static class UnitRegistry { public static bool Fallback(System.DateTime a, System.DateTime b) => a == b; }
}
