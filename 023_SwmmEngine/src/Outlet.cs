/*
 * Maps an outlet link to and from a DataTable row. GetDataTable builds or extends the table's
 * schema. SetDataRow writes an instance's fields and result columns into a row of that table, and
 * FromDataRow reads a row back into a new instance. Column names come from the Label enums of Link
 * and Outlet, so a table must pass through GetDataTable before SetDataRow or FromDataRow index it
 * by name.
 */
using SwmmEngine.Properties;
using System;
using System.Data;
using System.Data.Common;
using System.Windows;
using SWMMEngine;
using static SWMMEngine.SwmmDataTable;
using static System.Net.Mime.MediaTypeNames;

namespace SwmmEngine
{
    public class Outlet : Link
    {
        /// <summary>
        /// Hides Link.Label with the outlet's own column names, so the base link columns must be
        /// written as Link.Label here.
        /// </summary>
        public new enum Label { RatingCurve, Acoef, Bexponent, Flap }

        string _RatingCurve;
        string _Acoef;
        string _Bexponent;
        /// <summary>
        /// Flap starts as "NO", so a new outlet already has a value for the Flap column before any
        /// import.
        /// </summary>
        string _Flap = "NO";
        string _Curve = "";

        public string RatingCurve { get => _RatingCurve; set => _RatingCurve = value; }
        public string Acoef { get => _Acoef; set => _Acoef = value; }
        public string Bexponent { get => _Bexponent; set => _Bexponent = value; }
        public string Flap { get => _Flap; set => _Flap = value; }
        public string Curve { get => _Curve; set => _Curve = value; }

        #region import and export
        /// <summary>
        /// Adds each column only if it is missing: DataColumnCollection.Add throws on a duplicate
        /// name and each catch swallows that. A table that already holds some or all of these
        /// columns keeps them and gets the rest. With null, a fresh table is made.
        /// </summary>
        public static DataTable GetDataTable(DataTable? dt = null)
        {
            dt ??= new DataTable();
            try
            { dt.Columns.Add(Link.Label.Id.ToString(), typeof(String)); } catch { }
            try
            { dt.Columns.Add(Link.Label.From.ToString(), typeof(String)); } catch { }
            try
            { dt.Columns.Add(Link.Label.To.ToString(), typeof(String)); } catch { }
            try
            { dt.Columns.Add(Link.Label.Invert.ToString(), typeof(String)); } catch { }
            try
            { dt.Columns.Add(Link.Label.OffsetUp.ToString(), typeof(double)); } catch { }
            try
            { dt.Columns.Add(Link.Label.OffsetDown.ToString(), typeof(double)); } catch { }
            try
            { dt.Columns.Add(Outlet.Label.Acoef.ToString(), typeof(double)); } catch { }
            try
            { dt.Columns.Add(Outlet.Label.Bexponent.ToString(), typeof(double)); } catch { }
            try
            { dt.Columns.Add(Link.Label.Description.ToString(), typeof(String)); } catch { }
            try
            { dt.Columns.Add(Outlet.Label.Flap.ToString(), typeof(String)); } catch { }
            try
            { dt.Columns.Add(Link.Label.Tag.ToString(), typeof(String)); } catch { }
            try
            { dt.Columns.Add(Outlet.Label.RatingCurve.ToString(), typeof(String)); } catch { }
            // SetDataRow always calls SetDataRowResult, so the result columns are added too.
            AppendDataColumnRes(dt);

            return dt;
        }
        /// <summary>
        /// Returns null rather than throwing when any lookup or cast fails, such as a missing
        /// column or a DBNull offset, because the (double) casts unbox and accept only a stored
        /// double. The string fields go through Convert.ToString, which turns DBNull into an empty
        /// string. The Invert column is not read back.
        /// </summary>
        public static Outlet? FromDataRow(DataRow dr)
        {
            try
            {
                var model = new Outlet();
                model.Id = Convert.ToString(dr[Link.Label.Id.ToString()]);
                model.NodeIN = Convert.ToString(dr[Link.Label.From.ToString()]);
                model.NodeOUT = Convert.ToString(dr[Link.Label.To.ToString()]);
                model.OffsetIN = (double)dr[Link.Label.OffsetUp.ToString()];
                model.OffsetOUT = (double)dr[Link.Label.OffsetDown.ToString()];
                model.RatingCurve = Convert.ToString(dr[Outlet.Label.RatingCurve.ToString()]);
                model.Acoef = Convert.ToString(dr[Outlet.Label.Acoef.ToString()]);
                model.Bexponent = Convert.ToString(dr[Outlet.Label.Bexponent.ToString()]);
                model.Description = Convert.ToString(dr[Link.Label.Description.ToString()]);
                model.Flap= Convert.ToString(dr[Outlet.Label.Flap.ToString()]);
                model.Tag = Convert.ToString(dr[Link.Label.Tag.ToString()]);
                return model;
            }
            catch
            {
                return null;
            }
        }
        public void SetDataRow(DataRow dr)
        {
            // BeginEdit defers the row's change events and constraint checks until EndEdit, so the
            // row is seen as one change after all fields and results are set.
            dr.BeginEdit();
            dr[Link.Label.Id.ToString()] = Id;
            dr[Link.Label.From.ToString()] = NodeIN;
            dr[Link.Label.To.ToString()] = NodeOUT;
            // The rating curve goes into the Invert column and into its own column, which
            // FromDataRow reads.
            dr[Link.Label.Invert.ToString()] = RatingCurve;
            dr[Outlet.Label.RatingCurve.ToString()] = RatingCurve;
            dr[Link.Label.OffsetUp.ToString()] = OffsetIN;
            dr[Link.Label.OffsetDown.ToString()] = OffsetOUT;
            dr[Outlet.Label.Acoef.ToString()] = Acoef;
            dr[Outlet.Label.Bexponent.ToString()] = Bexponent;
            dr[Outlet.Label.Flap.ToString()] = Flap;
            dr[Link.Label.Description.ToString()] = Description;
            dr[Link.Label.Tag.ToString()] = Tag;
            SetDataRowResult(dr);
            dr.EndEdit();
        }

        #endregion
    }
}
