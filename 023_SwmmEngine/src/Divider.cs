/*
 * Holds a divider node's settings and copies them to and from ADO.NET rows. GetDataTable builds
 * the column schema, SetDataRow writes an instance into a row of such a table, and FromDataRow
 * rebuilds an instance from one, so rows should come from a table prepared by GetDataTable.
 * WminFlow travels under the column name "Init" in both directions, and result columns are written
 * after the input columns inside one row edit.
 */
using System;
using System.Data;

namespace SwmmEngine
{
    public class Divider : Node
    {
        string DivLink_ = "";
        public string DivLink
        {
            get { return DivLink_; }
            set { DivLink_ = value; }
        }
        string Type_ = "";
        public string Type
        {
            get { return Type_; }
            set { Type_ = value; }
        }

        double InitDepth_;
        public double InitDepth
        {
            get { return InitDepth_; }
            set { InitDepth_ = value; }
        }

        double PondArea_;
        public double PondArea
        {
            get { return PondArea_; }
            set { PondArea_ = value; }
        }

        double SurDepth_;
        public double SurDepth
        {
            get { return SurDepth_; }
            set { SurDepth_ = value; }
        }

        double CutOff_;
        public double CutOff
        {
            get { return CutOff_; }
            set { CutOff_ = value; }
        }

        double WminFlow_;
        public double WminFlow
        {
            get { return WminFlow_; }
            set { WminFlow_ = value; }
        }

        double Wheight_;
        public double Wheight
        {
            get { return Wheight_; }
            set { Wheight_ = value; }
        }

        double Wcoeff_;
        public double Wcoeff
        {
            get { return Wcoeff_; }
            set { Wcoeff_ = value; }
        }

        /// <summary>
        /// Elevation of the top of the node, computed on each read and never stored in a column;
        /// for InvElev 100.0 and MaxDepth 4.5 it returns 104.5.
        /// </summary>
        public double Rim
        {
            get
            {
                return InvElev + MaxDepth;
            }
        }

        public static DataTable GetDataTable(DataTable dt = null)
        {
            if (dt == null)
                dt = new DataTable();

            // Each add has its own try so a name the table already has is skipped and the later
            // adds still run, which lets the method extend a table that was prepared before.
            try { dt.Columns.Add("Id", typeof(string)); } catch { }
            try { dt.Columns.Add("Description", typeof(string)); } catch { }
            try { dt.Columns.Add("Tag", typeof(string)); } catch { }
            try { dt.Columns.Add("InvElev", typeof(double)); } catch { }
            try { dt.Columns.Add("DivLink", typeof(string)); } catch { }
            try { dt.Columns.Add("Type", typeof(string)); } catch { }
            try { dt.Columns.Add("MaxDepth", typeof(double)); } catch { }
            try { dt.Columns.Add("InitDepth", typeof(double)); } catch { }
            try { dt.Columns.Add("PondArea", typeof(double)); } catch { }
            try { dt.Columns.Add("SurDepth", typeof(double)); } catch { }
            try { dt.Columns.Add("CutOff", typeof(double)); } catch { }
            try { dt.Columns.Add("Init", typeof(double)); } catch { }
            try { dt.Columns.Add("Wheight", typeof(double)); } catch { }
            try { dt.Columns.Add("Wcoeff", typeof(double)); } catch { }

            // Result columns are appended after the input columns, so a fresh table lists inputs
            // first, then results.
            if (dt != null)
                AppendDataColumnRes(dt);
            return dt;
        }

        public static Divider FromDataRow(DataRow dr)
        {
            try
            {
                // A missing column, a DBNull value or a value of another type makes a cast throw,
                // and the catch turns that into a null return, so callers must check for null; the
                // "Init" column fills WminFlow, and result columns are not read back.
                return new Divider
                {
                    Id = (string)dr["Id"],
                    Tag = (string)dr["Tag"],
                    Description = (string)dr["Description"],
                    InvElev = (double)dr["InvElev"],
                    DivLink = (string)dr["DivLink"],
                    Type = (string)dr["Type"],
                    MaxDepth = (double)dr["MaxDepth"],
                    InitDepth = (double)dr["InitDepth"],
                    PondArea = (double)dr["PondArea"],
                    SurDepth = (double)dr["SurDepth"],
                    CutOff = (double)dr["CutOff"],
                    WminFlow = (double)dr["Init"],
                    Wheight = (double)dr["Wheight"],
                    Wcoeff = (double)dr["Wcoeff"],
                };
            }
            catch { return null; }
        }

        public void SetDataRow(DataRow dr)
        {
            // The edit is opened before any write so the input values and the result values
            // written by SetDataRowResults are committed together at EndEdit.
            dr.BeginEdit();
            dr["Id"] = Id;
            dr["Tag"] = this.Tag;
            dr["Description"] = Description;
            dr["InvElev"] = InvElev;
            dr["DivLink"] = DivLink;
            dr["Type"] = Type;
            dr["MaxDepth"] = MaxDepth;
            dr["InitDepth"] = InitDepth;
            dr["PondArea"] = PondArea;
            dr["SurDepth"] = SurDepth;
            dr["CutOff"] = CutOff;
            // WminFlow is written to "Init", the same column FromDataRow reads it from, so a round
            // trip keeps the value.
            dr["Init"] = WminFlow;
            dr["Wheight"] = Wheight;
            dr["Wcoeff"] = Wcoeff;
            SetDataRowResults(dr);
            dr.EndEdit();
        }
    }
}
