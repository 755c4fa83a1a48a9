/*
 * Holds one node's inflow and geometry settings as plain mutable values: four inflow fields, five
 * numeric node fields and a material string. Each is exposed through a get/set property that
 * stores and returns the value unchanged, with no validation, conversion or change notification.
 */
namespace SwmmEngine
{
    public class CDNodeData
    {
        /// <summary>
        /// The numeric fields start at 0 and the two string fields at null until set, so an unset
        /// value reads the same as an explicit zero or null.
        /// </summary>
        private double inflowBase;
        /// <summary>
        /// Held only as text; nothing in this class checks that it names an existing time series.
        /// </summary>
        private string inflowTS;
        private double inflowScaleFactor;
        private double inflowDryW;
        private double nodeDimX;
        private double nodeDimY;
        private double nodeRotation;
        private double nodeLatSp;
        private double nodeBaseSp;
        private string nodeMaterial;

        public double InflowBase
        {
            get
            {
                return inflowBase;
            }
            set
            {
                inflowBase = value;
            }
        }
        public string InflowTS
        {
            get
            {
                return inflowTS;
            }
            set
            {
                inflowTS = value;
            }
        }
        /// <summary>
        /// Starts at 0 like the other numbers, so multiplying by an unset factor gives 0.
        /// </summary>
        public double InflowScaleFactor
        {
            get
            {
                return inflowScaleFactor;
            }
            set
            {
                inflowScaleFactor = value;
            }
        }
        public double InflowDryW
        {
            get
            {
                return inflowDryW;
            }
            set
            {
                inflowDryW = value;
            }
        }

        public double NodeDimX
        {
            get
            {
                return nodeDimX;
            }
            set
            {
                nodeDimX = value;
            }
        }

        public double NodeDimY
        {
            get
            {
                return nodeDimY;
            }
            set
            {
                nodeDimY = value;
            }
        }

        /// <summary>
        /// Any double is accepted, whether negative or beyond a full turn, because nothing here
        /// wraps it into a range.
        /// </summary>
        public double NodeRotation
        {
            get
            {
                return nodeRotation;
            }
            set
            {
                nodeRotation = value;
            }
        }

        public double NodeLatSp
        {
            get
            {
                return nodeLatSp;
            }
            set
            {
                nodeLatSp = value;
            }
        }
        public double NodeBaseSp
        {
            get
            {
                return nodeBaseSp;
            }
            set
            {
                nodeBaseSp = value;
            }
        }
        public string NodeMaterial
        {
            get
            {
                return nodeMaterial;
            }
            set
            {
                nodeMaterial = value;
            }
        }
    }
}
