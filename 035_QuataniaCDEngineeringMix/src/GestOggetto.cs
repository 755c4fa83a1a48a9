using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDFoundationMix;
using Quatania.GenericDatoMgd;

namespace Quatania.CDEngineeringMix.GestOggetto
{
	/// <summary>
	/// An object the user works in (a title block, an alignment): loaded from its entity, made the
	/// active one, and for a profile title block (type 3) its frame and its sections.
	/// </summary>
	public partial interface IGestioneOggettoMgd : ICDObjectMgd
	{
		int caricaDaId(IEntityIDMgd id);
		int Attiva();
		int AttivaWCS();
		int getTipoCartiglio();
		/// <summary>The drawing point of station 0 and elevation 0 of the profile.</summary>
		Point3DMgd getOrigine();
		double getQuotaRiferimento();
		double getQuotaMax();
		double getProgressivaIniziale();
		double getProgressivaFinale();
		ITracciato getTracciatoAssociato();
		int caricaSezioniProfilo(ISezioniMgd sezioni, int tipoProfilo);
		/// <summary>The set holds one profile section: the entity's, or a new one at the drawing point (x, y); 0 when outside the frame.</summary>
		int caricaSezioneProfilo(ISezioniMgd sezioni, IEntityIDMgd id, double x, double y);
		int DisegnaSezioniProfilo(ISezioniMgd sezioni);
		int CalcolaQuotaSezioniProfiloSuPolilinea(ISezioniMgd sezioni, int serie, bool tutte);
		int SezioniProfiloDaTracciato(ISezioniMgd sezioni, int tipoProfilo);
		int SezioniProfiloSuPolilinea(ISezioniMgd sezioni, int tipoProfilo);
	}

	public partial class IGestioneOggettoFactoryMgd
	{
		public enum CdCivilGgTypes { GG_PLANIMETRIA = 1, GG_SEZIONE = 2, GG_PROFILO = 3 }

		private static readonly IGestioneOggettoFactoryMgd factory = new IGestioneOggettoFactoryMgd();
		public static IGestioneOggettoFactoryMgd getFactory(int tipo) => factory;
		public IGestioneOggettoMgd getGestioneOggetto(int tipo) => new Cartiglio();
	}

	/// <summary>
	/// A title block: a block reference CD-RR* (profile) or CD-SE* (section) with the CD-RR extended
	/// data (type, alignment name, reference and top elevation, initial and final station); its
	/// insertion point is the profile's origin. Loaded from an alignment it stands for the plan.
	/// </summary>
	public partial class Cartiglio : OggettoCD, IGestioneOggettoMgd
	{
		private static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>();
		internal override Dictionary<int, Campo> Campi => campi;

		private IEntityIDMgd entita;
		private int tipo;
		private string nome = "";
		internal string NomeTracciato = "";

		/// <summary>The profile title block (CD-RR*) of an alignment, or null.</summary>
		internal static Cartiglio DelTracciato(string tracciato)
		{
			foreach (IEntityIDMgd id in Disegno.Seleziona((0, "INSERT"), (2, "CD-RR*"), (1001, Disegno.APP_RR)))
			{
				Cartiglio c = new Cartiglio();
				if (c.caricaDaId(id) > 0 && c.getTipoCartiglio() == Disegno.CARTIGLIO_PROFILO && c.NomeTracciato == tracciato)
					return c;
			}
			return null;
		}

		private double qrif, qmax, progI, progF;
		private Point3DMgd origine = new Point3DMgd();

		public override int getCDIstanceType() => 5023;
		public override bool isValido() => entita != null && entita.IsValid();

