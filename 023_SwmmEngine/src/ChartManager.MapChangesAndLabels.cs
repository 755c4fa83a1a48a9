/*
 * Sets how the map's OxyPlot annotations look, choosing behaviour from each annotation's type and
 * the SWMM object in its Tag. HighlightMapElement and ResetMapElement switch one element between a
 * highlighted and a normal style. The four view methods hide or show a category by moving its
 * annotations between the plot model and a holding list. ShowMapFlooding paints flooded nodes red
 * and sets IsInitialized, which ResetMapElement reads so that a reset node stays red while
 * flooding is shown. UpdateLabels applies label visibility and font sizes from ChartSettings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Axes;
using System.Drawing;
using System.Windows.Forms;
using OxyPlot.Annotations;
using System.Drawing.Drawing2D;
using OxyPlot.WindowsForms;



namespace SwmmEngine
{
    public partial class ChartManager
    {
        #region Members
        /// <summary>
        /// One PlotSettings instance held statically, so every ChartManager shares it.
        /// </summary>
        private static PlotSettings chartSettings = new PlotSettings();
        #endregion

        #region Map Change Members
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HighlightMapElement(Annotation an)
        {
            if (an == null) return;
            if (an is PointAnnotation)
            {
                // Point size becomes 10 for nodes and 14 for other points, such as raingages. Both
                // are larger than the size 7 that ResetMapElement restores.
                var paMapAnnotation = an as PointAnnotation;
                (an as PointAnnotation).Size = (an.Tag is SwmmNode ? 10 : 7 * 2);
                paMapAnnotation.Fill = OxyColors.Yellow;
            }
            else if (an is PolylineAnnotation)
            {
                PolylineAnnotation lineAn = an as PolylineAnnotation;
                (an as PolylineAnnotation).StrokeThickness = 2;
                lineAn.Color = OxyColors.Yellow;
            }
            else if (an is PolygonAnnotation)
            {
                var polyAn = an as PolygonAnnotation;
                (an as PolygonAnnotation).StrokeThickness = 2;
                // Fills the polygon with green at alpha 100 of 255. ResetMapElement sets alpha to
                // 0, so polygons are unfilled when not highlighted.
                polyAn.Fill = OxyColor.FromAColor(100, OxyColors.Green);
            }
        }     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetMapElement(Annotation an)
        {
            if (an == null) return;
            if (an is PointAnnotation)
            {
                PointAnnotation paMapAnnotation = an as PointAnnotation;
                paMapAnnotation.Size = 7;
                // A node turns red only while flooding is shown and its MaxFloodRate is above 0.
                // For example, a rate of 0.3 gives red after ShowMapFlooding and DodgerBlue after
                // HideMapFlooding clears IsInitialized.
                if (an.Tag is SwmmNode)
                {
                    if (!IsInitialized)
                        paMapAnnotation.Fill = OxyColors.DodgerBlue;
                    else if ((an.Tag as SwmmNode).NODE.Result.MaxFloodRate > 0)
                        paMapAnnotation.Fill = OxyColors.Red;
                    else
                        paMapAnnotation.Fill = OxyColors.DodgerBlue;
                }
                else if (an.Tag is SwmmRaingage)
                {
                    paMapAnnotation.Fill = OxyColors.LightBlue;
                }
            }
            else if (an is PolylineAnnotation)
            {
                PolylineAnnotation lineAn = an as PolylineAnnotation;
                lineAn.StrokeThickness = 1;
                SwmmLink aLink = an.Tag as SwmmLink;
                if (aLink != null)
                {
                    // Link type 0 maps to goldenrod, 5 to pink, 1 to cyan, 2 to orange and 3 to
                    // purple. Any other value leaves Color as it was.
                    if (aLink.LinkTypeInt == 0)
                        lineAn.Color = OxyColors.Goldenrod;
                    else if (aLink.LinkTypeInt == 5)
                        lineAn.Color = OxyColors.Pink;
                    else if (aLink.LinkTypeInt == 1)
                        lineAn.Color = OxyColors.Cyan;
                    else if (aLink.LinkTypeInt == 2)
                        lineAn.Color = OxyColors.Orange;
                    else if (aLink.LinkTypeInt == 3)
                        lineAn.Color = OxyColors.Purple;
                }
                else
                {
                    // Polylines whose Tag is not a SwmmLink fall back to goldenrod.
                    lineAn.Color = OxyColors.Goldenrod;
                }
            }
            else if (an is PolygonAnnotation)
            {
                var polyAn = an as PolygonAnnotation;
                (an as PolygonAnnotation).StrokeThickness = 1;
                polyAn.Fill = OxyColor.FromAColor(0, OxyColors.LightGreen);
            }            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MapNodesView(OxyPlot.PlotModel m, bool on)
        {
            if (on)
            {
                // Re-adds the annotations stored by the last "off" call. The holding list is not
                // cleared here.
                SecondaryAnnotations.ForEach(a => m.Annotations.Add(a));
            }
            else
            {
                // Clears the holding list first, so it then holds only the nodes removed by this
                // call.
                SecondaryAnnotations.Clear();
                // ToList takes a snapshot of the matches, so the annotation collection is not
                // changed while it is being enumerated.
                m.Annotations.Where(an => an.Tag is SwmmNode).ToList().ForEach(b =>
                {
                    SecondaryAnnotations.Add(b);
                    m.Annotations.Remove(b);
                });
            }
            // Redraws the plot without updating its data.
            m.InvalidatePlot(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MapLinksView(OxyPlot.PlotModel m, bool on)
        {
            if (on)
            {
                TertiaryAnnotations.ForEach(a => m.Annotations.Add(a));
            }
            else
            {
                // Same move as MapNodesView, for annotations tagged with links, using
                // TertiaryAnnotations.
                TertiaryAnnotations.Clear();
                m.Annotations.Where(an => an.Tag is SwmmLink).ToList().ForEach(b =>
                {
                    TertiaryAnnotations.Add(b);
                    m.Annotations.Remove(b);
                });
            }
            m.InvalidatePlot(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MapSubcsView(OxyPlot.PlotModel m, bool on)
        {
            if (on)
            {
                QuaternaryAnnotations.ForEach(a => m.Annotations.Add(a));
            }
            else
            {
                // Same move as MapNodesView, for subcatchment annotations, using
                // QuaternaryAnnotations.
                QuaternaryAnnotations.Clear();
                m.Annotations.Where(an => an.Tag is SwmmSubc).ToList().ForEach(b =>
                {
                    QuaternaryAnnotations.Add(b);
                    m.Annotations.Remove(b);
                });
            }
            m.InvalidatePlot(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MapGagesView(OxyPlot.PlotModel m, bool on)
        {
            if (on)
            {
                PrimaryAnnotations.ForEach(a => m.Annotations.Add(a));
            }
            else
            {
                // Same move as MapNodesView, for raingage annotations, using PrimaryAnnotations.
                PrimaryAnnotations.Clear();
                m.Annotations.Where(an => an.Tag is SwmmRaingage).ToList().ForEach(b =>
                {
                    PrimaryAnnotations.Add(b);
                    m.Annotations.Remove(b);
                });
            }
            m.InvalidatePlot(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowMapFlooding(PlotModel m)
        {
            // The flooded node list is built once, on the first call, and reused after that. It
            // contains only node annotations that are on the model at that moment, with
            // MaxFloodRate above 0.
            if (QuinaryAnnotations == null)
                QuinaryAnnotations = m.Annotations.
                Where(an => an.Tag is SwmmNode).
                Where(sn => (sn.Tag as SwmmNode).NODE.Result.MaxFloodRate > 0).ToList();
            QuinaryAnnotations.ForEach(an => (an as PointAnnotation).Fill = OxyColors.Red);
            m.InvalidatePlot(false);
            // With this flag set, ResetMapElement keeps flooded nodes red after they are
            // unhighlighted.
            IsInitialized = true;
        }
        /// <summary>
        /// Wraps ResetMapElement as a single-argument method so it can be passed to List.ForEach.
        /// </summary>
        private void ResetElement(Annotation b)
        {
            ResetMapElement(b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideMapFlooding()
        {
            // Does nothing if ShowMapFlooding has never run. The cached list is kept for the next
            // ShowMapFlooding call.
            if (QuinaryAnnotations != null)
            {
                // Cleared before the resets, so ResetMapElement picks DodgerBlue for every flooded
                // node.
                IsInitialized = false;
                QuinaryAnnotations.ForEach(ResetElement);
            }
        }
        #endregion

        #region Labels
        /// <summary>
        /// Hides labels by setting their text colour to Transparent, leaving the text in place.
        /// Only annotations currently on the model are updated; ones held back by the view methods
        /// keep their old label style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateLabels(OxyPlot.PlotModel m)
        {
            foreach (var entry in m.Annotations)
            {
                if (entry is PointAnnotation)
                {
                    var an = entry as PointAnnotation;
                    // Point annotations can carry either a node or a link, so the Tag decides
                    // which settings apply.
                    if (entry.Tag is SwmmNode)
                    {
                        an.TextColor = ChartSettings.MapNodeLabels ? OxyColors.Black : OxyColors.Transparent;
                        an.FontSize = ChartSettings.MapNodeFontSize;
                    }
                    else if (entry.Tag is SwmmLink)
                    {
                        an.TextColor = ChartSettings.MapLinkLabels ? OxyColors.DarkGray : OxyColors.Transparent;
                        an.FontSize = ChartSettings.MapLinkFontSize;
                    }
                }
                else if (entry is PolylineAnnotation)
                {
                    var an = entry as PolylineAnnotation;
                    an.TextColor = ChartSettings.MapLinkLabels ? OxyColors.DarkGray : OxyColors.Transparent;
                    an.FontSize = ChartSettings.MapLinkFontSize;
                }
                else if (entry is PolygonAnnotation)
                {
                    var an = entry as PolygonAnnotation;
                    an.TextColor = ChartSettings.MapSubcLabels ? OxyColors.Black : OxyColors.Transparent;
                    an.FontSize = ChartSettings.MapSubcFontSize;
                }           
            }
            m.InvalidatePlot(false);         
        }
        #endregion
    }
}
