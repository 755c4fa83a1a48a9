using System.Collections.Generic;
using System.Linq;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDGeometryMix;
using Quatania.GenericDatoMgd;

namespace Quatania.CDEngineeringMix.GestOggetto
{
	/// <summary>
	/// A section title block (CD-SE*, OBJ1 the alignment, OBJ2 the section): its insertion point is
	/// the axis at elevation 0, its station the plan section's of the same name; the section is
	/// drawn inside it with polylines on the CD-SE* layers.
	/// </summary>
	public partial class Cartiglio
	{
		private void CaricaSezione(IEntityIDMgd id)
		{
			CADDatoArrayMgd p = new CADDatoArrayMgd(10);
			id.GetDato(p);
			origine = p[0].GetPunto() ?? new Point3DMgd();
			Sezioni s = new Sezioni();
			if (getTracciatoAssociato() is ITracciato t && t.caricaSezioniPlanimetriche(s) > 0)
				progI = progF = s.Elenco.FirstOrDefault(x => x.Stringa(4000) == nome)?.Prog ?? 0;
		}

		/// <summary>The polylines on the CD-SE* layers within the title block; half (ISHALFIC) those on one side of the axis.</summary>
		private IGroup PolilineeSezione()
		{
			IGroup g = (IGroup)CDFoundationFactory.allocaICDObject((int)WFoundationFactoryID.Group_CDFactory_NET);
			if (entita.GetGeomExtents(out Point3DMgd min, out Point3DMgd max) == 0)
				return g;
			foreach (IEntityIDMgd id in Disegno.Seleziona((0, "LWPOLYLINE,POLYLINE"), (8, "CD-SE*")))
			{
				List<Point3DMgd> v = Disegno.Vertici(id);
				if (v.Count < 2 || v.Any(q => q.x < min.x - 1e-6 || q.x > max.x + 1e-6 || q.y < min.y - 1e-6 || q.y > max.y + 1e-6))
					continue;
				Polilinea pol = new Polilinea(id);
				pol.setDato(new DatoMgd((int)IPolilineaMgd.CdPolilineaDati.ISHALFIC) { booleano = v.All(q => q.x <= origine.x + 1e-6) || v.All(q => q.x >= origine.x - 1e-6) });
				g.addNew(pol);
			}
			return g;
		}
	}
}