		public int caricaDaId(IEntityIDMgd id)
		{
			entita = null;
			if (id == null || !id.IsValid())
				return 0;
			Tracciato.Tracciato t = new Tracciato.Tracciato();
			if (t.caricaDaId(id) > 0)
			{
				// An alignment: its plan.
				entita = id;
				tipo = 1;
				NomeTracciato = t.Nome;
				return 1;
			}
			if (id is IBlockRefIDMgd b && b.GetBlockID(out IBlockIDMgd blocco) > 0)
			{
				CADDatoArrayMgd n = new CADDatoArrayMgd(2);
				blocco.GetDato(n);
				if (n[0].GetStringa().StartsWith("CD-SE", StringComparison.OrdinalIgnoreCase))
				{
					// A section title block: OBJ1 the alignment, OBJ2 the section.
					CADDatoArrayMgd a1 = new CADDatoArrayMgd(1), a2 = new CADDatoArrayMgd(1);
					if (b.GetAttribute("OBJ1", a1) == 0 || b.GetAttribute("OBJ2", a2) == 0)
						return 0;
					entita = id;
					tipo = 2;
					NomeTracciato = a1[0].GetStringa();
					nome = a2[0].GetStringa();
					CaricaSezione(id);
					return 1;
				}
			}
			List<CADDato> x = Disegno.LeggiXData(id, Disegno.APP_RR);
			if (x.Count < 6 || !(id is IBlockRefIDMgd))
				return 0;
			entita = id;
			tipo = x[0].GetIntero();
			NomeTracciato = x[1].GetStringa();
			qrif = x[2].GetDouble();
			qmax = x[3].GetDouble();
			progI = x[4].GetDouble();
			progF = x[5].GetDouble();
			CADDatoArrayMgd p = new CADDatoArrayMgd(10);
			id.GetDato(p);
			origine = p[0].GetPunto() ?? new Point3DMgd();
			return 1;
		}

		/// <summary>Makes it the drawing's active object.</summary>
		public int Attiva() => isValido() ? CADFactory.GetGeneralUtils().SetOggettoAttivo(entita) : 0;
		public int AttivaWCS() => Attiva();
		public int getTipoCartiglio() => tipo;
		public Point3DMgd getOrigine() => new Point3DMgd(origine.x, origine.y, origine.z);
		public double getQuotaRiferimento() => qrif;
		public double getQuotaMax() => qmax;
		public double getProgressivaIniziale() => progI;
		public double getProgressivaFinale() => progF;

		public ITracciato getTracciatoAssociato()
		{
			foreach (IEntityIDMgd id in Disegno.Seleziona((0, "LWPOLYLINE,POLYLINE"), (1001, Disegno.APP_PD)))
			{
				Tracciato.Tracciato t = new Tracciato.Tracciato();
				if (t.caricaDaId(id) > 0 && t.Nome == NomeTracciato)
					return t;
			}
			return null;
		}

		private bool Dentro(double x, double y) =>
			x >= origine.x + progI - 1e-6 && x <= origine.x + progF + 1e-6 && y >= origine.y + qrif - 1e-6 && y <= origine.y + qmax + 1e-6;

		/// <summary>The elevation of a profile polyline of this alignment (CD-POLRR, item 1 the series) at a station.</summary>
		internal bool QuotaProfilo(int serie, double prog, out double quota)
		{
			quota = 0;
			foreach (IEntityIDMgd id in Disegno.Seleziona((0, "LWPOLYLINE,POLYLINE"), (1001, Disegno.APP_POLRR)))
			{
				List<CADDato> x = Disegno.LeggiXData(id, Disegno.APP_POLRR);
				if (x.Count >= 2 && x[0].GetIntero() == serie && x[1].GetStringa() == NomeTracciato && Disegno.YSuX(Disegno.Vertici(id), origine.x + prog, out double y))
				{
					quota = y - origine.y;
					return true;
				}
			}
			return false;
		}

		/// <summary>The profile sections drawn for this alignment (on any layer).</summary>
		internal IEnumerable<SezioneProf> SezioniDisegnate(string layer = null)
		{
			foreach (IEntityIDMgd id in Disegno.Seleziona((0, "INSERT"), (1001, Disegno.APP_RR)))
			{
				SezioneProf s = SezioneProf.DaEntita(id, NomeTracciato);
				if (s != null && (layer == null || Disegno.Layer(id).Equals(layer, StringComparison.OrdinalIgnoreCase)))
					yield return s;
			}
		}

		private Sezioni Prepara(ISezioniMgd sezioni)
		{
			Sezioni s = (Sezioni)sezioni;
			s.Cartiglio = this;
			return s;
		}

		public int caricaSezioniProfilo(ISezioniMgd sezioni, int tipoProfilo)
		{
			Sezioni s = Prepara(sezioni);
			s.Svuota();
			foreach (SezioneProf p in SezioniDisegnate(s.Layer))
			{
				foreach (var serie in p.SerieLette)
					if (!s.Serie.ContainsValue(serie.Key))
						s.Serie[s.Serie.Keys.Max() + 1] = serie.Key;
				p.Riporta(s.Serie);
				s.Aggiungi(p);
			}
			return 1;
		}

