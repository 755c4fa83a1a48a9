/*
 * Junction node with initial depth, surcharge depth and ponded area, converted to and from rows of
 * a DataTable. GetDataTable builds or extends the table schema, FromDataRow reads a row into a new
 * Junction, and SetDataRow writes the properties and the node results into a row. All three use
 * the same column names, so renaming a column means changing each of them.
 */
using System;
using System.Collections.Generic;using System.Data;

namespace SwmmEngine
{
    public class Junction : Node
    {
        public double InitDepth { get; set; }
        public double PondArea { get; set; }
        public double SurDepth {  get; set; }
        /// <summary>
        /// Rim is the invert elevation plus the maximum depth, so an invert of 100.0 with a maximum
        /// depth of 3.5 gives a rim of 103.5.
        /// </summary>
        public double Rim => this.InvElev + MaxDepth;
        public static DataTable GetDataTable(DataTable dt = null)
        {
            var isdtnull = dt is null ? true : false;
            if (isdtnull) dt = new System.Data.DataTable();
            // Add columns
            try { dt.Columns.Add("Id", typeof(string)); } catch { }
            // Each Add has its own empty catch, so a column that already exists is skipped and the
            // remaining columns are still added.
            try { dt.Columns.Add("Desc", typeof(string)); } catch { }
            try { dt.Columns.Add("Tag", typeof(string)); } catch { }
            try { dt.Columns.Add("Invert", typeof(double)); } catch { }
            try { dt.Columns.Add("MaxDepth", typeof(double)); } catch { }
            try { dt.Columns.Add("InitDepth", typeof(double)); } catch { }
            try { dt.Columns.Add("SurDepth", typeof(double)); } catch { }
            try { dt.Columns.Add("PondArea", typeof(double)); } catch { }

            // Result columns are added only to a table this call created; a table passed in by the
            // caller keeps only the columns it already had plus those above.
            if (isdtnull)
            {
                AppendDataColumnRes(dt);
            }
            return dt;
        }
        public static Junction FromDataRow(DataRow dr)
        {
            // A missing column or a DBNull cell makes a cast throw, and the catch turns that into
            // a null return, so callers must check for null.
            try
            {
                var jun = new Junction();
                jun.Id = (string)dr["Id"];
                jun.Description = (string)dr["Desc"];
                jun.Tag = (string)dr["Tag"];
                jun.InvElev = (Double)dr["Invert"];
                jun.MaxDepth = (Double)dr["MaxDepth"];
                jun.InitDepth = (Double)dr["InitDepth"];
                jun.PondArea = (Double)dr["PondArea"];
                jun.SurDepth = (Double)dr["SurDepth"];
                return jun;
            }
            catch
            {
                return null;
            }
        }
        public void SetDataRow(DataRow dr)
        {
            dr.BeginEdit();
            dr["Id"] = Id;
            dr["Desc"] = Description;
            dr["Tag"] = this.Tag;
            dr["Invert"] = InvElev;
            dr["MaxDepth"] = MaxDepth;
            dr["InitDepth"] = InitDepth;
            dr["SurDepth"] = SurDepth;
            dr["PondArea"] = PondArea;
            this.SetDataRowResults(dr);
            dr.EndEdit();
        }
    }
}
