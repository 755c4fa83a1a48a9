/*
 * Holds a storage node's settings and its storage-specific results and copies them to and from
 * ADO.NET rows. GetDataTable builds the schema from the input columns, the shared result columns
 * and the six storage result columns from GetDC_Res; SetDataRow fills a row of that table and
 * FromDataRow reads only the input columns back. A row from a table built without those columns
 * makes SetDataRow throw and FromDataRow return null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SwmmEngine
{
    public class Storage : Node
    {
        double InitDepth_;
        public double InitDepth
        {
            get { return InitDepth_; }
            set { InitDepth_ = value; }
        }

        /// <summary>
        /// An instance made without a row carries FUNCTIONAL until Type is set.
        /// </summary>
        string Type_ = "FUNCTIONAL";
        public string Type
        {
            get { return Type_; }
            set { Type_ = value; }
        }

        double PondArea_;
        public double PondArea
        {
            get { return PondArea_; }
            set { PondArea_ = value; }
        }

        double Acoef_;
        public double Acoef
        {
            get { return Acoef_; }
            set { Acoef_ = value; }
        }

        double Bcoef_;
        public double Bcoef
        {
            get { return Bcoef_; }
            set { Bcoef_ = value; }
        }

        double Ccoef_;
        public double Ccoef
        {
            get { return Ccoef_; }
            set { Ccoef_ = value; }
        }


        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        string CurveId_ = "";
        public string CurveId
        {
            get { return CurveId_; }
            set { CurveId_ = value; }
        }

        /// <summary>
        /// Top elevation of the node, computed on each read: InvElev 100.0 plus MaxDepth 4.5 gives
        /// 104.5.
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

            // Each add is caught on its own, so a column name already present is skipped without
            // stopping the rest and a table prepared before can be passed in again.
            try { dt.Columns.Add("Id", typeof(string)); } catch { }
            try { dt.Columns.Add("Description", typeof(string)); } catch { }
            try { dt.Columns.Add("Tag", typeof(string)); } catch { }
            try { dt.Columns.Add("InvElev", typeof(double)); } catch { }
            try { dt.Columns.Add("Type", typeof(string)); } catch { }
            try { dt.Columns.Add("MaxDepth", typeof(double)); } catch { }
            try { dt.Columns.Add("InitDepth", typeof(double)); } catch { }
            try { dt.Columns.Add("PondArea", typeof(double)); } catch { }
            try { dt.Columns.Add("Acoef", typeof(double)); } catch { }
            try { dt.Columns.Add("Bcoef", typeof(double)); } catch { }
            try { dt.Columns.Add("Ccoef", typeof(double)); } catch { }
            try { dt.Columns.Add("CurveId", typeof(string)); } catch { }

            if (dt != null)
            {
                AppendDataColumnRes(dt);
                // GetDC_Res makes new DataColumn objects on each call; since a column can belong
                // to only one table, reused objects would fail to join a second table and the
                // catch would drop them without notice.
                var dcs = GetDC_Res();
                for (int i = 0; i < dcs.Length; i++)
                {
                    var dc = dcs[i];
                    // A name already in the table is skipped here too, so calling GetDataTable
                    // twice on one table adds nothing the second time.
                    try { dt.Columns.Add(dc); } catch { }
                }
            }
            return dt;
        }

        public static Storage FromDataRow(DataRow dr)
        {
            try
            {
                // A missing column, DBNull value or mismatched type makes a cast throw and the
                // catch returns null; the storage result columns are not read back.
                return new Storage
                {
                    Id = (string)dr["Id"],
                    Description = (string)dr["Description"],
                    Tag = (string)dr["Tag"],
                    InvElev = (double)dr["InvElev"],
                    Type = (string)dr["Type"],
                    MaxDepth = (double)dr["MaxDepth"],
                    InitDepth = (double)dr["InitDepth"],
                    PondArea = (double)dr["PondArea"],
                    Acoef = (double)dr["Acoef"],
                    Bcoef = (double)dr["Bcoef"],
                    Ccoef = (double)dr["Ccoef"],
                    CurveId = (string)dr["CurveId"],
                };
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns six new columns per call, five doubles and StorageTime as a string; their names
        /// must match the ones SetDataRow writes.
        /// </summary>
        public static DataColumn[] GetDC_Res()
        {
            return new List<DataColumn>()
            {
                new DataColumn("StorageAvgVolume", typeof(double)),
                new DataColumn("StorageMaxVolume", typeof(double)),
                new DataColumn("StorageAvgPcntFull", typeof(double)),
                new DataColumn("StorageMaxPcntFull", typeof(double)),
                new DataColumn("StorageTime", typeof(string)),
                new DataColumn("StorageMaxOutflow", typeof(double)),
            }.ToArray();
        }

        public void SetDataRow(DataRow dr)
        {
            // The edit is opened first so inputs, shared results and storage results are committed
            // together at EndEdit.
            dr.BeginEdit();
            dr["Id"] = Id;
            dr["Tag"] = this.Tag;
            dr["Description"] = Description;
            dr["InvElev"] = InvElev;
            dr["Type"] = Type;
            dr["MaxDepth"] = MaxDepth;
            dr["InitDepth"] = InitDepth;
            dr["PondArea"] = PondArea;
            dr["Acoef"] = Acoef;
            dr["Bcoef"] = Bcoef;
            dr["Ccoef"] = Ccoef;
            dr["CurveId"] = CurveId;
            // Shared result columns are written first, then the six storage columns from Result,
            // each of which must exist in the row's table or the write throws.
            SetDataRowResults(dr);
            dr["StorageAvgVolume"] = Result.StorageAvgVolume;
            dr["StorageMaxVolume"] = Result.StorageMaxVolume;
            dr["StorageAvgPcntFull"] = Result.StorageAvgPcntFull;
            dr["StorageMaxPcntFull"] = Result.StorageMaxPcntFull;
            dr["StorageTime"] = Result.StorageTime;
            dr["StorageMaxOutflow"] = Result.StorageMaxOutflow;
            dr.EndEdit();
        }
    }

}
