using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDFoundationMix;

namespace Quatania.CDEngineeringMix
{
	/// <summary>Makes the engine's objects: by kind (2534 section, 2535 sections), or over an entity of the drawing.</summary>
	public partial class CDEngineeringFactory : ICDFactory
	{
		public static ICDObjectMgd allocaICDObject(int tipo)
		{
			switch (tipo)
			{
				case (int)CDEngineeringMixCostanti.Sezione: return new SezionePlan();
				case (int)CDEngineeringMixCostanti.Sezioni: return new Sezioni();
				default: return null;
			}
		}

		/// <summary>
		/// The object an entity holds: asked as a title block (CDIT_CARTIGLIO) the title block, else
		/// what the entity is (an alignment 1300, a project profile 1301); asked as a polyline
		/// (Polilinea, CD_CLPOLINEA, pol3D) the polyline; null when it holds none.
		/// </summary>
		public static ICDObjectMgd allocaICDObject(IEntityIDMgd id, ICDObjectMgd.CdInterfaceTypes tipo)
		{
			if (tipo == ICDObjectMgd.CdInterfaceTypes.CDIT_CARTIGLIO)
			{
				Cartiglio c = new Cartiglio();
				c.caricaDaId(id);
				return c;
			}
			if (tipo == ICDObjectMgd.CdInterfaceTypes.Polilinea || tipo == ICDObjectMgd.CdInterfaceTypes.CD_CLPOLINEA || (int)tipo == (int)CDGeometryMix.IPolilineaMgd.CdPolilineaTipi.pol3D)
				return new CDGeometryMix.Polilinea(id);
			Tracciato.Tracciato t = new Tracciato.Tracciato();
			if (t.caricaDaId(id) > 0)
				return t;
			Profilo.Profilo p = new Profilo.Profilo();
			return p.caricaDaId(id) > 0 ? p : null;
		}

		/// <summary>A new object of an instance kind (a typical section).</summary>
		public static ICDObjectMgd allocaICDObject(ICDObjectMgd.CdIstanceTypes tipo, object parametri) =>
			tipo == ICDObjectMgd.CdIstanceTypes.CD_SEZIONE_TIPO ? new SezioneTipo() : null;

		public ICDObjectMgd AllocaICDObject(int tipo) => allocaICDObject(tipo);
	}
}
