/*
 * Defines a named series of time-stamped values and an empty table layout for listing series rows.
 * The table and the Values list are separate, and nothing in these classes copies values from one
 * to the other.
 */
using System.Collections.Generic;
using System.Data;

namespace SwmmEngine
{
    public class TimeSerie
    {
        public string Id { get; set; } = "PLUVIO_RAIN_GAGE";
        public string Desc { get; set; } = "PLUVIO_RAIN_GAGE";
        /// <summary>
        /// A public field, not a property, so callers can replace the whole list as well as add to
        /// it. Each instance starts with its own empty list.
        /// </summary>
        public List<TimeSerieValue> Values = new List<TimeSerieValue>();
        public static DataTable GetDataTable()
        {

            // The collection initializer calls Columns.Add(name, type) once for each pair. Every
            // column is string except Sent, which is double. The table is returned with no rows.
            var dt = new DataTable()
            {
                Columns =
                    {
                        { "Name" , typeof( string ) },
                        { "Date", typeof( string ) },
                        { "Hour" , typeof( string ) },
                        { "Value", typeof( string ) },
                        { "Sent" , typeof( double ) },
                    }
            };
            return dt;
        }
    }

    public class TimeSerieValue
    {
        public string Data { get; set; } = "Inserisci Subc";
        public string Time { get; set; } = "Test";
        public double Value { get; set; }

    }
}
