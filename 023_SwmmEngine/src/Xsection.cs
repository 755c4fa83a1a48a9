/*
 * Holds the cross-section settings of a link as strings, and can read them from a DataTable row.
 */
using System.Data;

namespace SwmmEngine
{
    public partial class Xsection
    {
        public string Id { get; set; } = "Test";
        public string Shape { get; set; } = "RECT_CLOSED";
        public string Geom1 { get; set; } = @"PLUVIO_RAIN_GAGE";
        public string Geom2 { get; set; } = @"PLUVIO_RAIN_GAGE";
        public string Geom3 { get; set; } = "Test";
        public string Geom4 { get; set; } = @"PLUVIO_RAIN_GAGE";
        public string Barrels { get; set; } = "Inserisci Subc";
        public string CulvertCode { get; set; } = @"PLUVIO_RAIN_GAGE";

        /// <summary>
        /// Reads seven string cells by column name. Id is never read, so it keeps its default of
        /// "Test". Each cell must hold a string: a DBNull, a value of another type or a missing
        /// column throws, and null is returned instead of a partly filled object.
        /// </summary>
        public static Xsection FromDataRow(DataRow dr)
        {
            try
            {
                Xsection xsection = new Xsection();
                xsection.Shape = (string)dr["Shape"];
                xsection.Geom1 = (string)dr["Geom1"];
                xsection.Geom2 = (string)dr["Geom2"];
                xsection.Geom3 = (string)dr["Geom3"];
                xsection.Geom4 = (string)dr["Geom4"];
                xsection.Barrels = (string)dr["Barrels"];
                xsection.CulvertCode = (string)dr["CulvertCode"];
                return xsection;
            }
            catch
            {

            }
            return null;
        }

    }
}
