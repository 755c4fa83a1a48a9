/*
 * Holds SWMM link data in three plain record types with no calculation of their own.
 * SwmmLinkResult carries one time-stamped set of float readings plus a list of pollutant values.
 * SwmmLinkRPT carries one link's summary values, using strings for the id, element and time and
 * doubles for the maxima. CDLinkData carries a link's input attributes, such as its end-node
 * elevations, depths and handles, its loss values and its curve settings. Every property reads or
 * writes its backing field directly, with no validation, conversion or cross-checking between
 * fields.
 */
using System;
using System.Collections.Generic;

namespace SwmmEngine
{
    /// <summary>
    /// One reading of a link at a single moment; a new instance starts with Time at
    /// DateTime.MinValue, every float at 0 and an empty pollutant list.
    /// </summary>
    public class SwmmLinkResult
    {
        /// <summary>
        /// Float fields keep about seven significant digits, so a value such as 1234.5678 stored
        /// through a setter may read back slightly rounded.
        /// </summary>
        private DateTime time;
        private float depth;
        private float flow;
        private float velocity;
        private float volume;
        private float capacity;

       /// <summary>
       /// These flags are static, so one setting is shared by every SwmmLinkResult at once and is
       /// not stored per record; each starts false, and nothing in this class reads them.
       /// </summary>
       public static bool showDepth;
       public static bool showFlow;
       public static bool showVelocity;
       public static bool showVolume;
       public static bool showCapacity;

        public DateTime Time
        {
            get
            {
                return this.time;
            }
            set
            {
                this.time = value;
            }
        }

        public float Depth
        {
            get
            {
                return this.depth;
            }
            set
            {
                this.depth = value;
            }
        }

        public float Flow
        {
            get
            {
                return this.flow;
            }
            set
            {
                this.flow = value;
            }
        }

        public float Velocity
        {
            get
            {
                return this.velocity;
            }
            set
            {
                this.velocity = value;
            }
        }

        public float Volume
        {
            get
            {
                return this.volume;
            }
            set
            {
                this.volume = value;
            }
        }

        public float Capacity
        {
            get
            {
                return this.capacity;
            }
            set
            {
                this.capacity = value;
            }
        }

        /// <summary>
        /// The getter hands out the same list object held by this record, not a copy, so adding to
        /// it changes this record; the setter swaps the reference and accepts null, after which the
        /// getter also returns null.
        /// </summary>
        public List<float> C_Poll
        {
            get
            {
                return this.pollutants;
            }
            set
            {
                this.pollutants = value;
            }
        }

        /// <summary>
        /// The initializer runs at construction even though the field is declared after the
        /// property, so C_Poll is never null unless a caller assigns null.
        /// </summary>
        private List<float> pollutants = new List<float>();
    }

    /// <summary>
    /// Summary values for one link; the time is kept as a string, so no date parsing or formatting
    /// happens here and any text is accepted as given.
    /// </summary>
    public class SwmmLinkRPT
    {
        /// <summary>
        /// Both strings start null and are independent; setting Id does not fill Element, and no
        /// rule ties the two together.
        /// </summary>
        private string id;
        private string element;
        /// <summary>
        /// The four double maxima start at 0, so a record whose values were never set cannot be
        /// told apart from one that really held zeros.
        /// </summary>
        private double maxFlow;
        private string time;
        private double maxVel;
        private double maxFullFlow;
        private double maxFullDepth;

        public string Element
        {
            get
            {
                return this.element;
            }
            set
            {
                this.element = value;
            }
        }

        public double MaxFlow
        {
            get
            {
                return this.maxFlow;
            }
            set
            {
                this.maxFlow = value;
            }
        }

        public string Time
        {
            get
            {
                return this.time;
            }
            set
            {
                this.time = value;
            }
        }

        public double MaxVel
        {
            get
            {
                return this.maxVel;
            }
            set
            {
                this.maxVel = value;
            }
        }

        public double MaxFullFlow
        {
            get
            {
                return this.maxFullFlow;
            }
            set
            {
                this.maxFullFlow = value;
            }
        }

        public double MaxFullDepth
        {
            get
            {
                return this.maxFullDepth;
            }
            set
            {
                this.maxFullDepth = value;
            }
        }

        /// <summary>
        /// Id is declared last but behaves like every other property, a plain read and write of its
        /// field.
        /// </summary>
        public string Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
    }

    public partial class CDLinkData
    {
        /// <summary>
        /// On construction every double here is 0, every int is 0 and every string is null; callers
        /// must set each value they need, since none is derived from another.
        /// </summary>
        private double nodeInElev;
        private double nodeOutElev;
        private double nodeInDepth;
        private double nodeOutDepth;
        /// <summary>
        /// The in-node, out-node and link handles are stored as plain strings, and nothing checks
        /// that the two node handles differ or that any handle is non-empty.
        /// </summary>
        private string nodeInHandle;
        private string nodeOutHandle;
        private string linkHandle;
        private string material;
        private double initFlow;
        private string sezCategory;
        private string sezName;
        private double sp;
        /// <summary>
        /// SottobacinoType, FlapGate and PumpCurveType are plain ints with no range check, so any
        /// integer, including negatives, is stored unchanged.
        /// </summary>
        private int sottobacinoType;
        private double ac1;
        private double ac2;
        private double ac3;
        private double ac4;
        private double acdImp;
        private double acdPerm;
        private double entryLoss;
        private double exitLoss;
        private double avgLoss;
        private int flapGate;
        private string conduitCurve;
        private int pumpCurveType;

