/*
 * Maps SWMM links to and from DataTable rows. Link holds the fields shared by links, plus a result
 * object, and defines the five result columns and how they are filled. Conduit and Pump each build
 * a table schema with GetDataTable, read a row back into an object with FromDataRow, and write an
 * object into a row with SetDataRow. The table must come from GetDataTable before SetDataRow is
 * called, because every write, including the result write, goes to columns by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SwmmEngine
{
    public partial class Link
    {
        public enum Label { Id, From, To, Invert, OffsetUp, OffsetDown, Tag, Description }

        /// <summary>
        /// Get or Set name id
        /// </summary>
        public string Id { get; set; } = "";
        public string NodeIN { get; set; } = "";
        public string NodeOUT { get; set; } = "";
        public double OffsetIN { get; set; } = 0.0;
        public double OffsetOUT { get; set; } = 0.0;
        public double Length { get; set; } = 0.0;
        public string Description { get; set; } = "";
        public string Tag { get; set; } = "";

        /// <summary>
        /// SWMM Object Display Results
        /// </summary>
        public SW_LinkResult Result { get; set; } = new SW_LinkResult();

        /// <summary>
        /// Builds new DataColumn instances on each call. A DataColumn can belong to only one table,
        /// so returning shared instances would make the second table's Add throw.
        /// </summary>
        public static DataColumn[] GetDataColumnsRes()
        {
            List<DataColumn> cols = new List<DataColumn>();
            cols.Add(new DataColumn("MaxFlow", typeof(double)));
            cols.Add(new DataColumn("Time", typeof(string)));
            cols.Add(new DataColumn("MaxVel", typeof(double)));
            cols.Add(new DataColumn("MaxFullDepth", typeof(double)));
            cols.Add(new DataColumn("MaxFullFlow", typeof(double)));

            return cols.ToArray();
        }

        public static void AppendDataColumnRes(DataTable dt)
        {
            var cols = GetDataColumnsRes();
            for (int i = 0; i < cols.Length; i++)
            {
                var col = cols[i];
                // Add throws when a column with the same name already exists. Swallowing that
                // makes repeated calls harmless: a column that is already present keeps its
                // existing type.
                try { dt.Columns.Add(col); } catch { }
            }
        }

        /// <summary>
        /// 將相關的運算結果填入資料列
        /// </summary>
        public void SetDataRowResult(DataRow dr)
        {
            // The row's table must already hold all five result columns, or the indexer throws.
            // The assignment order does not matter because each value is written by name.
            dr["MaxFlow"] = Result.MaxFlow;
            dr["Time"] = Result.Time;
            dr["MaxVel"] = Result.MaxVel;
            dr["MaxFullFlow"] = Result.MaxFullFlow;
            dr["MaxFullDepth"] = Result.MaxFullDepth;
        }
    }

    public class Conduit : Link
    {
        /// <summary>
        /// Get or Set manning
        /// </summary>
        public double Manning { get; set; } = 0.0;
        public double InitFlow { get; set; } = 0.0;
        public double MaxFLow { get; set; } = 0.0;

        public static DataTable GetDataTable(DataTable dt = null)
        {
            // A passed-in table is extended in place and returned as the same instance, so
            // existing rows keep their data.
            if (dt == null) dt = new DataTable();
            // Each Add has its own try, so one column that already exists does not stop the
            // remaining columns from being added.
            try { dt.Columns.Add("Id", typeof(string)); } catch { }
            try { dt.Columns.Add("NodeIN", typeof(string)); } catch { }
            try { dt.Columns.Add("NodeOUT", typeof(string)); } catch { }
            try { dt.Columns.Add("Description", typeof(string)); } catch { }
            try { dt.Columns.Add("Tag", typeof(string)); } catch { }
            try { dt.Columns.Add("Length", typeof(double)); } catch { }
            // Manning is stored under the column name "Roughness", and FromDataRow and SetDataRow
            // use that same name.
            try { dt.Columns.Add("Roughness", typeof(double)); } catch { }
            try { dt.Columns.Add("Geom1", typeof(double)); } catch { }
            try { dt.Columns.Add("Geom2", typeof(double)); } catch { }
            try { dt.Columns.Add("Geom3", typeof(double)); } catch { }
            try { dt.Columns.Add("Geom4", typeof(double)); } catch { }
            try { dt.Columns.Add("Barrels", typeof(double)); } catch { }
            try { dt.Columns.Add("Shape", typeof(string)); } catch { }
            try { dt.Columns.Add("CulvertCode", typeof(string)); } catch { }
            try { dt.Columns.Add("OffsetIN", typeof(double)); } catch { }
            try { dt.Columns.Add("OffsetOUT", typeof(double)); } catch { }
            try { dt.Columns.Add("InitFlow", typeof(double)); } catch { }
            // The name "MaxFLow" must match the strings used in FromDataRow and SetDataRow;
            // renaming it in one place breaks the others.
            try { dt.Columns.Add("MaxFLow", typeof(double)); } catch { }
            try { dt.Columns.Add("Entry", typeof(string)); } catch { }
            try { dt.Columns.Add("Exit", typeof(string)); } catch { }
            try { dt.Columns.Add("Avg", typeof(string)); } catch { }
            try { dt.Columns.Add("Seepage", typeof(double)); } catch { }
            try { dt.Columns.Add("Flap", typeof(string)); } catch { }

            // Result columns are added to every table, fresh or passed in, because SetDataRow
            // always calls SetDataRowResult.
            AppendDataColumnRes(dt);

            return dt;
        }

        public static Conduit FromDataRow(DataRow dr)
        {
            // od stays null until the last assignment succeeds, so a partly filled Conduit is
            // never returned. For example, a DBNull in Length makes the cast throw, and the method
            // returns null.
            Conduit od = null;
            Conduit cd = new Conduit();
            try
            {
                cd.Id = dr["Id"].ToString();
                cd.NodeIN = dr["NodeIN"].ToString();
                cd.NodeOUT = dr["NodeOUT"].ToString();
                cd.Description = dr["Description"].ToString();
                cd.Tag = dr["Tag"].ToString();
                // Unboxing requires an exact boxed double, so a boxed int such as 5 throws here,
                // just as DBNull does.
                cd.Length = (double)dr["Length"];
                cd.Manning = (double)dr["Roughness"];
                cd.OffsetIN = (double)dr["OffsetIN"];
                cd.OffsetOUT = (double)dr["OffsetOUT"];
                cd.InitFlow = (double)dr["InitFlow"];
                cd.MaxFLow = (double)dr["MaxFLow"];
                od = cd;
            }
            catch { }
            return od;
        }

        /// <summary>
        /// 將 Link 物件的資訊填入指定的資料列中
        /// </summary>
        /// <param name="dr"></param> 指定的資料列
        /// <param name="xs"></param> 該水路幾何公式
        /// <param name="ll"></param> 該水路轉換公式
        public void SetDataRow(DataRow dr, Xsection xs, LinkLoss ll)
        {
            // Groups the writes so the row change is committed once, at EndEdit. Only Id through
            // MaxFLow plus the loss and result columns are written here; FromDataRow reads back
            // none of the geometry, loss or result values.
            dr.BeginEdit();
            dr["Id"] = this.Id;
            dr["NodeIN"] = this.NodeIN;
            dr["NodeOUT"] = this.NodeOUT;
            dr["Description"] = this.Description;
            dr["Tag"] = this.Tag;
            dr["Length"] = this.Length;
            dr["Roughness"] = this.Manning;
            // xs must not be null, because unlike ll it is dereferenced without a check.
            dr["Geom1"] = xs.Geom1;
            dr["Geom2"] = xs.Geom2;
            dr["Geom3"] = xs.Geom3;
            dr["Geom4"] = xs.Geom4;
            dr["Barrels"] = xs.Barrels;
            dr["Shape"] = xs.Shape;
            dr["CulvertCode"] = xs.CulvertCode;
            dr["OffsetIN"] = this.OffsetIN;
            dr["OffsetOUT"] = this.OffsetOUT;
            dr["InitFlow"] = this.InitFlow;
            dr["MaxFLow"] = this.MaxFLow;
            // When ll is null, the five loss columns keep their current values: DBNull on a new
            // row, or the earlier values on a reused row.
            if (ll != null)
            {
                dr["Entry"] = ll.Entry;
                dr["Exit"] = ll.Exit;
                dr["Avg"] = ll.Avg;
                dr["Seepage"] = ll.Seepage;
                dr["Flap"] = ll.Flap;
            }

            // Result values come from Result, which starts as a new SW_LinkResult, so a link with
            // no computed result still writes that object's values.
            SetDataRowResult(dr);
            dr.EndEdit();
        }
    }

    public class Pump : Link
    {
        public string CurveId { get; set; } = "";
        /// <summary>
        /// New pumps start in the state "ON" unless a row or a caller overrides it.
        /// </summary>
        public string InitState { get; set; } = "ON";
        public double StUp { get; set; } = 0.0;
        public double ShOff { get; set; } = 0.0;

        public static DataTable GetDataTable(DataTable dt = null)
        {
            if (dt == null) dt = new DataTable();
            try { dt.Columns.Add("Id", typeof(string)); } catch { }
            try { dt.Columns.Add("NodeIN", typeof(string)); } catch { }
            try { dt.Columns.Add("NodeOUT", typeof(string)); } catch { }
            try { dt.Columns.Add("Description", typeof(string)); } catch { }
            try { dt.Columns.Add("Tag", typeof(string)); } catch { }
            // The pump schema has no Length or offset columns, so those inherited Link values are
            // not stored for pumps.
            try { dt.Columns.Add("CurveId", typeof(string)); } catch { }
            try { dt.Columns.Add("InitState", typeof(string)); } catch { }
            try { dt.Columns.Add("StUp", typeof(double)); } catch { }
            try { dt.Columns.Add("ShOff", typeof(double)); } catch { }

            AppendDataColumnRes(dt);

            return dt;
        }

        /// <summary>
        /// Follows the same rule as Conduit.FromDataRow: any missing column, DBNull or non-double
        /// value in StUp or ShOff returns null instead of a partial Pump.
        /// </summary>
        public static Pump FromDataRow(DataRow dr)
        {
            Pump od = null;
            Pump po = new Pump();
            try
            {
                po.Id = dr["Id"].ToString();
                po.NodeIN = dr["NodeIN"].ToString();
                po.NodeOUT = dr["NodeOUT"].ToString();
                po.Description = dr["Description"].ToString();
                po.Tag = dr["Tag"].ToString();
                po.CurveId = dr["CurveId"].ToString();
                po.InitState = dr["InitState"].ToString();
                po.StUp = (double)dr["StUp"];
                po.ShOff = (double)dr["ShOff"];
                od = po;
            }
            catch { }
            return od;
        }

        /// <summary>
        /// 將 Pump 物件的資訊填入指定的資料列中
        /// </summary>
        /// <param name="dr"></param> 指定的資料列
        public void SetDataRow(DataRow dr)
        {
            // The row must belong to a table built by Pump.GetDataTable, because the pump columns
            // and the result columns are all written by name.
            dr.BeginEdit();
            dr["Id"] = this.Id;
            dr["NodeIN"] = this.NodeIN;
            dr["NodeOUT"] = this.NodeOUT;
            dr["Description"] = this.Description;
            dr["Tag"] = this.Tag;
            dr["CurveId"] = this.CurveId;
            dr["InitState"] = this.InitState;
            dr["StUp"] = this.StUp;
            dr["ShOff"] = this.ShOff;
            // A table needs the result columns; GetDataTable adds them.
            SetDataRowResult(dr);
            dr.EndEdit();
        }
    }
}
