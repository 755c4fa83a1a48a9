/*
 * Converts between Green-Ampt style infiltration settings and a DataTable row. GetDataColumns
 * gives the four-column layout that rows are built on, and FromDataRow reads such a row back into
 * an object.
 */
namespace SwmmEngine
{
    using System.Collections.Generic;
    using System.Data;

    public class GreenAmpt
    {
        public string Subc { get; set; } = "Inserisci Subc";
        public double Suction { get; set; }
        public double HydCon { get; set; }
        public double InitDeficit { get; set; }

        public static DataColumn[] GetDataColumns()
        {
            return new List<DataColumn> {
                new DataColumn("SWITCH", typeof(string)),
                new DataColumn("SUCTION", typeof(double)),
                new DataColumn("HYD_CON", typeof(double)),
                new DataColumn("INIT_DEFICIT", typeof(double))
            }.ToArray();
        }
        /// <summary>
        /// The three numeric cells are unboxed directly, so each must hold a double. DBNull, an int
        /// or a missing column throws, and the method returns null. SWITCH is never read, so Subc
        /// keeps its initializer.
        /// </summary>
        public static GreenAmpt FromDataRow(DataRow dr)
        {
            try
            {
                var ga = new GreenAmpt
                {
                    Suction = (double)dr["SUCTION"],
                    InitDeficit = (double)dr["INIT_DEFICIT"],
                    HydCon = (double)dr["HYD_CON"],
                };
                return ga;
            }
            catch
            {

            }
            return null;
        }

    }
}
