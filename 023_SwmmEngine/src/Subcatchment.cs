/*
 * Models a subcatchment's input attributes together with a result record, and maps them onto a
 * DataTable. GetDataTable builds or extends a table schema, FromDataRow reads the inputs back, and
 * SetDataRow writes inputs, sub-area values, one infiltration parameter set and results into a
 * row. The schema and the writer must agree, because SetDataRow indexes columns by name and throws
 * on any column GetDataTable did not add. GetDataTable adds the sub-area, infiltration and result
 * columns only when an existing table is passed in.
 */
using System.Collections.Generic;
using System.Data;
using Services;
using static SwmmEngine.Module1;

namespace SwmmEngine
{
    public class Subcatchment
    {
        private string id = aab<string>(-87303117);

        private string description = aab<string>(-87303117);

        private string tag = aad<string>(812682158);

        private string rGage = aad<string>(812682158);

        private string outlet = aad<string>(812682158);

        private double area;

        private double pctImp;

        private double width;

        private double pctSlope;

        private double curbLen;

        private string snowPack = aaf<string>(1825094787);

        /// <summary>
        /// Starts non-null so SetDataRow can read Result fields on a new object or on one created
        /// by FromDataRow. Assigning null through Result would make SetDataRow throw.
        /// </summary>
        private SW_SubcResult result = new SW_SubcResult();

        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public string Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        public string RGage
        {
            get
            {
                return rGage;
            }
            set
            {
                rGage = value;
            }
        }

        public string Outlet
        {
            get
            {
                return outlet;
            }
            set
            {
                outlet = value;
            }
        }

        public double Area
        {
            get
            {
                return area;
            }
            set
            {
                area = value;
            }
        }

        public double PctImp
        {
            get
            {
                return pctImp;
            }
            set
            {
                pctImp = value;
            }
        }

        public double Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }

        public double PctSlope
        {
            get
            {
                return pctSlope;
            }
            set
            {
                pctSlope = value;
            }
        }

        public double CurbLen
        {
            get
            {
                return curbLen;
            }
            set
            {
                curbLen = value;
            }
        }

        public string SnowPack
        {
            get
            {
                return snowPack;
            }
            set
            {
                snowPack = value;
            }
        }

