// Stand-in for the CAD program: the bridge services 004 asks for (to be folded into the host's drawing).
using Quatania.CADInterfaceMgd;

namespace Quatania.CADFactoryMgd
{
    public static partial class CADFactory
    {
        public static IEntityUtilsMgd GetEntityUtils() { throw new System.NotImplementedException(); }

        public static ITableUtilsMgd GetTableUtils() { throw new System.NotImplementedException(); }
    }
}
