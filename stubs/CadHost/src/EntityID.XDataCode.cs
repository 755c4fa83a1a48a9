// Stand-in for the CAD program: extended data whose application name comes under the XDATA
// code (-3, as 014's loft from sections writes it), over the host's drawing.
using Quatania.CADInterfaceMgd;

namespace Quatania.CADFactoryMgd
{
    internal partial class EntityID
    {
        /// <summary>An item XDATA (-3) names the application, as 1001 does.</summary>
        int IEntityIDMgd.SetXData(CADDatoArrayMgd dati)
        {
            CADDatoArrayMgd d = new CADDatoArrayMgd();
            foreach (CADDato x in dati)
                d.Add(new CADDatoArrayMgd.CADDato(x.Tipo == (int)IGeneralUtilsMgd.CdCADCostanti.XDATA ? 1001 : x.Tipo, x.Valore));
            return SetXData(d);
        }
    }
}
