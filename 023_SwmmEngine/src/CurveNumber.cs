/*
 * Converts between a curve-number settings object and a DataTable row. GetDataColumns gives the
 * four-column layout that rows are built on, and FromDataRow reads a row with that layout back
 * into an object.
 */
namespace SwmmEngine
{
    using System.Collections.Generic;
    using System.Data;

    public class CurveNumber
    {
        public string Subc { get; set; } = @"PLUVIO_RAIN_GAGE";
        public double CN { get; set; }
        public double HydCon { get; set; }
        public double DryTime { get; set; }

        public static DataColumn[] GetDataColumns()
        {
            return new List<DataColumn> {
                new DataColumn("SWITCH", typeof(string)),
                new DataColumn("CURVE_NUMBER", typeof(double)),
                new DataColumn("HYD_CON", typeof(double)),
                new DataColumn("DRY_TIME", typeof(double))
            }.ToArray();
        }


        /// <summary>
        /// Only the three numeric cells are read. SWITCH is ignored and Subc keeps its initializer.
        /// A missing column, or a cell that is not a boxed double (DBNull included), throws, and
        /// the method returns null.
        /// </summary>
        public static CurveNumber FromDataRow(DataRow dr)
        {
            try
            {
                var cn = new CurveNumber
                {
                    CN = (double)dr["CURVE_NUMBER"],
                    HydCon = (double)dr["HYD_CON"],
                    DryTime = (double)dr["DRY_TIME"],
                };

                return cn;
            }
            catch
            {

            }
            return null;
        }
    }
}