		public int caricaSezioneProfilo(ISezioniMgd sezioni, IEntityIDMgd id, double x, double y)
		{
			Sezioni s = Prepara(sezioni);
			s.Svuota();
			SezioneProf p;
			if (id != null)
			{
				p = SezioneProf.DaEntita(id, null);
				if (p == null)
					return 0;
				foreach (var serie in p.SerieLette)
					if (!s.Serie.ContainsValue(serie.Key))
						s.Serie[s.Serie.Keys.Max() + 1] = serie.Key;
				p.Riporta(s.Serie);
			}
			else
			{
				if (!Dentro(x, y))
					return 0;
				p = (SezioneProf)s.Nuova((s.Elenco.Count + SezioniDisegnate().Count() + 1).ToString(), x - origine.x);
				p.Imposta(4100, Formatta(y - origine.y));
			}
			s.Singola = true;
			s.Aggiungi(p);
			return 1;
		}

		/// <summary>Each section as a reference of block CDSEZPROF at its station on the reference line, as tall as the frame.</summary>
		public int DisegnaSezioniProfilo(ISezioniMgd sezioni)
		{
			Sezioni s = Prepara(sezioni);
			foreach (SezioneMgdBase r in s.Rimosse)
				if (r.Entita != null && r.Entita.IsValid())
					CADFactory.GetEntityUtils().EraseEntity(r.Entita);
			s.Rimosse.Clear();
			BloccoSezione();
			int ok = 1;
			foreach (SezioneProf p in s.Elenco.OfType<SezioneProf>())
			{
				if (p.Entita != null && p.Entita.IsValid() && !s.Duplica)
					CADFactory.GetEntityUtils().EraseEntity(p.Entita);
				CADDatoArrayMgd dati = new CADDatoArrayMgd();
				dati.Add(8, s.Layer);
				dati.Add(10, new Point3DMgd(origine.x + p.Prog, origine.y + qrif, origine.z));
				dati.Add(41, Math.Max(qmax - qrif, 1));
				if (CADFactory.GetEntityUtils().DrawBlockRef(out IBlockRefIDMgd id, Disegno.BLOCCO_SEZIONE_PROF, dati) == 0)
				{
					ok = 0;
					continue;
				}
				p.Entita = id;
				Disegno.ScriviXData(id, Disegno.APP_RR, new (int, object)[] { (1070, Disegno.SEZIONE_PROF), (1000, NomeTracciato), (1000, p.Stringa(4000)), (1040, p.Prog) }
					.Concat(s.Serie.SelectMany(x => new (int, object)[] { (1000, x.Value), (1000, p.Stringa(x.Key)) })));
			}
			return ok;
		}

		/// <summary>The profile section's block: a vertical line one unit tall.</summary>
		private static void BloccoSezione()
		{
			CADDatoArrayMgd nomi = new CADDatoArrayMgd();
			if (CADFactory.GetTableUtils().FindTableRecordsByNamePrefix(nomi, TableConst.BLOCK, Disegno.BLOCCO_SEZIONE_PROF, null) > 0)
				return;
			CADFactory.GetTableUtils().AddTableRecord(out ITableRecordIDMgd blocco, TableConst.BLOCK, Disegno.BLOCCO_SEZIONE_PROF, null);
			CADDatoArrayMgd dati = new CADDatoArrayMgd();
			dati.Add(8, "0");
			dati.Add(10, new Point3DMgd(0, 0, 0));
			dati.Add(11, new Point3DMgd(0, 1, 0));
			CADFactory.GetEntityUtils().DrawEntity(out IEntityIDMgd linea, EntFactory.LineEnum, dati, blocco);
		}

		/// <summary>The elevations of series 'serie' read on a polyline the user picks, for all sections or the flagged ones (4020).</summary>
		public int CalcolaQuotaSezioniProfiloSuPolilinea(ISezioniMgd sezioni, int serie, bool tutte)
		{
			Sezioni s = Prepara(sezioni);
			if (CADFactory.GetEntityUtils().SelPolyline("\nSelezionare la polilinea: ", out IPolylineIDMgd pol, out Point3DMgd p) != 1)
				return 0;
			List<Point3DMgd> v = Disegno.Vertici(pol);
			foreach (SezioneMgdBase x in s.Elenco)
			{
				if (tutte || x.Booleano(4020))
					x.Imposta(serie, Disegno.YSuX(v, origine.x + x.Prog, out double y) ? Formatta(y - origine.y) : "");
				x.Imposta(4020, false);
			}
			return 1;
		}

