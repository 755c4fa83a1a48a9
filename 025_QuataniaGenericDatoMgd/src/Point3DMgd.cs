using System;

namespace Quatania.GenericDatoMgd
{
    /// <summary>A point of the drawing (x, y, z), XML-serialisable.</summary>
    [Serializable]
    public partial class Point3DMgd
    {
        public double x;
        public double y;
        public double z;

        public Point3DMgd() { }

        public Point3DMgd(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
