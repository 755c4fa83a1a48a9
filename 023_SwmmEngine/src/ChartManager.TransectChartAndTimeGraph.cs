/*
 * Builds OxyPlot chart models: a cross-section profile drawn as a filled area from a transect's
 * coordinate list, and a time graph that fills a caller-supplied PlotModel with a project series
 * and an optional comparison series. Both methods read the shared ChartSettings for background
 * colour, grid visibility, line thickness and whether maximum labels are drawn. GetTransectChart
 * returns a new model. CreateTimeGraph instead adds axes, series, annotations and a legend to the
 * model it is given, and it titles series through m.Series[0] and m.Series[1], so it expects that
 * model to start with no series. The maximum labels are drawn by MaxValueMarker and
 * ComparisonMarker callbacks wrapped in DelegateAnnotation, and both share one SeriesContext.
 */
using OxyPlot;
using System.Collections.Generic;
using System;
using OxyPlot.Axes;
using OxyPlot.Annotations;
using OxyPlot.Series;
using OxyPlot.Legends;
using System.Linq;

namespace SwmmEngine
{
    /// <summary>
    /// Crea e restituisce i grafici relativi a sezioni, rpt ecc...
    /// </summary>
    public partial class ChartManager
    {
        #region Methods

        /// <summary>
        /// Restituisce il grafico della sezione rappresentata in transetto
        /// </summary>
        /// <param name="tr"> Sezione tipo transect di swmm </param>
        /// <param name="xl"> Titolo asse x </param>
        /// <param name="yl"> Titolo asse y </param>
        /// <returns></returns>
        public PlotModel GetTransectChart(SwmmTransect tr, string xl, string yl)
        {
            var areaWriter = new AreaSeriesWriter();
            var m = new PlotModel();
            m.Title = tr.Name;
            m.PlotType = PlotType.Cartesian;
            // The first three entries of ChartSettings.BackColor are read as red, green and blue,
            // and the alpha is fixed at fully opaque.
            m.PlotAreaBackground = OxyColor.FromArgb(Convert.ToByte(0xff), (byte)ChartSettings.BackColor[0], (byte)ChartSettings.BackColor[1], (byte)ChartSettings.BackColor[2]);

            var se = tr.TRANSECT;
            // Coords must not be empty, because LINQ Min and Max throw on an empty sequence of
            // value types.
            double minX = se.Coords.Min(c => c.X), maxX = se.Coords.Max(c => c.X), minY = se.Coords.Min(c => c.Y);

            // Despite its name, yAx1 is the horizontal bottom axis and carries the xl title.
            var yAx1 = new LinearAxis();
            yAx1.Position = AxisPosition.Bottom;
            yAx1.Title = xl;
            yAx1.TickStyle = TickStyle.Outside;
            yAx1.MajorGridlineStyle = LineStyle.Solid;
            yAx1.MinorGridlineStyle = LineStyle.Dot;
            // Zooming can never show less than a tenth of the section width. For example, X from 0
            // to 50 gives a minimum range of 5.
            yAx1.MinimumRange = (maxX - minX) * 0.1d;
            var yAx2 = new LinearAxis();
            yAx2.Position = AxisPosition.Left;
            yAx2.Title = yl;
            yAx2.TickStyle = TickStyle.Outside;
            yAx2.MajorGridlineStyle = LineStyle.Solid;
            yAx2.MinorGridlineStyle = LineStyle.Dot;
            // The vertical axis is pinned to the lowest Y, so the filled area starts at the
            // section floor instead of at auto-padding below it.
            yAx2.Minimum = minY;

            // The grid flags run after the default styles are set, so a false flag overrides them
            // with None.
            if (!ChartSettings.XmajGrid)
                yAx1.MajorGridlineStyle = LineStyle.None;
            if (!ChartSettings.XminGrid)
                yAx1.MinorGridlineStyle = LineStyle.None;
            if (!ChartSettings.YmajGrid)
                yAx2.MajorGridlineStyle = LineStyle.None;
            if (!ChartSettings.YminGrid)
                yAx2.MinorGridlineStyle = LineStyle.None;
            
            m.Axes.Add(yAx1);
            m.Axes.Add(yAx2);

            // The stroke thickness is zero and Color2 is transparent, so only the gray fill is
            // visible, and the cyan square markers show each vertex.
            var areaS = new AreaSeries();
            areaS.Color = OxyColors.Blue;
            areaS.StrokeThickness = 0.0D;
            areaS.Color2 = OxyColors.Transparent;
            areaS.Fill = OxyColor.FromAColor(0xff, OxyColors.Gray);
            areaS.MarkerType = MarkerType.Square;
            areaS.MarkerFill = OxyColors.Cyan;
            areaS.MarkerSize = 1.5D;
            areaS.MarkerStrokeThickness = 0.3D;
            areaS.MarkerStroke = OxyColors.Black;
            areaWriter.AreaSeries = areaS;

            // AddAreaPoint is called once per coordinate in list order, so the outline follows the
            // stored order of Coords.
            se.Coords.ForEach(areaWriter.AddAreaPoint);

            m.Series.Add(areaWriter.AreaSeries);

            return m;
        }