		/// <summary>A profile section for each plan section of the alignment not there yet, with the profiles' elevations.</summary>
		public int SezioniProfiloDaTracciato(ISezioniMgd sezioni, int tipoProfilo)
		{
			Sezioni s = Prepara(sezioni);
			Tracciato.Tracciato t = (Tracciato.Tracciato)getTracciatoAssociato();
			if (t == null)
				return 0;
			Sezioni plan = new Sezioni();
			plan.Inizializza(4017);
			plan.setDato(new DatoMgd(4201) { stringa = s.Layer });
			t.caricaSezioniPlanimetriche(plan);
			HashSet<string> nomi = new HashSet<string>(s.Elenco.Select(x => x.Stringa(4000)));
			foreach (SezioneMgdBase x in plan.Elenco)
				if (nomi.Add(x.Stringa(4000)) && x.Prog >= progI - 1e-6 && x.Prog <= progF + 1e-6)
				{
					SezioneMgdBase n = s.Nuova(x.Stringa(4000), x.Prog);
					foreach (int serie in new[] { 4100, 4101 })
						n.Imposta(serie, QuotaProfilo(serie, x.Prog, out double q) ? Formatta(q) : "");
					s.Aggiungi(n);
				}
			return 1;
		}

		/// <summary>A profile section at each vertex (inside the frame) of a polyline the user picks, its ground elevation the vertex's.</summary>
		public int SezioniProfiloSuPolilinea(ISezioniMgd sezioni, int tipoProfilo)
		{
			Sezioni s = Prepara(sezioni);
			if (CADFactory.GetEntityUtils().SelPolyline("\nSelezionare la polilinea: ", out IPolylineIDMgd pol, out Point3DMgd p) != 1)
				return 0;
			int n = s.Elenco.Count;
			foreach (Point3DMgd v in Disegno.Vertici(pol).Where(v => Dentro(v.x, v.y)))
			{
				SezioneMgdBase x = s.Nuova((++n).ToString(), v.x - origine.x);
				x.Imposta(4100, Formatta(v.y - origine.y));
				s.Aggiungi(x);
			}
			return 1;
		}
	}

	/// <summary>
	/// A profile section: a CDSEZPROF reference tagged CD-RR (210, alignment, name, station, then
	/// pairs of series name and elevation); its elevations by series code (4100 ground, 4101 project...).
	/// </summary>
	public class SezioneProf : SezioneMgdBase
	{
		internal List<KeyValuePair<string, string>> SerieLette = new List<KeyValuePair<string, string>>();

		internal override Dictionary<int, Campo> Campi
		{
			get
			{
				Dictionary<int, Campo> c = new Dictionary<int, Campo>
				{
					[4000] = new Campo(ITipo.TIPO_STRINGA, "Nome"),
					[4002] = new Campo(ITipo.TIPO_REALE, "Progressiva", "m", false, true),
					[4001] = new Campo(ITipo.TIPO_REALE, "Parziale", "m"),
				};
				foreach (var serie in Insieme?.Serie ?? new SortedDictionary<int, string> { [4100] = "TERRENO", [4101] = "PROGETTO" })
					c[serie.Key] = new Campo(ITipo.TIPO_STRINGA, serie.Value, "m", false, true);
				c[4020] = new Campo(ITipo.TIPO_BOOLEANO, "Selezionata");
				return c;
			}
		}

		internal override IEnumerable<int> Codici(int richiedente) => Campi.Keys.Where(c => c != 4020);

		public SezioneProf()
		{
			valori[4000] = "";
			valori[4002] = 0.0;
		}

		internal static SezioneProf DaEntita(IEntityIDMgd id, string tracciato)
		{
			List<CADDato> x = Disegno.LeggiXData(id, Disegno.APP_RR);
			if (x.Count < 4 || x[0].GetIntero() != Disegno.SEZIONE_PROF || (tracciato != null && x[1].GetStringa() != tracciato))
				return null;
			SezioneProf s = new SezioneProf { Entita = id };
			s.valori[4000] = x[2].GetStringa();
			s.valori[4002] = x[3].GetDouble();
			for (int i = 4; i + 1 < x.Count; i += 2)
				s.SerieLette.Add(new KeyValuePair<string, string>(x[i].GetStringa(), x[i + 1].GetStringa()));
			return s;
		}

		/// <summary>Puts the elevations read by series name under the set's codes.</summary>
		internal void Riporta(SortedDictionary<int, string> serie)
		{
			foreach (var s in serie)
				valori[s.Key] = SerieLette.FirstOrDefault(x => x.Key == s.Value).Value ?? "";
		}
	}
}
