/*
 * Outfall node whose boundary settings are all held as strings, converted to and from DataTable
 * rows in the same way as other nodes. GetDataTable ensures the table has the descriptive columns,
 * the shared node result columns and the three outfall flow columns from GetDC_Res. SetDataRow
 * then fills all of these, taking the flow figures from Result, while FromDataRow reads only the
 * descriptive columns back. A row passed to SetDataRow therefore needs a table prepared by
 * GetDataTable, or writing the flow columns fails because the column does not exist.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SwmmEngine
{
    public class Outfall : Node
    {
        /// <summary>
        /// A new outfall defaults to type FREE with the other settings empty, and FromDataRow
        /// overwrites all five from the row.
        /// </summary>
        private string type = "FREE", tseries = "", tcurve = "", gate = "", fixedstage = "";

        public string Type { get { return type; } set { type = value; } }
        public string TimeSerie { get { return tseries; } set { tseries = value; } }
        public string TidalCurve { get { return tcurve; } set { tcurve = value; } }
        public string Gate { get { return gate; } set { gate = value; } }
        public string FixedStage { get { return fixedstage; } set { fixedstage = value; } }
        public static DataTable GetDataTable(DataTable dt = null)
        {
            if (dt == null)
            {
                dt = new System.Data.DataTable();
            }

            // Add columns
            try { dt.Columns.Add("Id", typeof(string)); } catch { }
            // Adding a column whose name already exists throws, and the empty catch skips it, so
            // this method can be called again on the same table.
            try { dt.Columns.Add("Desc", typeof(string)); } catch { }
            try { dt.Columns.Add("Tag", typeof(string)); } catch { }
            try { dt.Columns.Add("Invert", typeof(double)); } catch { }
            try { dt.Columns.Add("OutfallType", typeof(string)); } catch { }
            try { dt.Columns.Add("FixedStage", typeof(string)); } catch { }
            try { dt.Columns.Add("TimeSerie", typeof(string)); } catch { }
            try { dt.Columns.Add("TidalCurve", typeof(string)); } catch { }
            try { dt.Columns.Add("Gate", typeof(string)); } catch { }


            // As for the divider, dt is never null here, so every table gets the node result
            // columns and the three outfall result columns that SetDataRow writes.
            if (dt != null)
            {
                AppendDataColumnRes(dt);
                // Each call to GetDC_Res creates new DataColumn objects, which matters because a
                // column object can belong to only one table.
                var cols = GetDC_Res();
                for (var i = 0; i < cols.Length; i++)
                {
                    var col = cols[i];
                    try
                    {
                        dt.Columns.Add(col);
                    }
                    catch { }
                }
            }
            return dt;
        }
        public static Outfall FromDataRow(DataRow dr)
        {
            // Result columns are not read back, and a DBNull or missing descriptive column makes a
            // cast throw, so the method returns null.
            try
            {
                var ol = new Outfall();
                ol.Id = (string)dr["Id"];
                ol.Description = (string)dr["Desc"];
                ol.Tag = (string)dr["Tag"];
                ol.InvElev = (Double)dr["Invert"];
                ol.Type = (string)dr["OutfallType"];
                ol.FixedStage = (string)dr["FixedStage"];
                ol.TimeSerie = (string)dr["TimeSerie"];
                ol.TidalCurve = (string)dr["TidalCurve"];
                ol.Gate = (string)dr["Gate"];
                return ol;
            }
            catch
            {
                return null;
            }
        }
        public static DataColumn[] GetDC_Res()
        {
            var drs = new System.Collections.Generic.List<DataColumn>();
            drs.Add(new DataColumn("AverageFlow", typeof(Double)));
            drs.Add(new DataColumn("MaximumFlow", typeof(Double)));
            drs.Add(new DataColumn("TotalVol", typeof(Double)));
            return drs.ToArray();
        }
        public void SetDataRow(DataRow dr)
        {
            dr.BeginEdit();
            dr["Id"] = Id;
            dr["Desc"] = Description;
            dr["Tag"] = this.Tag;
            dr["Invert"] = InvElev;
            dr["OutfallType"] = Type;
            dr["FixedStage"] = FixedStage;
            // Writes between BeginEdit and EndEdit are committed together at EndEdit, so the node
            // results written here and the flow values below form a single edit.
            this.SetDataRowResults(dr);
            dr["TimeSerie"] = this.TimeSerie;
            dr["TidalCurve"] = TidalCurve;
            dr["Gate"] = Gate;
            dr["AverageFlow"] = Result.OutfallAvgFlow;
            dr["MaximumFlow"] = Result.OutfallMaxFlow;
            dr["TotalVol"] = Result.OutfallTotVol;


            dr.EndEdit();
        }
    }
}