        public SW_SubcResult Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
            }
        }

        /// <summary>
        /// Returns the table that was passed in, or a new one. Every Add is wrapped in a try, so a
        /// column that already exists is skipped silently; DataColumnCollection.Add throws on a
        /// duplicate name. This lets the method run repeatedly on the same table without failing.
        /// </summary>
        public static DataTable GetDataTable(DataTable dt = null, string infiltration = "")
        {
            // Captured before dt is replaced, because it decides below whether the extra column
            // groups are added at all. A newly created table gets only the eleven base columns.
            bool isExistingTable = dt != null;
            if (dt == null)
            {
                dt = new DataTable();
            }
            try
            {
                dt.Columns.Add(aae<string>(948964915), typeof(string));
            }
            catch
            {
            }
            try
            {
                dt.Columns.Add(aad<string>(-1479414193), typeof(string));
            }
            catch
            {
            }
            try
            {
                dt.Columns.Add(aaf<string>(259048395), typeof(string));
            }
            catch
            {
            }
            try
            {
                dt.Columns.Add(aae<string>(-467832574), typeof(string));
            }
            catch
            {
            }
            try
            {
                dt.Columns.Add(aad<string>(-1490961708), typeof(string));
            }
            catch
            {
            }
            try
            {
                dt.Columns.Add(aab<string>(878270297), typeof(double));
            }
            catch
            {
            }
            try
            {
                dt.Columns.Add(aac<string>(-735837409), typeof(double));
            }
            catch
            {
            }
            try
            {
                dt.Columns.Add(aac<string>(150910590), typeof(double));
            }
            catch
            {
            }
            try
            {
                dt.Columns.Add(aab<string>(928798510), typeof(double));
            }
            catch
            {
            }
            try
            {
                dt.Columns.Add(aac<string>(-1919703161), typeof(double));
            }
            catch
            {
            }
            try
            {
                dt.Columns.Add(aaf<string>(-150660508), typeof(string));
            }
            catch
            {
            }
            // An existing table always gets the sub-area columns, then at most one infiltration
            // group, then the result columns.
            if (isExistingTable)
            {
                DataColumn[] array = SubArea.GetDataColumns();
                for (int i = aad<int>(-2145739673); i < array.Length; i += aae<int>(20252753))
                {
                    try
                    {
                        dt.Columns.Add(array[i]);
                    }
                    catch
                    {
                    }
                }
                // Only one infiltration column set is added, chosen by comparing the key with
                // three fixed values. A key that matches none of them adds no infiltration
                // columns, and the result columns are still appended.
                if (infiltration == aab<string>(1428474082))
                {
                    array = Horton.GetDataColumns();
                    for (int i = aaf<int>(1679857412); i < array.Length; i += aae<int>(20252753))
                    {
                        try
                        {
                            dt.Columns.Add(array[i]);
                        }
                        catch
                        {
                        }
                    }
                }
                else if (infiltration == aae<string>(1575267337))
                {
                    array = GreenAmpt.GetDataColumns();
                    for (int i = aad<int>(-2145739673); i < array.Length; i += aaf<int>(-958808601))
                    {
                        try
                        {
                            dt.Columns.Add(array[i]);
                        }
                        catch
                        {
                        }
                    }
                }
                else if (infiltration == aae<string>(-168159187))
                {
                    array = CurveNumber.GetDataColumns();
                    for (int i = aab<int>(1010301174); i < array.Length; i += aad<int>(86341554))
                    {
                        try
                        {
                            dt.Columns.Add(array[i]);
                        }
                        catch
                        {
                        }
                    }
                }
                // Result columns go last, after whichever infiltration columns were added.
                array = GetDatatColumnsResults();
                for (int i = aad<int>(-2145739673); i < array.Length; i += aac<int>(1437590068))
                {
                    try
                    {
                        dt.Columns.Add(array[i]);
                    }
                    catch
                    {
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Text fields go through ObjectToText, while numeric fields use direct unboxing casts. A
        /// numeric cell holding DBNull or a non-double value therefore throws, and the whole read
        /// returns null. Result is not read here and keeps its initial instance.
        /// </summary>
        public static Subcatchment FromDataRow(DataRow dr)
        {
            Subcatchment subcatchment = new Subcatchment();
            try
            {
                // The text fields are converted through ObjectToText rather than cast.
                subcatchment.Id = ObjectToText.From.Invoke(dr[aad<string>(-1573022676)]);
                subcatchment.Description = ObjectToText.From.Invoke(dr[aaf<string>(-450795012)]);
                subcatchment.Tag = ObjectToText.From.Invoke(dr[aab<string>(-272734677)]);
                subcatchment.RGage = ObjectToText.From.Invoke(dr[aad<string>(1641160733)]);
                subcatchment.Outlet = ObjectToText.From.Invoke(dr[aab<string>(-620756419)]);
                // A DBNull cell here, such as an area that was never filled in, sends control to
                // the catch and discards everything read so far.
                subcatchment.Area = (double)dr[aaf<string>(-423181831)];
                subcatchment.PctImp = (double)dr[aab<string>(-570228206)];
                subcatchment.Width = (double)dr[aae<string>(930994483)];
                subcatchment.PctSlope = (double)dr[aab<string>(928798510)];
                subcatchment.CurbLen = (double)dr[aac<string>(-1919703161)];
                subcatchment.SnowPack = ObjectToText.From.Invoke(dr[aad<string>(-1415375033)]);
                return subcatchment;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Ten double columns that SetDataRow later fills from Result. Each call creates new
        /// instances, so the array can be added to a new table without conflict.
        /// </summary>
        public static DataColumn[] GetDatatColumnsResults()
        {
            return new List<DataColumn>
            {
                new DataColumn(aae<string>(-1375837951), typeof(double)),
                new DataColumn(aab<string>(-1316938285), typeof(double)),
                new DataColumn(aac<string>(-1030652532), typeof(double)),
                new DataColumn(aab<string>(-317587141), typeof(double)),
                new DataColumn(aad<string>(852749810), typeof(double)),
                new DataColumn(aab<string>(681764003), typeof(double)),
                new DataColumn(aab<string>(182088431), typeof(double)),
                new DataColumn(aae<string>(-122179354), typeof(double)),
                new DataColumn(aac<string>(-1769417312), typeof(double)),
                new DataColumn(aae<string>(-295357215), typeof(double))
            }.ToArray();
        }

        /// <summary>
        /// Writes the input fields, the sub-area values and the results into dr between BeginEdit
        /// and EndEdit, so row-change events and validation run once at EndEdit rather than after
        /// each column. sa and Result must be non-null, and each named column must exist with a
        /// compatible type. Otherwise the indexer throws and the exception passes to the caller,
        /// because nothing here catches it.
        /// </summary>
        public void SetDataRow(DataRow dr, SubArea sa, Horton ho, GreenAmpt ga, CurveNumber cn)
        {
            dr.BeginEdit();
            dr[aac<string>(1325565822)] = Id;
            dr[aae<string>(-22639476)] = Description;
            dr[aaf<string>(259048395)] = Tag;
            dr[aaf<string>(1706348390)] = RGage;
            dr[aab<string>(-620756419)] = Outlet;
            dr[aae<string>(-1575620209)] = Area;
            dr[aab<string>(-570228206)] = PctImp;
            dr[aac<string>(150910590)] = Width;
            dr[aad<string>(-702550785)] = PctSlope;
            dr[aac<string>(-1919703161)] = CurbLen;
            dr[aae<string>(803445204)] = SnowPack;
            dr[aac<string>(-884971943)] = sa.Nimp;
            dr[aad<string>(-39243332)] = sa.Nperv;
            dr[aac<string>(893129315)] = sa.Simp;
            dr[aac<string>(745146096)] = sa.Sperv;
            dr[aaf<string>(250754722)] = sa.PctZero;
            dr[aac<string>(1189095753)] = sa.RouteTO;
            dr[aae<string>(1275593950)] = sa.PctRoute;
            // Only one infiltration set is written, checked in the order ho, ga, cn. If ho and cn
            // are both given, cn is ignored. If all three are null, no infiltration column is
            // touched and any earlier values stay in the row.
            if (ho != null)
            {
                // Stores a fixed marker value that identifies which parameter set the row holds,
                // before writing that set's numbers.
                dr[aaf<string>(-1986496061)] = aaf<string>(-1097118384);
                dr[aae<string>(2120000313)] = ho.MaxRate;
                dr[aae<string>(-1775402467)] = ho.MinRate;
                dr[aae<string>(1311886065)] = ho.Decay;
                dr[aad<string>(-1660156866)] = ho.DryTime;
                dr[aaf<string>(1871149151)] = ho.MaxInfil;
            }
            else if (ga != null)
            {
                dr[aad<string>(-1642135058)] = aab<string>(479651151);
                dr[aad<string>(1921986182)] = ga.Suction;
                dr[aab<string>(883876855)] = ga.HydCon;
                dr[aab<string>(-1912063725)] = ga.InitDeficit;
            }
            else if (cn != null)
            {
                dr[aaf<string>(-1986496061)] = aaf<string>(-1333732853);
                dr[aaf<string>(-1914682353)] = cn.CN;
                dr[aac<string>(1638801985)] = cn.HydCon;
                dr[aae<string>(-1130778362)] = cn.DryTime;
            }
            // Result columns are written last, from whatever the object holds. For an object built
            // by FromDataRow, that is the initial instance created with the field.
            dr[aae<string>(-1375837951)] = Result.TotalPrec;
            dr[aac<string>(1635348040)] = Result.TotalRunon;
            dr[aac<string>(-1030652532)] = Result.TotalEvap;
            dr[aaf<string>(-602716101)] = Result.TotalInfil;
            dr[aad<string>(852749810)] = Result.ImpervRunoff;
            dr[aae<string>(-431540459)] = Result.PervRunoff;
            dr[aab<string>(182088431)] = Result.TotalRunoff;
            dr[aac<string>(587952357)] = Result.TotalVolRunoff;
            dr[aae<string>(912321549)] = Result.PeakRunoff;
            dr[aac<string>(-140450588)] = Result.RunoffCoef;
            // Ends the edit; it is reached only if no assignment above threw.
            dr.EndEdit();
        }
    }
}
