// Stand-in for the CAD program's side of the product's CAD bridge: CADFactory hands out the
// implementations of Quatania.CADInterfaceMgd, which work on the host's in-memory drawing.
using Quatania.CADInterfaceMgd;
using Quatania.CDTranslatorMgd;

namespace Quatania.CADFactoryMgd
{
    public static partial class CADFactory
    {
        private static readonly GeneralUtils generalUtils = new GeneralUtils();

        public static IGeneralUtilsMgd GetGeneralUtils()
        {
            return generalUtils;
        }
    }

    internal partial class GeneralUtils : IGeneralUtilsMgd
    {
        public string GetCDPath()
        {
            return IDizionarioFactoryMgd.CDPath();
        }
    }
}
