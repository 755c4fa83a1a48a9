/*
 * Two plain property holders for inflows at a node, with no behaviour. Their string properties
 * start from fixed defaults.
 */
namespace SwmmEngine
{
    public class Inflow
    {
        public string Node { get; set; } = "PLUVIO_RAIN_GAGE";
        public double inflowBASE { get; set; }
        public string inflowTS { get; set; } = "RECT_CLOSED";
        public double inflowSF { get; set; }
    }


    public class DryWeatherInflow
    {
        public string Node { get; set; } = "Test";
        public double inflowDryW { get; set; }
    }
}
