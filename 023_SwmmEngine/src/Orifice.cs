namespace SwmmEngine
{
    using System;
    using System.Linq;

    /// <summary>
    /// An Orifice Link
    /// </summary>
    public class Orifice : Link
    {
        // ; Name Type FromNode ToNode Offset Cd Gated CloseTime

        private string _Type = "";
        /// <summary>
        /// Shape and the Width field both have columns in GetDataTable and are copied by
        /// FromDataRow and SetDataRow.
        /// </summary>
        private string _Shape = "";
        private double offleft = default;
        private double extraoffset6 = default;

        /// <summary>
        /// Parameter SIDE or BOTTOM
        /// </summary>
        public string Type { get => _Type; set => _Type = value; }
        /// <summary>
        /// Parameter CIRCULAR or RECT-CLOSED
        /// </summary>
        public string Shape { get => _Shape; set => _Shape = value; }
        /// <summary>
        /// Inlet invert height above node invert (ft, m)
        /// </summary>
        public double Height { get => offleft; set => offleft = value; }
        /// <summary>
        /// Orifice opening width (inches or m). Circular shape will use the height parameter as it's width.
        /// </summary>
        public double Width { get => extraoffset6; set => extraoffset6 = value; }

        /// <summary>
        /// Flap defaults to NO, and TimeToClose defaults to 0 until a row sets it.
        /// </summary>
        private double _DiscCoef = default;
        private string _Flap = "NO";
        private double _TimeToClose = default;

        /// <summary>
        /// Discharge coeffic.
        /// </summary>
        public double DiscCoef { get => _DiscCoef; set => _DiscCoef = value; }
        /// <summary>
        /// Allow flap gate - YES or NO
        /// </summary>
        public string Flap { get => _Flap; set => _Flap = value; }
        /// <summary>
        /// Seconds to open / close (0 if not needed)
        /// </summary>
        public double TimeToClose { get => _TimeToClose; set => _TimeToClose = value; }

        /// <summary>
        /// Gets a DataTable with all the Columns
        /// </summary>
        /// <param name="dt">DataTable optional</param>
        /// <returns>DataTable)</returns>
        public static System.Data.DataTable GetDataTable(System.Data.DataTable dt = null)
        {
            if (dt == null) dt = new System.Data.DataTable();

            // A duplicate column name throws inside Add, and the empty catch skips it. This lets
            // an already shaped table be passed in again without failing.
            try { dt.Columns.Add(nameof(Id), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(NodeIN), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(NodeOUT), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(Type), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(Shape), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(Tag), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(Description), typeof(string)); } catch { }

            try { dt.Columns.Add(nameof(OffsetIN), typeof(double)); } catch { }
            try { dt.Columns.Add(nameof(Height), typeof(double)); } catch { }
            try { dt.Columns.Add(nameof(Width), typeof(double)); } catch { }
            try { dt.Columns.Add(nameof(DiscCoef), typeof(double)); } catch { }
            try { dt.Columns.Add(nameof(Flap), typeof(string)); } catch { }
            try { dt.Columns.Add(nameof(TimeToClose), typeof(double)); } catch { }

            // As in Weir, result columns are added to every table, fresh or passed in, because
            // SetDataRow always calls SetDataRowResult.
            AppendDataColumnRes(dt);

            return dt;
        }

        /// <summary>
        /// Gets a new instance with the Properties of a DataRow
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>Orifice</returns>
        public static Orifice FromDataRow(System.Data.DataRow dr)
        {
            // A missing column, a DBNull or a non-double cell in any of the double columns makes
            // this return null instead of throwing.
            try
            {
                // Unlike Weir, Height and Width are part of the row here, so both survive a round
                // trip through the table.
                var x = new Orifice
                {
                    Id = dr["Id"].ToString(),
                    NodeIN = dr["NodeIN"].ToString(),
                    NodeOUT = dr["NodeOUT"].ToString(),
                    Type = dr["Type"].ToString(),
                    Shape = dr["Shape"].ToString(),
                    Tag = dr["Tag"].ToString(),
                    Description = dr["Description"].ToString(),

                    OffsetIN = (double)dr["OffsetIN"],
                    Height = (double)dr["Height"],
                    Width = (double)dr["Width"],
                    DiscCoef = (double)dr["DiscCoef"],
                    Flap = dr["Flap"].ToString(),
                    TimeToClose = (double)dr["TimeToClose"]
                };

                return x;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sets the properties of a DataRow from this instance
        /// </summary>
        /// <param name="dr">DataRow</param>
        public void SetDataRow(System.Data.DataRow dr)
        {
            // Writing every column inside one BeginEdit and EndEdit pair keeps a bound grid to a
            // single change notification. Any column missing from the row throws before EndEdit
            // runs.
            dr.BeginEdit();
            dr[nameof(Id)] = Id;
            dr[nameof(NodeIN)] = NodeIN;
            dr[nameof(NodeOUT)] = NodeOUT;
            dr[nameof(Type)] = Type;
            dr[nameof(Shape)] = Shape;
            dr[nameof(Tag)] = Tag;
            dr[nameof(Description)] = Description;

            dr[nameof(OffsetIN)] = OffsetIN;
            dr[nameof(Height)] = Height;
            dr[nameof(Width)] = Width;
            dr[nameof(DiscCoef)] = DiscCoef;
            dr[nameof(Flap)] = Flap;
            dr[nameof(TimeToClose)] = TimeToClose;
            // The result columns are written inside the same edit as the input values.
            SetDataRowResult(dr);
            dr.EndEdit();
        }

        /*
         * 
        Orifice Extension -> from InpSections -> OrificeSection.cs
        ----------------------------------------------------------
        Name Type Node1 Node2 Height Cd Gated Close
        1	
        Name of the orifice
        2	
        Node the orifice is connected to on the upstream side.
        3	
        Node the orifice is connected to on the downstream side.
        4	
        Parameter SIDE or BOTTOM
        5	
        Inlet invert height above node invert (ft, m)
        6	
        Discharge coefficient
        7	
        Allow flap gate - YES or NO
        8	Open to close time
        Seconds to close (0 for instantaneous operation or if time unknown)
        ----------------------------------------------------------
        9	
        Orifice opening width (inches or m). Circular shape will use the Height parameter as it’s width.
        10	
        Parameter CIRCULAR or RECT-CLOSED
         * 
         */
    }
}
