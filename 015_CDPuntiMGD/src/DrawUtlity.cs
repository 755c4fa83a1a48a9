using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace CDPuntiMGD
{
	/// <summary>A CD point: name, height plane, position, code, symbol, description, name prefix and suffix.</summary>
	public class CDPunto
	{
		public string Nome = "", NomePianoQuotato = "", Codice = "", Simbolo = "", Descrizione = "", Prefisso = "", Suffiso = "";
		public Point3DMgd Pnt = new Point3DMgd();
	}

	/// <summary>Picks and draws CD points: CD-PX-PUNTO blocks with attributes PUNTO0 symbol, PUNTO1 name, PUNTO2 plane, PUNTO4 height, PUNTO5 code, PUNTO6 description.</summary>
	public class DrawUtlity
	{
		public CDPunto CDP = new CDPunto();
		IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("CDPuntiMGD.dll");

		/// <summary>The user picks the point's position; &gt; 0 when picked.</summary>
		public int ScegliPunto(bool conQuota)
		{
			if (CADFactory.GetGeneralUtils().GetPoint(null, _diz.TrMsg("\nPunto da inserire: "), out Point3DMgd p) <= 0)
				return 0;
			CDP.Pnt = p;
			return 1;
		}

		/// <summary>Inserts the CD-PX-PUNTO block at the point (from the support folder's Blocchi when the drawing lacks it).</summary>
		public int DisegnaCDPunto()
		{
			var dati = new CADDatoArrayMgd();
			dati.Add(10, CDP.Pnt);
			var att = new CADDatoArrayMgd();
			foreach (string a in new[] { CDP.Simbolo, CDP.Prefisso + CDP.Nome + CDP.Suffiso, CDP.NomePianoQuotato, "", CDP.Pnt.z.ToString(System.Globalization.CultureInfo.InvariantCulture), CDP.Codice, CDP.Descrizione })
				att.Add(1, a);
			IEntityUtilsMgd eu = CADFactory.GetEntityUtils();
			return eu.DrawBlockRef(out IBlockRefIDMgd id, "CD-PX-PUNTO", dati, att) > 0 ? 1 : eu.DrawBlockRef(out id, "Blocchi\\CD-PX-PUNTO.xml", dati, att);
		}
	}
}
