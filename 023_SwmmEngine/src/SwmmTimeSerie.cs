/*
 * Wraps a TimeSerie so it can be handled with a Name taken from its Id.
 */
namespace SwmmEngine
{
    /// <summary>
    /// Time Series class
    /// </summary>
    public class SwmmTimeSerie
    {
        private TimeSerie _t;

        public SwmmTimeSerie(TimeSerie t)
        {
            _t = t;
        }

        public TimeSerie TIMESERIE
        {
            get { return _t; }
            set { _t = value; }
        }

        public string Name
        {
            // Reads _t on each call, so a null TimeSerie throws here.
            get { return _t.Id; }
        }
    }
}
