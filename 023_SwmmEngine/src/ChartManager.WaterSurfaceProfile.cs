/*
 * Draws a water-surface profile onto an OxyPlot model for one of two profile slots: a filled area
 * down to the ground, or, when a comparison scenario has been simulated, two coloured lines. It
 * picks the profile data by numProf, reads coordinates for the maximum or for time dt, refreshes
 * the flooding markers and clears earlier water-surface series. It then draws only if an
 * AreaSeries matched by MatchesSeriesNameFour is already in the model. It returns 0 when that
 * series is missing and 1 after drawing and invalidating the plot.
 */
using Services;
using OxyPlot;
using OxyPlot.Series;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SwmmEngine
{
    public partial class ChartManager
    {
        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlotWseProfile(SwmmManager swmm, int numProf, PlotModel m, bool max, DateTime dt)
        {
            List<Coord> coords = null;
            List<Coord> compCoords = null;
            ProfilePlotData profileData;
            // Any numProf other than 1, such as 0 or 2, selects the second profile slot.
            if (numProf == 1)
                profileData = swmm.ProfilePlot;
            else
                profileData = swmm.ProfilePlot2;

            ProfilePlotData compProfileData;
            if (numProf == 1)
                compProfileData = swmm.CompProfilePlot;
            else
                compProfileData = swmm.CompProfilePlot2;

            profileData.GetWseProfile(out coords, max, dt);

            // compCoords stays null unless comparison is on and the comparison input has been
            // simulated, and a null compCoords later falls through to single-scenario area drawing
            // even in comparison mode.
            if (swmm.CompareScenario)
            {
                if (swmm.IsInpCompSimulated)
                    compProfileData.GetWseProfile(out compCoords, max, dt);
            }

            // Flooding markers appear only outside scenario comparison. The previous flooding
            // series is removed first in either mode, so repeated calls do not stack markers and
            // comparison mode shows none.
            var oldFlooding = m.Series.FirstOrDefault(SeriesPredicates.Instance.MatchesSeriesNameOne);
            if (oldFlooding != null)
                m.Series.Remove(oldFlooding);

            if (!swmm.CompareScenario)
            {
                var flooding = new FloodingSeriesBuilder();
                List<Coord> floodingCoords = null;
                profileData.GetFloodingPoints(out floodingCoords, max, dt);

                flooding.ScatterSeries = new ScatterSeries()
                {
                    Title = "Flooding"
                };
                flooding.ScatterSeries.MarkerType = MarkerType.Circle;
                flooding.ScatterSeries.MarkerFill = OxyColors.Red;
                flooding.ScatterSeries.MarkerSize = 4;

                // An empty flooding list adds no series, so the scatter series built above is
                // simply dropped.
                if (floodingCoords.Count > 0)
                {
                    floodingCoords.ForEach(flooding.AddScatterPoint);
                    m.Series.Add(flooding.ScatterSeries);
                }
            }

            // The earlier water-surface series of both modes are removed before either mode draws,
            // so switching between comparison and single mode leaves no stale series.
            var s = m.Series.FirstOrDefault(SeriesPredicates.Instance.MatchesSeriesNameTwo);
            if (s != null)
                m.Series.Remove(s);
            s = m.Series.FirstOrDefault(SeriesPredicates.Instance.MatchesSeriesNameThree);
            if (s != null)
                m.Series.Remove(s);
            s = m.Series.FirstOrDefault(x => x.Title == "Comp Scenario");
            if (s != null)
                m.Series.Remove(s);

            var groundArea = (AreaSeries)m.Series.FirstOrDefault(SeriesPredicates.Instance.MatchesSeriesNameFour);
            // Returning here comes after the old series were removed, so the model keeps no water
            // surface, though new flooding markers may already have been added.
            if (groundArea == null)
                return 0;

            if (compCoords != null)
            {
                var lines = new LinePointWriter();
                // Each RGB entry is cast to byte, so an entry outside 0–255 wraps, e.g. 256
                // becomes 0.
                lines.FirstLineSeries = new LineSeries()
                {
                    Title = "Project Scenario",
                    Color = OxyColor.FromRgb((byte)ChartSettings.ProjectColorRGB[0], (byte)ChartSettings.ProjectColorRGB[1], (byte)ChartSettings.ProjectColorRGB[2]),
                    MarkerType = MarkerType.None,
                    StrokeThickness = 2
                };
                lines.SecondLineSeries = new LineSeries()
                {
                    Title = "Comp Scenario",
                    Color = OxyColor.FromRgb((byte)ChartSettings.ScenarioColorRGB[0], (byte)ChartSettings.ScenarioColorRGB[1], (byte)ChartSettings.ScenarioColorRGB[2]),
                    MarkerType = MarkerType.None,
                    StrokeThickness = 2
                };
                // The two lines are filled from separate lists, so their point counts can differ.
                coords.ForEach(lines.AddFirstLinePoint);
                compCoords.ForEach(lines.AddSecondLinePoint);
                m.Series.Add(lines.FirstLineSeries);
                m.Series.Add(lines.SecondLineSeries);
                // InvalidatePlot(true) makes OxyPlot re-read the series data before redrawing.
                m.InvalidatePlot(true);
                return 1;
            }

            // Points takes the water surface and Points2 the ground, so the cyan fill spans the
            // depth between them, and the transparent Color2 hides the lower border line.
            var fillArea = new AreaSeries()
            {
                Title = "Water Surface",
                Color = OxyColors.Blue,
                Color2 = OxyColors.Transparent,
                Fill = OxyColor.FromAColor(100, OxyColors.Cyan),
                MarkerType = MarkerType.None,
                StrokeThickness = 2
            };
            m.Series.Add(fillArea);

            foreach (Coord coord in coords)
                fillArea.Points.Add(new DataPoint(coord.X, coord.Y));
            // The ground points are copied into Points2, and the ground series itself stays in the
            // model.
            foreach (DataPoint point in groundArea.Points)
                fillArea.Points2.Add(point);

            m.InvalidatePlot(true);
            return 1;
        }

        #endregion
    }
}
