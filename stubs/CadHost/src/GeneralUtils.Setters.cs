// Stand-in for the CAD program: the active object and the system variables the road engine sets,
// over the host's drawing.
using CadHost;
using Quatania.CADInterfaceMgd;

namespace Quatania.CADFactoryMgd
{
    internal partial class GeneralUtils
    {
        public int SetOggettoAttivo(IEntityIDMgd id)
        {
            string h = null;
            if (id == null || id.GetAsciiHandle(ref h) == 0) return 0;
            Host.Drawing.Vars["CDOGGETTOATTIVO"] = h;
            return 1;
        }

        public int SetVar(string name, CADDatoArrayMgd dati)
        {
            if (dati == null || dati.GetCount() == 0 || dati[0].Valore == null) return 0;
            Host.Drawing.Vars[name] = dati[0].Valore;
            return 1;
        }
    }
}
