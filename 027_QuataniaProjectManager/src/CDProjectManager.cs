using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;

namespace Quatania.ProjectManager
{
    /// <summary>The product's project services: the licence state and the CAD program's general services.</summary>
    public static partial class CDProjectManager
    {
        /// <summary>True once the product's licence was accepted (the same gate as IGeneralUtilsMgd).</summary>
        public static bool IsCDInizializzato() => Utils().IsCDInizializzato();

        /// <summary>The CAD program's general services (support folder, active object...).</summary>
        public static IGeneralUtilsMgd Utils() => CADFactory.GetGeneralUtils();

        public static IEntityIDMgd GetOggettoAttivo() => Utils().GetOggettoAttivo();
    }
}
