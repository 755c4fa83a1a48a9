using System;
using System.Collections.Generic;
using System.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDGeometryMix;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.CDLabels
{
	/// <summary>
	/// A label at a station of a profile (its title block, the project profile polyline it marks)
	/// or of an alignment: drawn as its style's blocks, with the station and elevation written by
	/// the style's formats and a text of its own. (A class, as it holds the codes' constants.)
	/// </summary>
	public abstract class ICDEtichetta : OggettoCDLabels
	{
		public const int RETT_PROGRESSIVA_ASSOLUTA = 10, RETT_PROGRESSIVA_FINALE = 11, STILE = 12, DESCRIZIONE = 13, RETT_QUOTA = 14,
			TESTO_ETICHETTA_1 = 15, COORDINATA_XT1 = 16, COORDINATA_YT1 = 17, TESTO_ETICHETTA_ATTIVO_1 = 18,
			ID_PROGETTO = 21, PERCORSO_CAMPO_PROGETTO = 22, ELABORA_TIPO_CLASSE_PROGETTO = 23, PROGETTO = 26,
			PUNTO_1 = 27, PUNTO_2 = 28, PUNTI_ACQUISITI = 40, MODELLO = 41;
		/// <summary>Requesters of the codes: the labels' grid, the style grid of the insertion dialog, its data sheet.</summary>
		public const int GRIGLIA = 0, GRIGLIA_STILE = 24, DIZIONARIO = 25;
		/// <summary>Bits of convalida.</summary>
		public const int RIENTRA_NEL_CARTIGLIO = 1, RIENTRAMENTO_SUFFICIENTE = 2, INTERFERENZE = 4, PUNTI_NON_VALIDI = 8, TESTO_INSERITO = 16;

		/// <summary>0 when the label can be drawn, else the bits of its faults.</summary>
		public abstract int convalida();
		/// <summary>Draws the label; 1 when drawn, 0 when not.</summary>
		public abstract int disegna();
		/// <summary>Erases what the label drew; 1 done, -1 when some piece could not be erased.</summary>
		public abstract int cancella();
		/// <summary>The station of a point; 0 when the point is off the title block (or the alignment).</summary>
		public abstract int progrDaPunto(Point3DMgd punto, out double progressiva);
		/// <summary>The project the label marks, from its entity; 0 when the entity is no fit project.</summary>
		public abstract int setProgetto(IEntityIDMgd id);
		public abstract int setProgetto(ICDObjectMgd progetto);
	}

	public class Etichetta : ICDEtichetta
	{
		public const string APP = "CD-CIVIL_DESIGN-CD-LABELS";
		public const string LAYER = "CD-ETICHETTE";

		private static Dictionary<int, Campo> Crea(string progetto, string quota) => new Dictionary<int, Campo>
		{
			[10] = new Campo(ITipo.TIPO_REALE, "Progressiva", "", false, true),
			[14] = new Campo(ITipo.TIPO_REALE, quota),
			[22] = new Campo(ITipo.TIPO_STRINGA, progetto, "", false, true),
			[13] = new Campo(ITipo.TIPO_STRINGA, "Descrizione"),
			[15] = new Campo(ITipo.TIPO_STRINGA, "Testo"),
			[16] = new Campo(ITipo.TIPO_REALE, "X testo"),
			[17] = new Campo(ITipo.TIPO_REALE, "Y testo"),
			[12] = new Campo(ITipo.TIPO_STRINGA, "Stile", "", false, false, new Lista(() => CDLabelsUtils.stili is Stili s ? s.Elenco.Select(x => x.Nome) : new string[0])),
			[18] = new Campo(ITipo.TIPO_STRINGA, "Testo attivo"),
			[11] = new Campo(ITipo.TIPO_REALE, "Progressiva finale", "", false, true),
			[40] = new Campo(ITipo.TIPO_INTERO, ""),
			[41] = new Campo(ITipo.TIPO_INTERO, ""),
		};
		private static readonly Dictionary<int, Campo> campiProfilo = Crea("Profilo di progetto", "Quota");
		private static readonly Dictionary<int, Campo> campiTracciato = Crea("Tracciato", "Scostamento");

		private readonly int tipo;
		private IGestioneOggettoMgd cartiglio;
		private ICDObjectMgd progetto;
		private string nomeStile = "";
		internal List<IEntityIDMgd> Entita = new List<IEntityIDMgd>();

		public Etichetta(int tipo)
		{
			this.tipo = tipo;
			valori[18] = "0";
		}

		private bool Tracciato => tipo == CdInterfaceTypesCDLABELS.CDIT_ETICHETTA_TRACCIATO;
		internal override Dictionary<int, Campo> Campi => Tracciato ? campiTracciato : campiProfilo;
		public override int getCDIstanceType() => tipo;

		internal override IEnumerable<int> Codici(int richiedente) =>
			richiedente == ICDEtichetta.GRIGLIA_STILE ? new[] { 12, 15, 18 }
			: richiedente == ICDEtichetta.DIZIONARIO ? new[] { 22 }
			: new[] { 10, 14, 22, 13, 15, 16, 17, 12, 18 };

		/// <summary>The style in use of its name (the first style when it has none or its style is gone).</summary>
		internal StileEtichetta Stile()
		{
			var elenco = (CDLabelsUtils.stili as Stili)?.Elenco.ToList() ?? new List<StileEtichetta>();
			return elenco.FirstOrDefault(s => s.Nome.Equals(nomeStile, StringComparison.OrdinalIgnoreCase)) ?? elenco.FirstOrDefault();
		}

		/// <summary>The styles in use have changed: the label keeps its style's name while the style is there, else takes the first.</summary>
		internal void aggiornaStile(Stili stili)
		{
			StileEtichetta s = stili.Elenco.FirstOrDefault(x => x.Nome.Equals(nomeStile, StringComparison.OrdinalIgnoreCase)) ?? stili.Elenco.FirstOrDefault();
			nomeStile = s?.Nome ?? "";
		}

		private string DescrizioneProgetto()
		{
			DatoMgd d = new DatoMgd();
			if (progetto is IPolilinea p)
				p.getDato(CDLabelsKeys.HRAC_DESCRIZIONE, d);
			else
				progetto?.getDato(22400, d);   // the alignment's name
			return d.stringa ?? "";
		}

		internal override string Testo(int codice) =>
			codice == 12 ? Stile()?.Nome ?? nomeStile : codice == 22 ? DescrizioneProgetto() : base.Testo(codice);

		public override int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			datoMgd.tipo = tipo_dato;
			switch (tipo_dato)
			{
				case ICDEtichetta.ID_PROGETTO: datoMgd.cdObj = cartiglio; break;
				case ICDEtichetta.ELABORA_TIPO_CLASSE_PROGETTO: datoMgd.stringa = Campi[22].Descrizione; break;
				case ICDEtichetta.PROGETTO: datoMgd.cdObj = progetto; break;
				case ICDEtichetta.PUNTO_1:
				case ICDEtichetta.PUNTO_2:
					Point3DMgd p = Punto(Reale(tipo_dato == ICDEtichetta.PUNTO_1 ? 10 : 11), Reale(14));
					if (p == null)
						return 0;
					datoMgd.punto = p;
					break;
				default:
					int res = base.getDato(tipo_dato, datoMgd);
					if (tipo_dato == ICDEtichetta.STILE)
						datoMgd.cdObj = Stile();
					return res;
			}
			return (int)DatoMgd.RES.DATO_OK;
		}

		/// <summary>
		/// Takes a value. The style by a name in use; the title block (21) as an object; a picked
		/// point (27 the label's, 28 the end of a two-point label) gives station (and for 27 the
		/// elevation, or the offset from the alignment) and is refused off the title block.
		/// </summary>
		public override int setDato(DatoMgd dato)
		{
			switch (dato.tipo)
			{
				case ICDEtichetta.STILE:
					if (CDLabelsUtils.stili is Stili s && !s.Elenco.Any(x => x.Nome.Equals(dato.stringa, StringComparison.OrdinalIgnoreCase)))
						return 0;
					nomeStile = dato.stringa ?? "";
					break;
				case ICDEtichetta.ID_PROGETTO:
					cartiglio = dato.cdObj as IGestioneOggettoMgd;
					break;
				case ICDEtichetta.PERCORSO_CAMPO_PROGETTO:
					if (dato.stringa == DescrizioneProgetto())
						return 1;
					IPolilinea p = Tracciato ? null : Polilinee().FirstOrDefault(x => Descrizione(x) == dato.stringa);
					return p == null ? 0 : setProgetto(p);
				case ICDEtichetta.PUNTO_1:
				case ICDEtichetta.PUNTO_2:
					if (dato.punto == null || progrDaPunto(dato.punto, out double prog) == 0)
						return 0;
					valori[dato.tipo == ICDEtichetta.PUNTO_1 ? 10 : 11] = prog;
					if (dato.tipo == ICDEtichetta.PUNTO_1)
						valori[14] = Tracciato ? Scostamento(dato.punto) : dato.punto.y - cartiglio.getOrigine().y;
					break;
				default:
					return base.setDato(dato);
			}
			Cambiato(dato);
			return 1;
		}

		private IEnumerable<IPolilinea> Polilinee() =>
			cartiglio?.GetGruppoICPolilinee().Cast<IGroupMember>().Select(m => m.getContenuto() as IPolilinea).Where(x => x != null) ?? new IPolilinea[0];

		private static string Descrizione(IPolilinea p)
		{
			DatoMgd d = new DatoMgd();
			p.getDato(CDLabelsKeys.HRAC_DESCRIZIONE, d);
			return d.stringa;
		}

		public override int setProgetto(IEntityIDMgd id)
		{
			if (id == null)
				return 0;
			if (Tracciato)
				return setProgetto(CDEngineeringFactory.allocaICDObject(id, ICDObjectMgd.CdInterfaceTypes.CDENTITY));
			foreach (IPolilinea p in Polilinee())
			{
				IEntityIDMgd e = null;
				p.GetEntityId(ref e);
				if (id.Equals(e))
					return setProgetto(p);
			}
			return 0;
		}

		public override int setProgetto(ICDObjectMgd progetto)
		{
			if (Tracciato ? !(progetto is ITracciato) : !(progetto is IPolilinea p) || CDLabelsUtils.verificaPolilineaProfilo(p) == 0)
				return 0;
			this.progetto = progetto;
			Cambiato(new DatoMgd(ICDEtichetta.PROGETTO) { cdObj = progetto });
			return 1;
		}

		public override int progrDaPunto(Point3DMgd punto, out double progressiva)
		{
			progressiva = 0;
			if (Tracciato)
				return (progetto as ITracciato)?.getDatiSuPunto(punto, ref progressiva) ?? 0;
			if (cartiglio == null)
				return 0;
			Point3DMgd o = cartiglio.getOrigine();
			progressiva = punto.x - o.x;
			return Dentro(progressiva, punto.y - o.y) ? 1 : 0;
		}

		private bool Dentro(double prog, double quota) =>
			prog >= cartiglio.getProgressivaIniziale() - 1e-6 && prog <= cartiglio.getProgressivaFinale() + 1e-6
			&& quota >= cartiglio.getQuotaRiferimento() - 1e-6 && quota <= cartiglio.getQuotaMax() + 1e-6;

		private double Scostamento(Point3DMgd punto)
		{
			double prog = 0, sc = 0, ang = 0, dist = 0;
			(progetto as ITracciato)?.getDatiSuPunto(punto, ref prog, ref sc, new Point3DMgd(), ref ang, new Point3DMgd(), ref dist);
			return sc;
		}

		/// <summary>The drawing point of a station at an elevation (on an alignment: at an offset, left positive); null when it has none.</summary>
		private Point3DMgd Punto(double prog, double quota)
		{
			if (Tracciato)
			{
				Point3DMgd p = new Point3DMgd(), t = new Point3DMgd();
				double ang = 0, curv = 0;
				if (!(progetto is ITracciato tr) || tr.getDatiAProg(prog, p, ref ang, t, ref curv) == 0)
					return null;
				return new Point3DMgd(p.x - t.y * quota, p.y + t.x * quota, p.z);
			}
			if (cartiglio == null)
				return null;
			Point3DMgd o = cartiglio.getOrigine();
			return new Point3DMgd(o.x + prog, o.y + quota, o.z);
		}

		/// <summary>The point the label marks: on the project profile, or on the alignment's axis; null when none.</summary>
		private Point3DMgd Riferimento(double prog)
		{
			if (Tracciato)
				return Punto(prog, 0);
			if (!(progetto is IPolilinea p) || cartiglio == null)
				return null;
			Point3DMgd o = cartiglio.getOrigine();
			return CDLabelsUtils.YSuX(p, o.x + prog, out double y) ? new Point3DMgd(o.x + prog, y, o.z) : null;
		}

		public override int convalida()
		{
			int err = 0;
			double prog = Reale(10);
			if (Tracciato ? Punto(prog, 0) == null : cartiglio == null || !Dentro(prog, Reale(14)))
				err |= ICDEtichetta.RIENTRA_NEL_CARTIGLIO;
			if (Stile()?.Riferimento == StileEtichetta.DUE_PUNTI && Math.Abs(Reale(11) - prog) < 1e-6)
				err |= ICDEtichetta.PUNTI_NON_VALIDI;
			return err;
		}

		/// <summary>
		/// Draws on layer CD-ETICHETTE the style's label block at the label's point (its attributes
		/// PROGRESSIVA, QUOTA and, with the text active, TESTO), its text block at the text offset,
		/// its symbol block at the point marked, a leader from that point, and for a two-point style
		/// a line to the end station. Each piece carries the label's data (extended data CD-LABELS).
		/// </summary>
		public override int disegna()
		{
			StileEtichetta stile = Stile();
			double prog = Reale(10), quota = Reale(14);
			Point3DMgd p = Punto(prog, quota);
			if (stile == null || p == null || stile.Dati.Stringa((int)datitipo.STILE_SELEZIONA_QUOTA) == "")
				return 0;
			Point3DMgd rif = Riferimento(prog);
			double angolo = 0, curv = 0;
			if (Tracciato)
				((ITracciato)progetto).getDatiAProg(prog, new Point3DMgd(), ref angolo, new Point3DMgd(), ref curv);
			bool testo = Stringa(18) == "1";
			List<IEntityIDMgd> pezzi = new List<IEntityIDMgd>();
			IBlockRefIDMgd blocco = Blocco(stile, (int)datitipo.STILE_SELEZIONA_QUOTA, p, angolo);
			if (blocco == null)
				return 0;
			pezzi.Add(blocco);
			blocco.SetAttribute("PROGRESSIVA", stile.Dati.Formati[0].Formatta(prog));
			blocco.SetAttribute("QUOTA", stile.Dati.Formati[1].Formatta(Tracciato || rif == null ? quota : rif.y - cartiglio.getOrigine().y));
			blocco.SetAttribute("TESTO", testo ? Stringa(15) : "");
			if (testo && Blocco(stile, (int)datitipo.STILE_SELEZIONA_MTEXT, new Point3DMgd(p.x + Reale(16), p.y + Reale(17), p.z), angolo) is IBlockRefIDMgd t)
			{
				t.SetAttribute("TESTO", Stringa(15));
				pezzi.Add(t);
			}
			if (rif != null)
			{
				pezzi.Add(Blocco(stile, (int)datitipo.STILE_SELEZIONA_SIMBOLO, rif, angolo));
				if (Math.Abs(rif.x - p.x) + Math.Abs(rif.y - p.y) > 1e-9)
					pezzi.Add(Linea(rif, p));
			}
			if (stile.Riferimento == StileEtichetta.DUE_PUNTI && Punto(Reale(11), quota) is Point3DMgd fine)
				pezzi.Add(Linea(p, fine));
			pezzi.RemoveAll(x => x == null);
			string id = "";
			blocco.GetAsciiHandle(ref id);
			foreach (IEntityIDMgd e in pezzi)
				e.SetXData(XData(id));
			Entita = pezzi;
			return 1;
		}

		private static IBlockRefIDMgd Blocco(StileEtichetta stile, int slot, Point3DMgd p, double angolo)
		{
			string file = stile.Dati.Stringa(slot);
			if (file == "")
				return null;
			CADDatoArrayMgd dati = new CADDatoArrayMgd();
			dati.Add(8, LAYER);
			dati.Add(10, p);
			dati.Add(50, angolo);
			return CADFactory.GetEntityUtils().DrawBlockRef(out IBlockRefIDMgd id, CDLabelsUtils.Risolvi(file), dati) == 0 ? null : id;
		}

		private static IEntityIDMgd Linea(Point3DMgd a, Point3DMgd b)
		{
			CADDatoArrayMgd dati = new CADDatoArrayMgd();
			dati.Add(8, LAYER);
			dati.Add(10, a);
			dati.Add(11, b);
			return CADFactory.GetEntityUtils().DrawEntity(out IEntityIDMgd id, EntFactory.LineEnum, dati) == 0 ? null : id;
		}

		/// <summary>The extended data of each piece: kind, alignment, label id, style, stations, elevation, project, description, text and its offset, text active.</summary>
		private CADDatoArrayMgd XData(string id)
		{
			CADDatoArrayMgd x = new CADDatoArrayMgd();
			x.Add(1001, APP);
			x.Add(1070, tipo);
			x.Add(1000, CDLabelsUtils.NomeTracciato(cartiglio, progetto as ITracciato));
			x.Add(1000, id);
			x.Add(1000, Stile()?.Nome ?? nomeStile);
			x.Add(1040, Reale(10));
			x.Add(1040, Reale(11));
			x.Add(1040, Reale(14));
			x.Add(1000, Tracciato ? "" : DescrizioneProgetto());
			x.Add(1000, Stringa(13));
			x.Add(1000, Stringa(15));
			x.Add(1040, Reale(16));
			x.Add(1040, Reale(17));
			x.Add(1000, Stringa(18));
			return x;
		}

		/// <summary>A label of the drawing from the extended data of its pieces (items after the application's name).</summary>
		internal static Etichetta DaXData(List<CADDato> x, List<IEntityIDMgd> pezzi, IGestioneOggettoMgd cartiglio, ICDObjectMgd tracciato)
		{
			Etichetta e = new Etichetta(x[0].GetIntero()) { cartiglio = cartiglio, nomeStile = x[3].GetStringa(), Entita = pezzi };
			if (e.Tracciato)
				e.setProgetto(tracciato);
			else
				e.progetto = e.Polilinee().FirstOrDefault(p => Descrizione(p) == x[7].GetStringa());
			e.valori[10] = x[4].GetDouble();
			e.valori[11] = x[5].GetDouble();
			e.valori[14] = x[6].GetDouble();
			e.valori[13] = x[8].GetStringa();
			e.valori[15] = x[9].GetStringa();
			e.valori[16] = x[10].GetDouble();
			e.valori[17] = x[11].GetDouble();
			e.valori[18] = x[12].GetStringa();
			return e;
		}

		public override int cancella()
		{
			int res = 1;
			foreach (IEntityIDMgd e in Entita)
				if (e.IsValid() && CADFactory.GetEntityUtils().EraseEntity(e) == 0)
					res = -1;
			if (res == 1)
				Entita = new List<IEntityIDMgd>();
			return res;
		}

		public override ICDObjectMgd getCopia()
		{
			Etichetta copia = (Etichetta)base.getCopia();
			copia.Entita = new List<IEntityIDMgd>(Entita);
			return copia;
		}
	}
}
