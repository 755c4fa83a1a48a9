/*
 * Holds display options as plain auto-properties in three groups, with no validation or logic, so
 * the code that reads them must interpret and range-check each value.
 */
namespace SwmmEngine {

    /// <summary>
    /// The attribute lets runtime serializers that require it persist the object, so every property
    /// type must stay serializable.
    /// </summary>
    [System.Serializable()]
    public class PlotSettings {

        /// <summary>
        /// Color arrays default to null, their length is never checked, and the setter keeps the
        /// caller's array reference rather than a copy.
        /// </summary>
        public System.Int32[] ProjectColorRGB { get; set; }
        public System.Int32[] ScenarioColorRGB { get; set; }
        public System.Int32[] BackColor { get; set; }
        /// <summary>
        /// Integers default to zero and booleans to false until set.
        /// </summary>
        public System.Int32 ProjectThick { get; set; }
        public System.Int32 ScenarioThick { get; set; }
        public System.Boolean XmajGrid { get; set; }
        public System.Boolean XminGrid { get; set; }
        public System.Boolean YmajGrid { get; set; }
        public System.Boolean YminGrid { get; set; }
        public System.Boolean Legend { get; set; }
        public System.Boolean MaxValues { get; set; }
        public System.Int32 ImageExportScale { get; set; }

        public System.Int32 ProfNumTiles { get; set; }
        public System.Boolean ProfNodeLabels { get; set; }
        public System.Boolean ProfLinkLabels { get; set; }
        public System.Boolean ProfGrid { get; set; }
        public System.Boolean ProfBlockYRange { get; set; }
        public System.Int32 ProfNodesFontSize { get; set; }
        public System.Int32 ProfLinksFontSize { get; set; }
        public System.Int32 ProfAnimationInterval { get; set; }

        public System.Boolean UseAxisLabels { get; set; }
        public System.Boolean MapNodeLabels { get; set; }
        public System.Boolean MapLinkLabels { get; set; }
        public System.Boolean MapSubcLabels { get; set; }
        public System.Int32 MapNodeFontSize { get; set; }
        public System.Int32 MapLinkFontSize { get; set; }
        public System.Int32 MapSubcFontSize { get; set; }
    }
}
