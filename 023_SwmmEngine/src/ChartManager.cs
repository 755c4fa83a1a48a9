/*
 * Builds OxyPlot charts of simulation time series for a single node or link, with an optional
 * second series taken from a comparison element. Each chart method gives the model a "%tipo% en
 * {name}" title template and a background colour from the static ChartSettings. It then uses a
 * switch to pick the result variable, which sets the title label and axis unit. A collector walks
 * the element's results and fills the value lists, and the element's stored maximum is read.
 * CreateTimeGraph then draws the series onto the model, but only when primary values were
 * collected.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace SwmmEngine
{
    using OxyPlot;
    using OxyPlot.Series;
    using OxyPlot.Annotations;

    public partial class ChartManager
    {
        /// <summary>
        /// Set by the three-argument constructor or by SetTitle; the parameterless constructor
        /// leaves it empty.
        /// </summary>
        private string ProjectTitle = "";
        private string ComparisonTitle = "";

        /// <summary>
        /// Set only through the three-argument constructor; SetTitle does not change it.
        /// </summary>
        private bool HasComparison;

        /// <summary>
        /// Spanish culture; only the three-argument constructor changes its decimal separator to a
        /// dot, so the parameterless constructor keeps the culture's own separator.
        /// </summary>
        private CultureInfo Culture = CultureInfo.CreateSpecificCulture("es-ES");

        /// <summary>
        /// Created as an empty list by both constructors.
        /// </summary>
        private List<Annotation> PrimaryAnnotations;

        private List<Annotation> SecondaryAnnotations;
        private List<Annotation> TertiaryAnnotations;
        private List<Annotation> QuaternaryAnnotations;

        private List<Annotation> QuinaryAnnotations;

        private bool IsInitialized;

        /// <summary>
        /// Static, so every ChartManager instance reads the same settings; it must be assigned
        /// before GetNodeChart or GetLinkChart runs, because both read BackColor from it.
        /// </summary>
        public static PlotSettings ChartSettings
        {
            get { return chartSettings; }
            set { chartSettings = value; }
        }

        public ChartManager()
        {
            PrimaryAnnotations = new List<Annotation>();

            SecondaryAnnotations = new List<Annotation>();
            TertiaryAnnotations = new List<Annotation>();
            QuaternaryAnnotations = new List<Annotation>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ChartManager(string b, string e, bool l = false)
        {
            PrimaryAnnotations = new List<Annotation>();

            SecondaryAnnotations = new List<Annotation>();
            TertiaryAnnotations = new List<Annotation>();
            QuaternaryAnnotations = new List<Annotation>();

            // Parameter b becomes the main title, e the comparison title and l the comparison
            // flag.
            ProjectTitle = b;
            ComparisonTitle = e;
            HasComparison = l;

            // Overrides the decimal separator so numbers formatted with this culture use a dot
            // instead of the Spanish comma, for example 1.5 rather than 1,5.
            Culture.NumberFormat.NumberDecimalSeparator = ".";
        }

        /// <summary>
        /// Establece los títulos
        /// </summary>
        public void SetTitle(string title, string comp_title = "")
        {
            // Calling with only one argument resets the comparison title to the empty default.
            ProjectTitle = title;
            ComparisonTitle = comp_title;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlotModel GetNodeChart(int chartType, SwmmNode node, UdmStrings udm, SwmmNode comp_node)
        {
            PlotModel model;
            string _udm;

            double max_value, comp_max_value;

            NodeResultCollector collector = new NodeResultCollector();

            model = new PlotModel();
            // The "%tipo%" placeholder is replaced by the case label below; for a node named N1
            // with chartType 0 the title becomes "Calado en N1".
            model.Title = string.Format("%tipo% en {0}", node.Name);
            model.PlotType = PlotType.Cartesian;
            // The first three BackColor entries are cast to bytes as red, green and blue, and
            // alpha is fixed at 255 (opaque).
            model.Background = OxyColor.FromArgb(255, (byte)ChartSettings.BackColor[0], (byte)ChartSettings.BackColor[1], (byte)ChartSettings.BackColor[2]);

            _udm = "";
            max_value = 0;
            comp_max_value = 0;

            collector.PrimaryValues = new List<DateTimeValue>();
            // The secondary list stays null when there is no comparison node, so CreateTimeGraph
            // receives null rather than an empty list in that case.
            collector.SecondaryValues = null;
            if (comp_node != null) collector.SecondaryValues = new List<DateTimeValue>();

            // A chartType outside 0 to 5 matches no case, so the title keeps the literal "%tipo%",
            // no values are collected and the model is returned without a graph.
            switch (chartType)
            {
                case 0:   // Profundidad
                    model.Title = model.Title.Replace("%tipo%", "Calado");
                    _udm = string.Format("y [{0}]", udm.u_length);

                    node.Results.ForEach(collector.AddPrimaryDepth);
                    if (comp_node != null) comp_node.Results.ForEach(collector.AddSecondaryDepth);

                    max_value = node.NODE.Result.MaxDepth;
                    if (comp_node != null) comp_max_value = comp_node.NODE.Result.MaxDepth;
                    break;

                case 1:   // Cota
                    model.Title = model.Title.Replace("%tipo%", "Nivel");
                    _udm = string.Format("z [{0}]", udm.u_length);

                    node.Results.ForEach(collector.AddPrimaryHead);
                    if (comp_node != null) comp_node.Results.ForEach(collector.AddSecondaryHead);

                    max_value = node.NODE.Result.MaxHead;
                    if (comp_node != null) comp_max_value = comp_node.NODE.Result.MaxHead;
                    break;

                case 2:    // Flujo total
                    model.Title = model.Title.Replace("%tipo%", "Hidrograma");
                    _udm = string.Format("q [{0}]", udm.u_flow);

                    node.Results.ForEach(collector.AddPrimaryTotFlow);
                    if (comp_node != null) comp_node.Results.ForEach(collector.AddSecondaryTotFlow);

                    max_value = node.NODE.Result.MaxTotalInflow;
                    if (comp_node != null) comp_max_value = comp_node.NODE.Result.MaxTotalInflow;
                    break;

                case 3:    // Flujo lateral
                    model.Title = model.Title.Replace("%tipo%", "Hidr. lateral");
                    _udm = string.Format("q [{0}]", udm.u_flow);

                    node.Results.ForEach(collector.AddPrimaryLatFlow);
                    if (comp_node != null) comp_node.Results.ForEach(collector.AddSecondaryLatFlow);

                    max_value = node.NODE.Result.MaxLateralInflow;
                    if (comp_node != null) comp_max_value = comp_node.NODE.Result.MaxLateralInflow;
                    break;

                case 4:  // Volumen
                    model.Title = model.Title.Replace("%tipo%", "Volumen");
                    _udm = string.Format("v [{0}]", udm.u_volume);

                    node.Results.ForEach(collector.AddPrimaryVolume);
                    if (comp_node != null) comp_node.Results.ForEach(collector.AddSecondaryVolume);

                    // The maximum is read only when NodeTypeInt is 2, where the stored volume is
                    // scaled by udm.volume_factor; for any other node type both maxima stay 0.
                    if (node.NodeTypeInt == 2)
                    {
                        max_value = node.NODE.Result.StorageMaxVolume * udm.volume_factor;
                        if (comp_node != null) comp_max_value = comp_node.NODE.Result.StorageMaxVolume * udm.volume_factor;
                    }
                    break;

                case 5:   // Inundación
                    model.Title = model.Title.Replace("%tipo%", "Hidr. inundación");
                    _udm = string.Format("q [{0}]", udm.u_flow);

                    node.Results.ForEach(collector.AddPrimaryOverFlow);
                    if (comp_node != null) comp_node.Results.ForEach(collector.AddSecondaryOverFlow);

                    max_value = node.NODE.Result.MaxFloodRate;
                    if (comp_node != null) comp_max_value = comp_node.NODE.Result.MaxFloodRate;
                    break;
            }

            // An empty primary series skips graph creation, but unlike GetLinkChart the model is
            // still returned.
            if (collector.PrimaryValues.Count > 0)
                CreateTimeGraph(model, collector.PrimaryValues, collector.SecondaryValues, _udm, max_value, comp_max_value, false);

            return model;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlotModel GetLinkChart(int chartType, SwmmLink link, UdmStrings udm, SwmmLink comp_link)
        {
            PlotModel model;
            string _udm;

            double max_value, comp_max_value;

            LinkResultCollector collector = new LinkResultCollector();

            model = new PlotModel();
            model.Title = string.Format("%tipo% en {0}", link.Name);
            model.PlotType = PlotType.Cartesian;
            model.Background = OxyColor.FromArgb(255, (byte)ChartSettings.BackColor[0], (byte)ChartSettings.BackColor[1], (byte)ChartSettings.BackColor[2]);
            _udm = "";

            max_value = 0;
            comp_max_value = 0;

            // Both lists are always created, so with no comparison link the secondary list is
            // passed empty rather than null.
            collector.LinkPrimaryValues = new List<DateTimeValue>();
            collector.LinkSecondaryValues = new List<DateTimeValue>();

            switch (chartType)
            {
                case 0:   //Flow
                    model.Title = model.Title.Replace("%tipo%", "Flujo");
                    _udm = string.Format("q [{0}]", udm.u_flow);

                    link.Results.ForEach(collector.AddPrimaryFlow);
                    if (comp_link != null) comp_link.Results.ForEach(collector.AddSecondaryFlow);

                    max_value = link.LINK.Result.MaxFlow;
                    if (comp_link != null) comp_max_value = comp_link.LINK.Result.MaxFlow;
                    break;

                // The depth, volume and capacity cases read no stored maximum, so max_value and
                // comp_max_value stay 0 for them.
                case 1:  //Depth
                    model.Title = model.Title.Replace("%tipo%", "Calado hidráulico");
                    _udm = string.Format("y [{0}]", udm.u_length);

                    link.Results.ForEach(collector.AddPrimaryDepth);
                    if (comp_link != null) comp_link.Results.ForEach(collector.AddSecondaryDepth);
                    break;

                case 2: //Velocity
                    model.Title = model.Title.Replace("%tipo%", "Velocidad");
                    _udm = string.Format("v [{0}]", udm.u_velocity);

                    link.Results.ForEach(collector.AddPrimaryVelocity);
                    if (comp_link != null) comp_link.Results.ForEach(collector.AddSecondaryVelocity);

                    max_value = link.LINK.Result.MaxVel;
                    if (comp_link != null) comp_max_value = comp_link.LINK.Result.MaxVel;
                    break;

                case 3: //Volume
                    model.Title = model.Title.Replace("%tipo%", "Volumen");
                    _udm = string.Format("v [{0}]", udm.u_volume);

                    link.Results.ForEach(collector.AddPrimaryVolume);
                    if (comp_link != null) comp_link.Results.ForEach(collector.AddSecondaryVolume);
                    break;

                case 4: //Capacity
                    model.Title = model.Title.Replace("%tipo%", "Capacidad");
                    // Capacity has no unit string, so the axis label is just the word itself.
                    _udm = "Capacidad";

                    link.Results.ForEach(collector.AddPrimaryCapacity);
                    if (comp_link != null) comp_link.Results.ForEach(collector.AddSecondaryCapacity);
                    break;
            }

            // When no primary values are collected (empty results or an unmatched chartType), the
            // method returns null instead of a model, so callers must check for null.
            if (collector.LinkPrimaryValues.Count > 0)
                CreateTimeGraph(model, collector.LinkPrimaryValues, collector.LinkSecondaryValues, _udm, max_value, comp_max_value, false);
            else
                model = null;

            return model;
        }
    }    
}
