/*
 * Builds OxyPlot chart models for a subcatchment's simulated results, for a time series and for a
 * curve. Each method starts a Cartesian model titled with the object's name and coloured from
 * ChartSettings.BackColor. The two time-based charts gather date/value pairs and hand them to
 * CreateTimeGraph. The curve chart builds its own axes and line series. The curve's type picks
 * between a stepped line and a mirrored, closed outline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Axes;
using System.Runtime.CompilerServices;

namespace SwmmEngine
{
    public partial class ChartManager
    {
        /// <summary>
        /// Picks one result quantity by chartType (0 to 6) and gathers it from every result of subc
        /// as the primary series, and from comp_subc as the secondary series when a comparison is
        /// given. Any other chartType collects nothing, so only the titled, empty model is
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlotModel GetSubcChart(int chartType, SwmmSubc subc, UdmStrings udm, SwmmSubc comp_subc)
        {
            PlotModel chart = new PlotModel();
            chart.Title = subc.Name;
            chart.PlotType = PlotType.Cartesian;
            chart.Background = OxyColor.FromRgb((byte)ChartSettings.BackColor[0], (byte)ChartSettings.BackColor[1], (byte)ChartSettings.BackColor[2]);
            string chartName;
            double supVal = 0, infVal = 0;
            // The collector's Add methods append to these two lists, so both lists must exist
            // before any ForEach below.
            ResultCollector results = new ResultCollector();
            results.SubcPrimaryValues = new List<DateTimeValue>();
            results.SubcSecondaryValues = new List<DateTimeValue>();

            switch (chartType)
            {
                case 0:
                    chart.Title += " - Rainfall";
                    chartName = string.Format("Rainfall ({0})", udm.u_intensity);
                    subc.Results.ForEach(results.AddPrimaryRainfall);
                    if (comp_subc != null)
                        comp_subc.Results.ForEach(results.AddSecondaryRainfall);
                    break;
                case 1:
                    chart.Title += " - Infiltration";
                    chartName = string.Format("Infiltration ({0})", udm.u_intensity);
                    subc.Results.ForEach(results.AddPrimaryInfilLoss);
                    if (comp_subc != null)
                        comp_subc.Results.ForEach(results.AddSecondaryInfilLoss);
                    break;
                case 2:
                    chart.Title += " - Evaporation";
                    chartName = string.Format("Evaporation ({0})", udm.u_evap);
                    subc.Results.ForEach(results.AddPrimaryEvapLoss);
                    if (comp_subc != null)
                        comp_subc.Results.ForEach(results.AddSecondaryEvapLoss);
                    break;
                case 3:
                    chart.Title += " - Runoff";
                    chartName = string.Format("Runoff ({0})", udm.u_flow);
                    subc.Results.ForEach(results.AddPrimaryRunoff);
                    // Only the runoff chart passes the peak runoff values to CreateTimeGraph;
                    // every other case leaves both at 0.
                    supVal = subc.SUBC.Result.PeakRunoff;
                    if (comp_subc != null)
                    {
                        comp_subc.Results.ForEach(results.AddSecondaryRunoff);
                        infVal = comp_subc.SUBC.Result.PeakRunoff;
                    }
                    break;
                case 4:
                    chart.Title += " - Snow Depth";
                    chartName = string.Format("Snow Depth ({0})", udm.u_rain);
                    subc.Results.ForEach(results.AddPrimarySnowDepth);
                    if (comp_subc != null)
                        comp_subc.Results.ForEach(results.AddSecondarySnowDepth);
                    break;
                case 5:
                    chart.Title += " - Groundwater Flow";
                    chartName = string.Format("Groundwater Flow ({0})", udm.u_flow);
                    subc.Results.ForEach(results.AddPrimaryGwOutflow);
                    if (comp_subc != null)
                        comp_subc.Results.ForEach(results.AddSecondaryGwOutflow);
                    break;
                case 6:
                    chart.Title += " - Groundwater Elevation";
                    chartName = string.Format("Groundwater Elevation ({0})", udm.u_length);
                    subc.Results.ForEach(results.AddPrimaryGwTableElev);
                    if (comp_subc != null)
                        comp_subc.Results.ForEach(results.AddSecondaryGwTableElev);
                    break;
                default:
                    chartName = string.Empty;
                    break;
            }
            // The graph is drawn only when the primary subcatchment produced values. Secondary
            // data alone is not drawn.
            if (results.SubcPrimaryValues.Count > 0)
                CreateTimeGraph(chart, results.SubcPrimaryValues, results.SubcSecondaryValues, chartName, supVal, infVal, false);
            return chart;
        }

        /// <summary>
        /// Plots the raw entries of a time series, with no comparison series. Axis labels follow
        /// ChartSettings.UseAxisLabels instead of the fixed false used for subcatchments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlotModel GetTimeSerieChart(SwmmTimeSerie ts)
        {
            PlotModel chart = new PlotModel();
            chart.Title = ts.Name;
            chart.PlotType = PlotType.Cartesian;
            chart.Background = OxyColor.FromRgb((byte)ChartSettings.BackColor[0], (byte)ChartSettings.BackColor[1], (byte)ChartSettings.BackColor[2]);

            List<DateTimeValue> values1 = new List<DateTimeValue>();
            foreach (TimeSerieValue serieVal in ts.TIMESERIE.Values)
            {
                // The date and time strings are joined with a space and parsed with the current
                // culture. Entries that fail to parse are skipped without notice, so a series
                // whose entries all fail gives a chart with no graph.
                if (DateTime.TryParse(serieVal.Data + ' ' + serieVal.Time, out DateTime date))
                    values1.Add(new DateTimeValue(date, serieVal.Value));
            }
            if (values1.Count > 0)
                CreateTimeGraph(chart, values1, null, "", 0, 0, ChartSettings.UseAxisLabels);
            return chart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlotModel GetCurveChart(SwmmCurve cu, UdmStrings udm)
        {
            string xLabel = "";
            string yLable = "";
            cu.GetLabels(ref xLabel, ref yLable, udm);

            PlotModel curveChart = new PlotModel();
            curveChart.Title = cu.Name;
            curveChart.PlotType = PlotType.Cartesian;
            curveChart.Background = OxyColor.FromRgb((byte)ChartSettings.BackColor[0], (byte)ChartSettings.BackColor[1], (byte)ChartSettings.BackColor[2]);
            List<DataPoint> projValues = new List<DataPoint>();

            // Max - Min timeserie and projection
            double supVal = (cu.CURVE.Coords.Max(e => e.Y)) * 1.3;
            double infVal = (cu.CURVE.Coords.Min(e => e.Y)) - Math.Abs(cu.CURVE.Coords.Min(e => e.Y)) * 0.3;
            LinearAxis axisY = curveChart.CreateLinearAxis(0, "", yLable, supVal, infVal);
            LinearAxis axisX = curveChart.CreateLinearAxis(1, "", xLabel);
            OxyColor projColor = OxyColor.FromRgb((byte)ChartSettings.ProjectColorRGB[0], (byte)ChartSettings.ProjectColorRGB[1], (byte)ChartSettings.ProjectColorRGB[2]);

            CURVE_TYPE curveType = cu.GetCurveType();
            LineSeries projSerie1 = CreateProjectionSerie(projColor, ChartSettings.ProjectThick);
            int projPos1 = 0;

            while (projPos1 < cu.CURVE.Coords.Count)
            {
                if(cu.CURVE.Coords[projPos1].X != 0) // Evita datos con X = 0.
                {
                    // The first coordinate is taken as it is. Later ones either go to X = 0 for
                    // types 0 and 3, or become a horizontal step from the previous X. Example:
                    // (1,2),(3,5) gives (1,2),(1,5),(3,5). The previous X is read even when that
                    // point was skipped for X = 0.
                    if (projPos1 != 0)
                    {
                        if (((int)curveType == 0) || ((int)curveType == 3))
                            projValues.Add(new DataPoint(0, cu.CURVE.Coords[projPos1].Y));
                        else
                        {
                            projValues.Add(new DataPoint(cu.CURVE.Coords[projPos1 - 1].X, cu.CURVE.Coords[projPos1].Y));
                            projValues.Add(new DataPoint(cu.CURVE.Coords[projPos1].X, cu.CURVE.Coords[projPos1].Y));
                        }
                    }
                    else
                        projValues.Add(new DataPoint(cu.CURVE.Coords[projPos1].X, cu.CURVE.Coords[projPos1].Y));
                }
                projPos1++;
            }
            projSerie1.Points.AddRange(projValues);

            // For types 0 and 3 the first series is added before the outline, so it is drawn
            // underneath. Other types add it only after the grid settings.
            if ((int)curveType == 0 || (int)curveType == 3)
                curveChart.Series.Add(projSerie1);

            // Major grid lines are dashed and minor ones dotted, each axis switched on its own.
            if (ChartSettings.XmajGrid)
                axisX.MajorGridlineStyle = LineStyle.Dash;
            if (ChartSettings.YmajGrid)
                axisY.MajorGridlineStyle = LineStyle.Dash;

            if (ChartSettings.XminGrid)
                axisX.MinorGridlineStyle = LineStyle.Dot;
            if (ChartSettings.YminGrid)
                axisY.MinorGridlineStyle = LineStyle.Dot;

            // Projection
            if ((int)curveType == 0 || (int)curveType == 3)
            {
                LineSeries projSerie2 = CreateProjectionSerie(projColor, ChartSettings.ProjectThick);
                // The builder shares projSerie2 as its ProfileLineSeries, so AddFlippedPoint can
                // put points into the same series. These come before the reversed points added in
                // the loop.
                CurveSeriesBuilder builder = new CurveSeriesBuilder();
                builder.ProfileLineSeries = projSerie2;
                cu.CURVE.Coords.ForEach(builder.AddFlippedPoint);
                int projPos2 = cu.CURVE.Coords.Count - 1;
                // Walks the coordinates backwards, swapping axes: the curve's X becomes the
                // vertical value and its Y is negated and scaled for the horizontal one.
                while (projPos2 >= 0)
                {
                    projSerie2.Points.Add(new DataPoint(-cu.CURVE.Coords[projPos2].Y / 1.09361241, cu.CURVE.Coords[projPos2].X));
                    projPos2--;
                }
                // Appending the series' first point again closes the outline back to where it
                // started.
                projSerie2.Points.Add(projSerie2.Points[0]);
                curveChart.Series.Add(projSerie2);
            }
            else
                curveChart.Series.Add(projSerie1);

            return curveChart;
        }

    }
}