        /// <summary>
        /// Crea i modelli relativi all'uscita di un file swmm incluso il confronto con lo scenario
        /// se !=null
        /// </summary>
        /// <param name="data"> dati con inizio dallo scenario </param>
        /// <param name="comp_data"> dati con inizio dall'evento di origine </param>
        public void CreateTimeGraph(PlotModel m, List<DateTimeValue> data, List<DateTimeValue> comp_data, string yTitle, double maxRpt, double maxCompRpt, bool isSwmmTimeSerie = false)
        {
            // This context passes the ChartManager and the project colour to both marker objects,
            // whose draw callbacks run later at render time.
            var context = new SeriesContext();
            context.Chart = this;
            context.ProjectColor = OxyColor.FromRgb((byte)ChartSettings.ProjectColorRGB[0], (byte)ChartSettings.ProjectColorRGB[1], (byte)ChartSettings.ProjectColorRGB[2]);

            string x0 = "Time";
            string timeFormat = "Data [hh:mm]";

            if (HasComparison)
                timeFormat = @"Data [dd-mm-yy]";


            // data must hold at least one item, or indexing throws. The first and last items are
            // taken as the start and end of the series.
            var xdateX = data[0].Time;
            var ydateX = data[data.Count - 1].Time;

            var durationX = ydateX.Subtract(xdateX);

            // This check overrides the earlier formats. A 6-hour series shows dates, while a
            // 45-minute series keeps the format chosen above.
            if (durationX.TotalHours > 1)
                timeFormat = @"'Data' [dd-MM-yy]";

            //map the datetime to double to use in chart
            var x0X = xdateX.ToOADate();
            // OLE Automation dates are measured in days, the same unit DateTimeAxis uses.
            var y0X = ydateX.ToOADate();

            var dateAxis = new DateTimeAxis();
            dateAxis.Position = AxisPosition.Bottom;
            dateAxis.Title = x0;
            dateAxis.TickStyle = TickStyle.Outside;
            dateAxis.MinorTickSize = 1.0D;
            dateAxis.MajorTickSize = 5.0D;
            // The minimum range equals the whole span, so zooming cannot narrow the view below it.
            // For example, a two-day series gives 2.0.
            dateAxis.MinimumRange = y0X - x0X;
            dateAxis.StringFormat = timeFormat;
            dateAxis.MajorGridlineStyle = LineStyle.Solid;
            dateAxis.MinorGridlineStyle = LineStyle.Dot;

            if (HasComparison)
                dateAxis.MinimumPadding = 0.02d;

            var yAxis = new LinearAxis();
            yAxis.Position = AxisPosition.Left;
            yAxis.Title = yTitle;
            yAxis.TickStyle = TickStyle.Outside;
            yAxis.MajorGridlineStyle = LineStyle.Solid;
            yAxis.MinorGridlineStyle = LineStyle.Dot;
            // Zero padding places the lower axis bound at the smallest plotted value.
            yAxis.MinimumPadding = 0d;

            if (!ChartSettings.XmajGrid)
                dateAxis.MajorGridlineStyle = LineStyle.None;
            if (!ChartSettings.XminGrid)
                dateAxis.MinorGridlineStyle = LineStyle.None;
            if (!ChartSettings.YmajGrid)
                yAxis.MajorGridlineStyle = LineStyle.None;
            if (!ChartSettings.YminGrid)
                yAxis.MinorGridlineStyle = LineStyle.None;


            m.Axes.Add(dateAxis);
            m.Axes.Add(yAxis);

            // A SWMM time series is drawn as a filled area with circle markers. Other data is
            // drawn as a plain line with an optional maximum label.
            if (isSwmmTimeSerie)
            {
                var areaS = new AreaSeries();
                areaS.Color = context.ProjectColor;
                areaS.MarkerType = MarkerType.Circle;
                areaS.MarkerSize = 1.5D;
                areaS.Fill = OxyColor.FromAColor(0xff, context.ProjectColor);
                areaS.Color2 = OxyColors.Transparent;
                areaS.StrokeThickness = ChartSettings.ProjectThick;

                m.Series.Add(areaS);
                // Index 0 is this series only if the model had no series before this call.
                m.Series[0].Title = ProjectTitle;

                foreach (var dv in data)
                    areaS.Points.Add(DateTimeAxis.CreateDataPoint(dv.Time, dv.Value));
            }
            else
            {
                //creo la linea relativa ai dati di origine dal file rpt piu il segnalatore di massimo
                var l = new LineSeries();
                l.Color = context.ProjectColor;
                l.MarkerType = MarkerType.None;
                l.StrokeThickness = ChartSettings.ProjectThick;

                m.Series.Add(l);
                m.Series[0].Title = ProjectTitle;

                foreach (var dv in data)
                    l.Points.Add(DateTimeAxis.CreateDataPoint(dv.Time, dv.Value));

                if (ChartSettings.MaxValues)
                {
                    var maxMarker = new MaxValueMarker();
                    maxMarker.Context = context;

                    if (l.Points.Count > 0)
                    {
                        // The label shows the plotted peak, raised to maxRpt when maxRpt is
                        // nonzero and larger. For example, a peak of 3.2 with maxRpt 3.5 shows
                        // 3.5, while a maxRpt of 0 is ignored.
                        maxMarker.LabelValue = l.Points.Max(p => p.Y);

                        if (maxRpt != 0 && maxMarker.LabelValue < maxRpt)
                            maxMarker.LabelValue = maxRpt;

                        // Inserting at the front lets the next line reach this annotation as
                        // Annotations[0]. With an invariant-style culture, 3.5 formats as "3.5"
                        // and 0.25 as ".25".
                        m.Annotations.Insert(0, new DelegateAnnotation(maxMarker.DrawValueLabel));
                        m.Annotations[0].ToolTip = "Max: " + maxMarker.LabelValue.ToString("##.###", Culture);
                    }
                }
            }

            // The comparison is drawn only when comp_data is not null. An empty list still adds a
            // titled series with no points.
            if (comp_data != null)
            {
                var compMarker = new ComparisonMarker();
                compMarker.Context = context;
                compMarker.TextColor = OxyColor.FromRgb((byte)ChartSettings.ScenarioColorRGB[0], (byte)ChartSettings.ScenarioColorRGB[1], (byte)ChartSettings.ScenarioColorRGB[2]);

                var Cxl = new LineSeries();
                Cxl.Color = compMarker.TextColor;
                Cxl.MarkerType = MarkerType.None;
                Cxl.StrokeThickness = ChartSettings.ScenarioThick;

                //grafico e annotazione di confronto
                m.Series.Add(Cxl);
                // Index 1 holds because the project series was added first at index 0.
                m.Series[1].Title = ComparisonTitle;

                foreach (var cdv in comp_data)
                    Cxl.Points.Add(DateTimeAxis.CreateDataPoint(cdv.Time, cdv.Value));

                if (ChartSettings.MaxValues && Cxl.Points.Count > 0)
                {
                    // The same peak rule applies here, using maxCompRpt. This annotation is
                    // appended and gets no tooltip.
                    compMarker.ScaleValue = Cxl.Points.Max(p => p.Y);

                    if (maxCompRpt != 0 && compMarker.ScaleValue < maxCompRpt)
                        compMarker.ScaleValue = maxCompRpt;

                    m.Annotations.Add(new DelegateAnnotation(compMarker.DrawScaleLabel));
                }
            }

            //crea legenda m.1
            var leg = new Legend();
            leg.LegendPlacement = LegendPlacement.Outside;
            leg.LegendPosition = LegendPosition.TopCenter;
            leg.LegendOrientation = LegendOrientation.Horizontal;
            // The legend background matches the plot area colour, so the legend blends into the
            // chart.
            leg.LegendBackground = OxyColor.FromArgb(Convert.ToByte(0xff), (byte)ChartSettings.BackColor[0], (byte)ChartSettings.BackColor[1], (byte)ChartSettings.BackColor[2]);
            leg.LegendBorder = OxyColors.Transparent;
            leg.LegendMargin = 2.5d;

            m.Legends.Add(leg);
            // The legend is always added, and ChartSettings.Legend only decides whether it is
            // shown.
            m.IsLegendVisible = ChartSettings.Legend;
        }

        #endregion
    }
}
