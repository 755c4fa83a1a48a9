/*
 * Holds one link and the two nodes at its ends, each placed at a horizontal position along a
 * profile, and derives plotting extents for those nodes. Each node is drawn as a box centred on
 * its position, with a width taken from the static nodeWidth that all segments share. Its height
 * runs from the node's elevation up by its maximum depth.
 */
namespace SwmmEngine
{
    public class ProfileSegment
    {
        private SwmmLink _link;

        private SwmmNode _node1;

        private SwmmNode _node2;

        /// <summary>
        /// Horizontal position of Node1 along the profile, in the same units as nodeWidth.
        /// </summary>
        private double _progN1;

        private double _progN2;

        public SwmmLink Link
        {
            get
            {
                return _link;
            }
            set
            {
                _link = value;
            }
        }

        public SwmmNode Node1
        {
            get
            {
                return _node1;
            }
            set
            {
                _node1 = value;
            }
        }

        public SwmmNode Node2
        {
            get
            {
                return _node2;
            }
            set
            {
                _node2 = value;
            }
        }

        public double ProgN1
        {
            get
            {
                return _progN1;
            }
            set
            {
                _progN1 = value;
            }
        }

        public double ProgN2
        {
            get
            {
                return _progN2;
            }
            set
            {
                _progN2 = value;
            }
        }

        /// <summary>
        /// Left edge of Node1's box; for example, with ProgN1 = 100 and nodeWidth = 30, the edges
        /// are 85 and 115.
        /// </summary>
        public double GetProgN1Left()
        {
            return ProgN1 - nodeWidth / 2;
        }

        public double GetProgN1Right()
        {
            return ProgN1 + nodeWidth / 2;
        }

        public double GetProgN2Left()
        {
            return ProgN2 - nodeWidth / 2;
        }

        public double GetProgN2Right()
        {
            return ProgN2 + nodeWidth / 2;
        }

        /// <summary>
        /// A nodeNumber of 1 selects Node1, and any other value selects Node2. For example, prog
        /// 200, Elev 10 and MaxDepth 3 return the point (200, 10) and a box from 185 to 215 and 10
        /// to 13.
        /// </summary>
        public Coord GetNodePlot(int nodeNumber, out double minX, out double minY, out double maxX, out double maxY)
        {
            SwmmNode swmmNode;
            double progValue;
            if (nodeNumber == 1)
            {
                swmmNode = Node1;
                progValue = ProgN1;
            }
            else
            {
                swmmNode = Node2;
                progValue = ProgN2;
            }
            SwmmNode node = swmmNode;
            double prog = progValue;
            Coord result = new Coord(prog, node.Elev);
            minX = prog - nodeWidth / 2;
            minY = node.Elev;
            maxX = prog + nodeWidth / 2;
            maxY = node.Elev + node.MaxDepth;
            return result;
        }

        /// <summary>
        /// Static, so changing it shifts the box edges of every segment.
        /// </summary>
        public static double nodeWidth = 30;
    }
}
