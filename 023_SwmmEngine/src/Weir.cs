namespace SwmmEngine
{
    using System;
    using System.Linq;

    /// <summary>
    /// A Weir Link
    /// </summary>
    public class Weir : Link
    {
        // ; Name Type FromNode ToNode Crest Cd Gated EC Cd2 Sur Width C1

        private string _Type = "";
        /// <summary>
        /// Height and SideSlope are kept in these two fields. Neither field is listed in
        /// GetDataTable, FromDataRow or SetDataRow, so neither value survives a round trip through
        /// a table row.
        /// </summary>
        private double offleft;
        private double offright;

        /// <summary>
        /// Type of weir (SIDEFLOW, TRANSVERSE, TRAPEZOIDAL, V-NOTCH)
        /// </summary>
        public string Type { get => _Type; set => _Type = value; }
        /// <summary>
        /// Height of weir crest above invert (ft, m)
        /// </summary>
        public double Height { get => offleft; set => offleft = value; }
        /// <summary>
        /// Slope of trapezoidal weir side in horizontal units per																			vertical (0 if type is not trapezoidal)
        /// </summary>
        public double SideSlope { get => offright; set => offright = value; }

        /// <summary>
        /// These defaults are used until a row or caller sets them: Flap starts as NO, Surcharge as
        /// YES and RoadSurf as PAVED.
        /// </summary>
        private double _DiscCoef = default;
        private string _Flap = "NO";
        private double _EndCoef = default;
        private int _EndContractions = default;
        private string _Surcharge = "YES";
        private double _RoadWidth = default;
        private string _RoadSurf = "PAVED";
        private string _CoefCurve = "";

        /// <summary>
        /// Discharge coeffic.
        /// </summary>
        public double DiscCoef { get => _DiscCoef; set => _DiscCoef = value; }
        /// <summary>
        /// Gated YES or NO
        /// </summary>
        public string Flap { get => _Flap; set => _Flap = value; }
        /// <summary>
        /// Contraction coeffic. at inlet (0 if none)
        /// </summary>
        public double EndCoef { get => _EndCoef; set => _EndCoef = value; }
        /// <summary>
        /// Number of end contractions (0 or 1)
        /// </summary>
        public int EndContractions { get => _EndContractions; set => _EndContractions = value; }
        /// <summary>
        /// Treats weir as a pressurized conduit when fully submerged - YES or NO
        /// </summary>
        public string Surcharge { get => _Surcharge; set => _Surcharge = value; }
        /// <summary>
        /// Width of road for roadway embankment
        /// </summary>
        public double RoadWidth { get => _RoadWidth; set => _RoadWidth = value; }
        /// <summary>
        /// Type of roadway surface - PAVED or DIRT (for adjusting discharge coeff.
        /// </summary>
        public string RoadSurf { get => _RoadSurf; set => _RoadSurf = value; }
        /// <summary>
        /// Optional name of Custom Weir Discharge Coeff. Curve for TRAPEZOIDAL weir type.
        /// </summary>
        public string CoefCurve { get => _CoefCurve; set => _CoefCurve = value; }

        /// <summary>
        /// Gets a DataTable with all the Columns
        /// </summary>
        /// <param name="dt">DataTable optional</param>
        /// <returns>DataTable)</returns>
        public static System.Data.DataTable GetDataTable(System.Data.DataTable dt = null)
        {
            if (dt == null) dt = new System.Data.DataTable();

            // Each Add sits in its own empty catch, so a column that already exists is skipped and
            // the rest still get added. A column with the same name but a different type is kept
            // as it is.
            try { dt.Columns.Add(nameof(Id), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(NodeIN), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(NodeOUT), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(Type), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(Tag), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(Description), typeof(string)); } catch { }

            try { dt.Columns.Add(nameof(OffsetIN), typeof(double)); } catch { }
            try { dt.Columns.Add(nameof(DiscCoef), typeof(double)); } catch { }
            try { dt.Columns.Add(nameof(Flap), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(EndCoef), typeof(double)); } catch { }
            try { dt.Columns.Add(nameof(EndContractions), typeof(int)); } catch { }
            try { dt.Columns.Add(nameof(Surcharge), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(RoadWidth), typeof(double)); } catch { }
            try { dt.Columns.Add(nameof(RoadSurf), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(CoefCurve), typeof(string)); } catch { }

            // Result columns are added to every table, fresh or passed in, because SetDataRow
            // always calls SetDataRowResult.
            AppendDataColumnRes(dt);

            return dt;
        }

        /// <summary>
        /// Gets a new instance with the Properties of a DataRow
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>Weir</returns>
        public static Weir FromDataRow(System.Data.DataRow dr)
        {
            // Any failure in reading the row returns null instead of throwing. That covers a
            // missing column, a DBNull or a wrong type in a double cell. Callers must check for
            // null.
            try
            {
                // The double columns use a direct unboxing cast, so each cell must hold a boxed
                // double. An int or string value there fails and leads to null. EndContractions is
                // read as text and goes through Utility.ToInt, so it accepts any type.
                Weir x = new Weir
                {
                    Id = dr["Id"].ToString(),
                    NodeIN = dr["NodeIN"].ToString(),
                    NodeOUT = dr["NodeOUT"].ToString(),
                    Type = dr["Type"].ToString(),
                    Tag = dr["Tag"].ToString(),
                    Description = dr["Description"].ToString(),

                    OffsetIN = (double)dr["OffsetIN"],
                    DiscCoef = (double)dr["DiscCoef"],
                    Flap = dr["Flap"].ToString(),
                    EndCoef = (double)dr["EndCoef"],
                    EndContractions = Utility.ToInt(dr["EndContractions"].ToString()),
                    Surcharge = dr["Surcharge"].ToString(),
                    RoadWidth = (double)dr["RoadWidth"],
                    RoadSurf = dr["RoadSurf"].ToString(),
                    CoefCurve = dr["CoefCurve"].ToString()
                };

                return x;
            }
            catch
            {
                return null;
            }
        }

        /* Column	Input                        Item Data/Options
        --------------------------------------------------------------------------------------------
        1		Name of the weir
        2		Node the weir flows out of.
        3		Node the weir flows into.
        4		Crest height above the invert of the inlet node (ft or m).
        5		Discharge coeff. (CFS/ft or CMS/m if type is SIDEFLOW)
        6		Flap gate (YES or NO)
        7     Contraction coeffic. at inlet (0 if none)
        8     Number of end contractions (0 or 1)
        9		Allow surcharging (YES or NO)
        10		Width of road for roadway embankment shape
        11		Type of roadway surface (PAVED or DIRT) (typically used for adjusting discharge coeff
        ----------------------------------------------------------------------------------------
        C1		Slope of trapezoidal weir side in horizontal units per
            vertical (0 if type is not trapezoidal)
            C2		Optional name of Custom Weir Discharge Coeff. Curve for Trapezoidal weir type
        */

        /// <summary>
        /// Sets the properties of a DataRow from this instance
        /// </summary>
        /// <param name="dr">DataRow</param>
        public void SetDataRow(System.Data.DataRow dr)
        {
            // The edit stays open between BeginEdit and EndEdit, so bound grids see one change
            // instead of one per column. The row must already have every column named here, or the
            // indexer throws and the edit is left open.
            dr.BeginEdit();
            dr[nameof(Id)] = Id;
            dr[nameof(NodeIN)] = NodeIN;
            dr[nameof(NodeOUT)] = NodeOUT;
            dr[nameof(Type)] = Type;
            dr[nameof(Tag)] = Tag;
            dr[nameof(Description)] = Description;

            dr[nameof(OffsetIN)] = OffsetIN;
            dr[nameof(DiscCoef)] = DiscCoef;
            dr[nameof(Flap)] = Flap;
            dr[nameof(EndCoef)] = EndCoef;
            dr[nameof(EndContractions)] = EndContractions;
            dr[nameof(Surcharge)] = Surcharge;
            dr[nameof(RoadWidth)] = RoadWidth;
            dr[nameof(RoadSurf)] = RoadSurf;
            dr[nameof(CoefCurve)] = CoefCurve;
            // SetDataRowResult is called before EndEdit, so the result columns land in the same
            // edit as the input values.
            SetDataRowResult(dr);
            dr.EndEdit();
        }

        /*
         * 
        Weir Extension -> from InpSections -> WeirSection.cs
        ----------------------------------------------------
        Name Type Node1 Node2 Height Cd Gated EndCon EndCoeff Surcharge RoadWidth RoadSurf [CoefCurve]
         * 
        1	
        Name of the weir
        2	
        Node the weir flows out of.
        3	
        Node the weir flows into.
        4	
        Height of weir crest above invert (ft, m)
        5	
        Discharge coefficient
        6	
        Gated YES or NO
        7	Also for DIVIDER weirs - see below.
        Number of end contractions (0 or 1)
        8	
        Contraction coefficient at inlet (0 if none)
        9	
        Treats weir as a pressurized conduit when fully submerged - YES or NO
        10	
        Width of road for roadway embankment shape
        11	
        Type of roadway surface - PAVED or DIRT (for adjusting discharge coeff.)
        ----------------------------------------------------
        12	
        Slope of trapezoidal weir side in horizontal units per vertical (0 if type is not trapezoidal)
        13	
        Optional name of Custom Weir Discharge Coeff. Curve for TRAPEZOIDAL weir type.
        */
    }
}
