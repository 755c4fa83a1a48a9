using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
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

	/// <summary>What FormPntsost sets for the replacement of blocks or points with CD points.</summary>
	public class PuntiDaSostituire
	{
		public string NomeBlocco = "";
		/// <summary>The attribute tags of the block picked; AttTagAssociation: 0 name, 1 code, 2 elevation, 3 description, each the tag chosen.</summary>
		public CADDatoArrayMgd AttTag, AttTagAssociation = new CADDatoArrayMgd();
		public int BlkNumini = 1, PntNumini = 1;
		public bool SoloPunti;
	}

	/// <summary>Picks and draws CD points: CD-PX-PUNTO blocks with attributes PUNTO0 symbol, PUNTO1 name, PUNTO2 plane, PUNTO4 height, PUNTO5 code, PUNTO6 description.</summary>
	public class DrawUtlity
	{
		public CDPunto CDP = new CDPunto();
		/// <summary>The height planes and, index by index, the last point number of each.</summary>
		public List<string> ElencoPianiQuotati = new List<string>();
		public List<int> LastPointPianiQuotati = new List<int>();
		public PuntiDaSostituire PNTsost = new PuntiDaSostituire();
		IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("CDPuntiMGD.dll");

		/// <summary>The user picks the point's position; &gt; 0 when picked.</summary>
		public int ScegliPunto(bool conQuota)
		{
			if (CADFactory.GetGeneralUtils().GetPoint(null, _diz.TrMsg("\nPunto da inserire: "), out Point3DMgd p) <= 0)
				return 0;
			CDP.Pnt = p;
			return 1;
		}

		/// <summary>The decimals of the drawing's linear units (LUPREC).</summary>
		public int GetDecimali()
		{
			int n = 4;
			if (CADFactory.GetGeneralUtils().GetCurDb(out IDatabaseMgd db) > 0)
				db.GetLuprec(ref n);
			return n;
		}

		/// <summary>The user picks a block of the drawing: PNTsost gets its name and, with conAttributi, its attribute tags; &gt; 0 when a block was picked.</summary>
		public int ScegliBloccoDaSostituire(bool conAttributi)
		{
			PNTsost.NomeBlocco = "";
			PNTsost.AttTag = null;
			if (CADFactory.GetEntityUtils().SelEntity(_diz.TrMsg("\nSeleziona il blocco da sostituire: "), out IEntityIDMgd e, out _) <= 0
				|| !(e is IBlockRefIDMgd b) || b.GetBlockID(out IBlockIDMgd blocco) == 0)
				return 0;
			var nome = new CADDatoArrayMgd(2);
			blocco.GetDato(nome);
			PNTsost.NomeBlocco = nome[0].GetStringa();
			if (conAttributi)
			{
				var tag = new CADDatoArrayMgd(2);
				b.GetAttributes(tag);
				PNTsost.AttTag = tag[0].GetArray() ?? new CADDatoArrayMgd();
			}
			return 1;
		}

		/// <summary>The height planes of the drawing's CD points (PUNTO2), in order, each with the highest number in its points' names (PUNTO1); CDP.Simbolo the last CD point's symbol (PUNTO0, "1" where it has none).</summary>
		public void CaricaPianiQuotati()
		{
			foreach (Dictionary<string, string> att in Seleziona("_X", "INSERT", "CD-PX-PUNTO").OfType<IBlockRefIDMgd>().Select(Attributi))
			{
				CDP.Simbolo = att.TryGetValue("PUNTO0", out string simbolo) ? simbolo : "1";
				if (!att.TryGetValue("PUNTO2", out string piano) || piano == "")
					continue;
				if (!ElencoPianiQuotati.Contains(piano))
				{
					ElencoPianiQuotati.Add(piano);
					LastPointPianiQuotati.Add(0);
				}
				int i = ElencoPianiQuotati.IndexOf(piano);
				if (int.TryParse(Regex.Match(att.TryGetValue("PUNTO1", out string nome) ? nome : "", @"\d+").Value, out int n))
					LastPointPianiQuotati[i] = Math.Max(LastPointPianiQuotati[i], n);
			}
		}

		/// <summary>
		/// Replaces with CD points, on the plane and with the symbol chosen, the blocks named PNTsost.NomeBlocco (SoloPunti: the
		/// points and those blocks) that the user selects: each is erased and a CD point drawn in its place, named, coded, raised and described by
		/// the attributes AttTagAssociation maps (a name not mapped numbered on from BlkNumini, an elevation not mapped the
		/// block's); SoloPunti numbered on from PntNumini with the code and description typed. The number of points replaced.
		/// </summary>
		public int SostituisciPunti()
		{
			int n = 0, numero = PNTsost.SoloPunti ? PNTsost.PntNumini : PNTsost.BlkNumini;
			string Tag(int tipo) => PNTsost.AttTagAssociation.LastOrDefault(d => d.Tipo == tipo)?.GetStringa() ?? "";
			foreach (IEntityIDMgd id in Seleziona(null, "INSERT", PNTsost.NomeBlocco, PNTsost.SoloPunti))
			{
				var pt = new CADDatoArrayMgd(10);
				id.GetDato(pt);
				CDP.Pnt = pt[0].GetPunto() ?? new Point3DMgd();
				Dictionary<string, string> att = PNTsost.SoloPunti ? new Dictionary<string, string>() : Attributi((IBlockRefIDMgd)id);
				CDP.Nome = att.TryGetValue(Tag(0), out string v) ? v : (numero++).ToString();
				if (!PNTsost.SoloPunti)
				{
					CDP.Codice = att.TryGetValue(Tag(1), out v) ? v : "";
					CDP.Descrizione = att.TryGetValue(Tag(3), out v) ? v : "";
				}
				if (att.TryGetValue(Tag(2), out v) && double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out double z))
					CDP.Pnt.z = z;
				if (DisegnaCDPunto() > 0 && CADFactory.GetEntityUtils().EraseEntity(id) > 0)
					n++;
			}
			return n;
		}

		/// <summary>The entities of a type (and block name; conPunti: or the points) in the drawing (modo "_X") or that the user selects (null).</summary>
		static IEnumerable<IEntityIDMgd> Seleziona(string modo, string tipo, string blocco = null, bool conPunti = false)
		{
			var filtro = new CADDatoArrayMgd();
			if (conPunti) { filtro.Add(-4, "<or"); filtro.Add(0, "POINT"); filtro.Add(-4, "<and"); }
			filtro.Add(0, tipo);
			if (blocco != null)
				filtro.Add(2, blocco);
			if (conPunti) { filtro.Add(-4, "and>"); filtro.Add(-4, "or>"); }
			var sel = new CADDatoArrayMgd();
			CADFactory.GetEntityUtils().SSGetEntity(sel, modo, null, null, filtro);
			return sel.Select(d => d.GetEntityID()).Where(id => id != null).ToList();
		}

		/// <summary>A block reference's attributes, value by tag.</summary>
		static Dictionary<string, string> Attributi(IBlockRefIDMgd b)
		{
			var dati = new CADDatoArrayMgd(2);
			dati.Add(1);
			b.GetAttributes(dati);
			CADDatoArrayMgd tag = dati.GetArray(2), valore = dati.GetArray(1);
			var att = new Dictionary<string, string>();
			for (int i = 0; tag != null && i < tag.GetCount(); i++)
				att[tag[i].GetStringa()] = valore[i].GetStringa();
			return att;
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
