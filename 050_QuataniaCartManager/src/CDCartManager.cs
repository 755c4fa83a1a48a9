using System.Collections.Generic;
using System.Globalization;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.CartManager
{
	/// <summary>
	/// The title blocks ("cartigli") the user works in: the plan of an alignment, a section title
	/// block (block reference CD-SE*, attributes OBJ1 the alignment and OBJ2 the section) and a
	/// profile title block (CD-RR*). The last two carry the CD-RR extended data: type (2 section,
	/// 3 profile), alignment, reference and top elevation, initial and final station, then the
	/// horizontal and vertical scale (1:n, 1 when not set).
	/// </summary>
	public class CDCartManager
	{
		public enum TIPOCARTIGLIO { CARTIGLIOPIAN, CARTIGLIOSEZ, CARTIGLIORR }

		private const string APP_RR = "CD-CIVIL_DESIGN-CD-RR", APP_PD = "CD-CIVIL_DESIGN-CD-PD";
		private readonly IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("Quatania.CartManager.dll");

		/// <summary>Makes the title block the active object (the plan: its alignment's, or the active object's).</summary>
		public int AttivaCartiglio(TIPOCARTIGLIO tipo, IBlockRefIDMgd blk) => Attiva(tipo, blk, out IEntityIDMgd id);

		/// <summary>Activates the title block and shows it whole: a zoom window on its extents.</summary>
		public int VistaDefCartiglio(TIPOCARTIGLIO tipo, IBlockRefIDMgd blk) => Attiva(tipo, blk, out IEntityIDMgd id) > 0 ? Zoom(id) : 0;

		private int Attiva(TIPOCARTIGLIO tipo, IBlockRefIDMgd blk, out IEntityIDMgd id)
		{
			id = blk ?? CADFactory.GetGeneralUtils().GetOggettoAttivo();
			IGestioneOggettoMgd gest = IGestioneOggettoFactoryMgd.getFactory(4).getGestioneOggetto(0);
			if (gest.caricaDaId(id) == 0)
				return 0;
			if (tipo == TIPOCARTIGLIO.CARTIGLIOPIAN)
			{
				ITracciato tr = gest.getTracciatoAssociato();
				id = tr?.getEntityID();
				if (id == null || gest.caricaDaId(id) == 0)
					return 0;
			}
			int ret = tipo == TIPOCARTIGLIO.CARTIGLIOPIAN ? gest.AttivaWCS() : gest.Attiva();
			gest.liberaPtr();
			return ret;
		}

		/// <summary>The CD-RR extended data of a section or profile title block (item 0 its name); null for the plan or without it.</summary>
		private static CADDatoArrayMgd DatiCartiglio(TIPOCARTIGLIO tipo, IBlockRefIDMgd blk)
		{
			CADDatoArrayMgd x = new CADDatoArrayMgd();
			if (tipo == TIPOCARTIGLIO.CARTIGLIOPIAN || blk == null || blk.GetXData(APP_RR, x) == 0 || x.GetCount() < 7)
				return null;
			return x;
		}

		private static string Testo(double v) => v.ToString(CultureInfo.InvariantCulture);

		/// <summary>Asks the title block's new reference elevation and writes it.</summary>
		public int ModificaQuotaRiferimento(TIPOCARTIGLIO tipo, IBlockRefIDMgd blk)
		{
			CADDatoArrayMgd x = DatiCartiglio(tipo, blk);
			if (x == null)
				return 0;
			double q = x[3].GetDouble();
			if (CADFactory.GetGeneralUtils().GetReal(diz.TrMsg("\nQuota di riferimento") + " <" + Testo(q) + ">: ", ref q) == 0)
				return 0;
			x[3].Set(q);
			return blk.SetXData(x);
		}

		/// <summary>Asks the title block's horizontal and vertical scale and writes them.</summary>
		public int ModificaScaleCartiglio(TIPOCARTIGLIO tipo, IBlockRefIDMgd blk)
		{
			CADDatoArrayMgd x = DatiCartiglio(tipo, blk);
			if (x == null)
				return 0;
			double sh = x.GetCount() > 7 ? x[7].GetDouble() : 1, sv = x.GetCount() > 8 ? x[8].GetDouble() : 1;
			IGeneralUtilsMgd gu = CADFactory.GetGeneralUtils();
			if (gu.GetReal(diz.TrMsg("\nScala orizzontale 1:") + " <" + Testo(sh) + ">: ", ref sh) == 0 || gu.GetReal(diz.TrMsg("\nScala verticale 1:") + " <" + Testo(sv) + ">: ", ref sv) == 0)
				return 0;
			CADDatoArrayMgd n = new CADDatoArrayMgd();
			for (int i = 0; i < 7; i++)
				n.Add(x[i]);
			n.Add(1040, sh);
			n.Add(1040, sv);
			return blk.SetXData(n);
		}

		/// <summary>Shows the plan section of a section title block (same alignment and name); 1 when found.</summary>
		public int CercaSezionePlanimetricaCartSez(IBlockRefIDMgd blk)
		{
			string tracciato = Attributo(blk, "OBJ1"), sezione = Attributo(blk, "OBJ2");
			foreach (IEntityIDMgd id in Seleziona(1001, APP_PD))
			{
				CADDatoArrayMgd x = new CADDatoArrayMgd();
				if (id.GetXData(APP_PD, x) > 0 && x.GetCount() > 5 && x[1].GetIntero() == 200 && x[2].GetStringa() == tracciato && x[4].GetStringa() == sezione)
					return Zoom(id);
			}
			return 0;
		}

		/// <summary>The section title block of an alignment's section (OBJ1, OBJ2), shown when asked; 1 when found.</summary>
		public int CercaCartiglioSezione(string tracciato, string sezione, out IBlockRefIDMgd blk, bool mostra)
		{
			blk = null;
			foreach (IEntityIDMgd id in Seleziona(2, "CD-SE*"))
				if (id is IBlockRefIDMgd b && Attributo(b, "OBJ1") == tracciato && Attributo(b, "OBJ2") == sezione)
				{
					blk = b;
					if (mostra)
						Zoom(b);
					return 1;
				}
			return 0;
		}

		private static string Attributo(IBlockRefIDMgd blk, string tag)
		{
			CADDatoArrayMgd a = new CADDatoArrayMgd(1);
			return blk != null && blk.GetAttribute(tag, a) > 0 ? a[0].GetStringa() : null;
		}

		private static IEnumerable<IEntityIDMgd> Seleziona(int codice, string valore)
		{
			CADDatoArrayMgd f = new CADDatoArrayMgd(), ris = new CADDatoArrayMgd();
			f.Add(codice, valore);
			CADFactory.GetEntityUtils().SSGetEntity(ris, "_X", null, null, f);
			foreach (CADDatoArrayMgd.CADDato d in ris)
				yield return d.GetEntityID();
		}

		/// <summary>A zoom window on the entity's extents, a tenth larger on each side.</summary>
		private static int Zoom(IEntityIDMgd id)
		{
			if (id.GetGeomExtents(out Point3DMgd min, out Point3DMgd max) == 0)
				return 0;
			double dx = (max.x - min.x) / 10, dy = (max.y - min.y) / 10;
			return CADFactory.GetGeneralUtils().SendToExecute("_zoom\n_w\n" + Testo(min.x - dx) + "," + Testo(min.y - dy) + "\n" + Testo(max.x + dx) + "," + Testo(max.y + dy) + "\n");
		}
	}
}
