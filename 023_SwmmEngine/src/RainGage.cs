/*
 * Moves rain gauge settings to and from a DataTable. GetDataTable prepares the columns, SetDataRow
 * writes an object into a row of that table, and FromDatatRow reads a row back. The column names
 * must match across all three methods for a round trip to work.
 */
using System.Data;

namespace SwmmEngine
{
    public class RainGage
    {
        public string Id { get; set; } = "PLUVIO_RAIN_GAGE";
        public string Description { get; set; } = "PLUVIO_RAIN_GAGE";
        public string Tag { get; set; } = "PLUVIO_RAIN_GAGE";
        public string RainType { get; set; }
        public string Freq { get; set; } = "Inserisci Subc";
        public double SnowFact { get; set; }
        public string DataSource { get; set; } = "Test";
        /// <summary>
        /// Adds the seven gauge columns to the given table, or to a new one when dt is null, and
        /// returns that table.
        /// </summary>
        public static DataTable GetDataTable(DataTable dt = null)
        {
            if (dt == null)
                dt = new DataTable();
            // Each Add gets its own try so that a column already present, which makes Add throw,
            // is skipped without blocking the remaining columns. Calling the method twice on one
            // table therefore leaves it unchanged. An existing column keeps its original type,
            // even if that type differs from the one requested here.
            try
            {
                dt.Columns.Add("Id", typeof(string));
            }
            catch
            {

            }
            try
            {
                dt.Columns.Add("Description", typeof(string));
            }
            catch
            {

            }
            try
            {
                dt.Columns.Add("Tag", typeof(string));
            }
            catch
            {

            }
            try
            {
                dt.Columns.Add("RainType", typeof(string));
            }
            catch
            {

            }
            try
            {
                dt.Columns.Add("Freq", typeof(string));
            }
            catch
            {

            }
            try
            {
                dt.Columns.Add("SnowFact", typeof(double));
            }
            catch
            {

            }
            try
            {
                dt.Columns.Add("DataSource", typeof(string));
            }
            catch
            {

            }


            return dt;
        }

        /// <summary>
        /// The casts require every cell to hold the exact type, except RainType, where a DBNull
        /// reads as null. A DBNull in any other cell, or a missing column, fails the whole read
        /// and returns null.
        /// </summary>
        public static RainGage FromDatatRow(DataRow dr)
        {
            try
            {
                RainGage rainInput = new RainGage();
                rainInput.Id = (string)dr["Id"];
                rainInput.Description = (string)dr["Description"];
                rainInput.Tag = (string)dr["Tag"];
                rainInput.RainType = dr["RainType"] as string;
                rainInput.Freq = (string)dr["Freq"];
                rainInput.SnowFact = (double)dr["SnowFact"];
                rainInput.DataSource = (string)dr["DataSource"];
                return rainInput;
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// BeginEdit and EndEdit group the seven writes into one edit of the row. Every column must
        /// already exist, for example through GetDataTable. Otherwise the indexer throws, and
        /// nothing here catches it. A null RainType is stored as an empty cell, which FromDatatRow
        /// reads back as null.
        /// </summary>
        public void SetDataRow(DataRow dr)
        {
            dr.BeginEdit();
            dr["Id"] = Id;
            dr["Description"] = Description;
            dr["Tag"] = Tag;
            dr["RainType"] = RainType;
            dr["Freq"] = Freq;
            dr["SnowFact"] = SnowFact;
            dr["DataSource"] = DataSource;
            dr.EndEdit();
        }

    }
}