        /// <summary>
        /// The empty constructor leaves all fields at their defaults, so an object made this way
        /// has null strings until they are assigned.
        /// </summary>
        public CDLinkData()
        {
        }

        /// <summary>
        /// The in and out elevations are independent; setting NodeIN_Elev to 10 and NodeOUT_Elev to
        /// 12 is stored as is, with no check on which end is higher.
        /// </summary>
        public double NodeIN_Elev
        {
            get
            {
                return this.nodeInElev;
            }
            set
            {
                this.nodeInElev = value;
            }
        }

        public double NodeOUT_Elev
        {
            get
            {
                return this.nodeOutElev;
            }
            set
            {
                this.nodeOutElev = value;
            }
        }

        /// <summary>
        /// The node depths are separate from the elevations; nothing adds one to the other or
        /// compares them.
        /// </summary>
        public double NodeIN_Depth
        {
            get
            {
                return this.nodeInDepth;
            }
            set
            {
                this.nodeInDepth = value;
            }
        }

        public double NodeOUT_Depth
        {
            get
            {
                return this.nodeOutDepth;
            }
            set
            {
                this.nodeOutDepth = value;
            }
        }

        public string NodeIN_Handle
        {
            get
            {
                return this.nodeInHandle;
            }
            set
            {
                this.nodeInHandle = value;
            }
        }

        public string NodeOUT_Handle
        {
            get
            {
                return this.nodeOutHandle;
            }
            set
            {
                this.nodeOutHandle = value;
            }
        }

        public string LinkHandle
        {
            get
            {
                return this.linkHandle;
            }
            set
            {
                this.linkHandle = value;
            }
        }

        public string Material
        {
            get
            {
                return this.material;
            }
            set
            {
                this.material = value;
            }
        }

        public double InitFlow
        {
            get
            {
                return this.initFlow;
            }
            set
            {
                this.initFlow = value;
            }
        }

        public string SezCategory
        {
            get
            {
                return this.sezCategory;
            }
            set
            {
                this.sezCategory = value;
            }
        }

        public string SezName
        {
            get
            {
                return this.sezName;
            }
            set
            {
                this.sezName = value;
            }
        }

        /// <summary>
        /// Sp and the AC values are passed through unchanged; this class gives them no units,
        /// limits or meaning.
        /// </summary>
        public double Sp
        {
            get
            {
                return this.sp;
            }
            set
            {
                this.sp = value;
            }
        }

        public int SottobacinoType
        {
            get
            {
                return this.sottobacinoType;
            }
            set
            {
                this.sottobacinoType = value;
            }
        }

        public double AC1
        {
            get
            {
                return this.ac1;
            }
            set
            {
                this.ac1 = value;
            }
        }

        public double AC2
        {
            get
            {
                return this.ac2;
            }
            set
            {
                this.ac2 = value;
            }
        }

        public double AC3
        {
            get
            {
                return this.ac3;
            }
            set
            {
                this.ac3 = value;
            }
        }

        public double AC4
        {
            get
            {
                return this.ac4;
            }
            set
            {
                this.ac4 = value;
            }
        }

        public double ACdImp
        {
            get
            {
                return this.acdImp;
            }
            set
            {
                this.acdImp = value;
            }
        }

        public double ACdPerm
        {
            get
            {
                return this.acdPerm;
            }
            set
            {
                this.acdPerm = value;
            }
        }

        /// <summary>
        /// The three loss values do not depend on one another; after setting EntryLoss to 0.5 and
        /// ExitLoss to 1.0, AvgLoss still reads 0 until it is set itself.
        /// </summary>
        public double EntryLoss
        {
            get
            {
                return this.entryLoss;
            }
            set
            {
                this.entryLoss = value;
            }
        }

        public double ExitLoss
        {
            get
            {
                return this.exitLoss;
            }
            set
            {
                this.exitLoss = value;
            }
        }

        public double AvgLoss
        {
            get
            {
                return this.avgLoss;
            }
            set
            {
                this.avgLoss = value;
            }
        }

        /// <summary>
        /// FlapGate is an int rather than a bool, so values other than 0 and 1 are kept exactly as
        /// assigned.
        /// </summary>
        public int FlapGate
        {
            get
            {
                return this.flapGate;
            }
            set
            {
                this.flapGate = value;
            }
        }

        /// <summary>
        /// ConduitCurve is a free string; nothing here checks that it names anything.
        /// </summary>
        public string ConduitCurve
        {
            get
            {
                return this.conduitCurve;
            }
            set
            {
                this.conduitCurve = value;
            }
        }

        /// <summary>
        /// PumpCurveType is kept apart from ConduitCurve, and the two can be set in any order.
        /// </summary>
        public int PumpCurveType
        {
            get
            {
                return this.pumpCurveType;
            }
            set
            {
                this.pumpCurveType = value;
            }
        }
    }
}
