// Stand-in for the CAD program's entity services used by 006 (ParametriHorton's Strahler pick).
using Quatania.CADInterfaceMgd;

namespace Quatania.CADFactoryMgd
{
    public static partial class CADFactory
    {
        public static IEntityUtilsMgd GetEntityUtils()
        {
            throw new System.NotImplementedException();
        }
    }
}
