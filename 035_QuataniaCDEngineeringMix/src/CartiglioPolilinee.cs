using System.Collections.Generic;
using Quatania.CADInterfaceMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDGeometryMix;
using Quatania.GenericDatoMgd;

namespace Quatania.CDEngineeringMix.GestOggetto
{
	public partial interface IGestioneOggettoMgd
	{
		/// <summary>A section title block's polylines; else the profile polylines of the title block's alignment, as polylines described by their series name.</summary>
		IGroup GetGruppoICPolilinee();
	}

	public partial class Cartiglio
	{
		private static readonly Dictionary<int, string> nomiSerie = new Dictionary<int, string> { [4100] = "TERRENO", [4101] = "PROGETTO" };

		public IGroup GetGruppoICPolilinee()
		{
			if (tipo == 2)
				return PolilineeSezione();
			IGroup g = (IGroup)CDFoundationFactory.allocaICDObject((int)WFoundationFactoryID.Group_CDFactory_NET);
			foreach (IEntityIDMgd id in Disegno.Seleziona((0, "LWPOLYLINE,POLYLINE"), (1001, Disegno.APP_POLRR)))
			{
				List<CADDato> x = Disegno.LeggiXData(id, Disegno.APP_POLRR);
				if (x.Count < 2 || x[1].GetStringa() != NomeTracciato)
					continue;
				Polilinea p = new Polilinea(id);
				p.setDato(new DatoMgd((int)ICdGeometry2DSchema.DESCRIZIONE) { stringa = nomiSerie.TryGetValue(x[0].GetIntero(), out string n) ? n : x[0].GetIntero().ToString() });
				g.addNew(p);
			}
			return g;
		}
	}
}
