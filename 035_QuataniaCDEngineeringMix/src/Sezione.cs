using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.CDEngineeringMix.Sezione
{
	/// <summary>How the names of the plan sections are drawn (kept with each section).</summary>
	[Serializable]
	public class DatiNomiSez
	{
		public int disnomesez = 1;
		public string layer_dis = "CD-SE-NOMI";
		public double h_testo = 2.5, sco = 1, lunglinea = 5, speslinea = 0;
		/// <summary>1 texts at the section's end, 2 on the axis, 3 at the end of a connecting line.</summary>
		public int tipo = 1;
		public int dislinea, disnome = 1, disprog = 1, decprog = 2, tipoprog, or, pos, posizione;
		public string prefnome = "", prefprog = "";

		internal void CopiaIn(DatiNomiSez d)
		{
			foreach (var f in typeof(DatiNomiSez).GetFields())
				f.SetValue(d, f.GetValue(this));
		}

		/// <summary>The fields in order, as the extended data of a section keep them.</summary>
		internal IEnumerable<(int, object)> XData() =>
			typeof(DatiNomiSez).GetFields().Select(f => f.FieldType == typeof(int) ? (1070, f.GetValue(this)) : f.FieldType == typeof(double) ? (1040, f.GetValue(this)) : (1000, f.GetValue(this) ?? ""));

		internal static DatiNomiSez DaXData(List<CADDato> x, int inizio)
		{
			DatiNomiSez d = new DatiNomiSez();
			var campi = typeof(DatiNomiSez).GetFields();
			for (int i = 0; i < campi.Length && inizio + i < x.Count; i++)
				campi[i].SetValue(d, campi[i].FieldType == typeof(int) ? (object)x[inizio + i].GetIntero() : campi[i].FieldType == typeof(double) ? x[inizio + i].GetDouble() : x[inizio + i].GetStringa());
			return d;
		}

		/// <summary>A station as the names show it: 0 "1234.25", 1 "1+234.25", 2 "Km 1+234.25".</summary>
		internal string Progressiva(double prog)
		{
			string s = prog.ToString("F" + decprog, CultureInfo.InvariantCulture);
			if (tipoprog == 0)
				return s;
			double km = Math.Floor(prog / 1000);
			s = ((int)km).ToString() + "+" + (prog - km * 1000).ToString((decprog > 0 ? "000." + new string('0', decprog) : "000"), CultureInfo.InvariantCulture);
			return tipoprog == 2 ? "Km " + s : s;
		}
	}

	/// <summary>A cross-section: name (4000), partial (4001), station (4002) and the data of its kind.</summary>
	public partial interface ISezioneMgd : ICDObjectMgd, IDatiDictionary
	{
		public enum SezioneSchema { NOME = 4000, PARZIALE = 4001, PROGRESSIVA = 4002 }

		/// <summary>From the section's plane (x across to the right, y up) to the drawing, at its station on the alignment.</summary>
		int GetMatrix3DSezTr(out double[,] matrice);
		void GetDatiNomeSezione(DatiNomiSez dati);
		void SetDatiNomeSezione(DatiNomiSez dati);
	}

	/// <summary>
	/// The sections of an alignment (plan, Inizializza 4017-4019) or of its profile (4021, 4022) on
	/// one layer (4201), as a group of records; 4202 keeps the drawn ones when drawing (duplicate).
	/// </summary>
	public partial interface ISezioniMgd : ICDObjectMgd
	{
		/// <summary>The requesters (Inizializza): plan grid, one plan section, names, profile grid, one profile section, BIM.</summary>
		public enum InizializzaType { CDPLSEZ = 4017, CDPLSEZ1 = 4018, CDNSEZ = 4019, CDPRSEZ = 4021, CDPRSEZ1 = 4022, BIMBUTILS = 4030 }

		void Inizializza(int richiedente);
		IGroup getSezioniGroup();
		void GetDatiNomeSezione(DatiNomiSez dati, int predefiniti);
		void SetDatiNomeSezione(DatiNomiSez dati);
		void MassiveWork(int attivo);
		/// <summary>Checks an edit of a record (or of the only section when null): 1 accepted, 0 and -1..-8 refused (the old value is kept).</summary>
		int OnEdit(int codice, IDatiRecord record);
		void ActiveFlagRename(IDatiRecord record);
		void Rename(int num, string prefisso, string suffisso, string bis0, string bis1, string bis2, string bis3);
		int ImportaSezioniPlanimetriche(string formato, string separatore, string path, int elimina);
		ITracciato CercaAsseECaricaSezione(IEntityIDMgd id, int linea);
		void SingolaSezione();
		int NuovaSerieQuoteProfilo(string nome);
		int EliminaSerieQuoteProfilo(int codice);
		int ImportaSezioniProfilo(string separatore, string path, int sovrascrivi, int tipoProfilo);
	}

	/// <summary>What plan and profile sections share.</summary>
	public abstract partial class SezioneMgdBase : OggettoCD, ISezioneMgd
	{
		internal IEntityIDMgd Entita;
		internal Sezioni Insieme;
		internal DatiNomiSez Nomi = new DatiNomiSez();
		internal bool Rinomina;
		internal double ProgPrecedente;

		public override int getCDIstanceType() => (int)CDEngineeringMixCostanti.Sezione;

		public void GetDatiNomeSezione(DatiNomiSez dati) => Nomi.CopiaIn(dati);
		public void SetDatiNomeSezione(DatiNomiSez dati) => dati.CopiaIn(Nomi);

		internal double Prog => Reale(4002);

		public int GetMatrix3DSezTr(out double[,] matrice)
		{
			matrice = new double[4, 4];
			Tracciato.Tracciato t = Insieme?.Tracciato;
			Point3DMgd p = new Point3DMgd(), tg = new Point3DMgd();
			double ang = 0, curv = 0;
			if (t == null || t.getDatiAProg(Prog, p, ref ang, tg, ref curv) == 0)
				return 0;
			// columns: x to the right of the axis (tg.y, -tg.x, 0), y up (0, 0, 1), z along the axis
			double[,] m = { { tg.y, 0, tg.x, p.x }, { -tg.x, 0, tg.y, p.y }, { 0, 1, 0, p.z }, { 0, 0, 0, 1 } };
			matrice = m;
			return 1;
		}

		/// <summary>The partial (4001) is the distance from the section before.</summary>
		public override int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			if (tipo_dato == 4001 && Insieme != null)
			{
				int i = Insieme.Elenco.IndexOf(this);
				valori[4001] = i > 0 ? Prog - Insieme.Elenco[i - 1].Prog : 0.0;
			}
			return base.getDato(tipo_dato, datoMgd);
		}

		public override int setDato(DatoMgd dato)
		{
			if (dato.tipo == 4002)
				ProgPrecedente = Prog;
			return base.setDato(dato);
		}

		internal override bool Accetta(DatoMgd dato) => dato.tipo != 4000 || !string.IsNullOrEmpty(dato.stringa);

		internal void Imposta(int codice, object valore)
		{
			valori[codice] = valore;
		}

		public override ICDObjectMgd getCopia()
		{
			SezioneMgdBase copia = (SezioneMgdBase)base.getCopia();
			copia.Entita = null;
			copia.Nomi = new DatiNomiSez();
			Nomi.CopiaIn(copia.Nomi);
			return copia;
		}
	}

	/// <summary>
	/// A plan section: a line across the alignment at its station, tagged CD-PD (200, alignment,
	/// station, name, widths left/right, then its name settings).
	/// </summary>
	public class SezionePlan : SezioneMgdBase
	{
		private static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>
		{
			[4000] = new Campo(ITipo.TIPO_STRINGA, "Nome"),
			[4002] = new Campo(ITipo.TIPO_REALE, "Progressiva", "m", false, true),
			[4001] = new Campo(ITipo.TIPO_REALE, "Parziale", "m"),
			[4007] = new Campo(ITipo.TIPO_REALE, "Larghezza sinistra", "m"),
			[4008] = new Campo(ITipo.TIPO_REALE, "Larghezza destra", "m"),
			[4004] = new Campo(ITipo.TIPO_REALE, "X", "m", true),
			[4005] = new Campo(ITipo.TIPO_REALE, "Y", "m", true),
			[4014] = new Campo(ITipo.TIPO_REALE, "Angolo asse", "rad", true),
			[4016] = new Campo(ITipo.TIPO_STRINGA, "Elemento", "", true),
			[4023] = new Campo(ITipo.TIPO_REALE, "Piattaforma sinistra", "m", true),
			[4024] = new Campo(ITipo.TIPO_REALE, "Piattaforma destra", "m", true),
			[4025] = new Campo(ITipo.TIPO_STRINGA, "Quota terreno", "m", true),
			[4026] = new Campo(ITipo.TIPO_STRINGA, "Quota progetto", "m", true),
			[4020] = new Campo(ITipo.TIPO_BOOLEANO, "Selezionata"),
		};
		internal override Dictionary<int, Campo> Campi => campi;

		internal override IEnumerable<int> Codici(int richiedente) =>
			richiedente == 4019 ? new[] { 4000, 4002 } : campi.Keys.Where(c => c != 4020);

		/// <summary>Default half-length of a new section on each side.</summary>
		internal const double LARGHEZZA = 20;

		public SezionePlan()
		{
			valori[4000] = "";
			valori[4002] = 0.0;
			valori[4007] = LARGHEZZA;
			valori[4008] = LARGHEZZA;
		}

		/// <summary>The section an entity holds (its XData item 2 names the alignment); null if none.</summary>
		internal static SezionePlan DaEntita(IEntityIDMgd id, string tracciato)
		{
			List<CADDato> x = Disegno.LeggiXData(id, Disegno.APP_PD);
			if (x.Count < 6 || x[0].GetIntero() != Disegno.SEZIONE_PLAN || (tracciato != null && x[1].GetStringa() != tracciato))
				return null;
			SezionePlan s = new SezionePlan { Entita = id };
			s.valori[4002] = x[2].GetDouble();
			s.valori[4000] = x[3].GetStringa();
			s.valori[4007] = x[4].GetDouble();
			s.valori[4008] = x[5].GetDouble();
			s.Nomi = DatiNomiSez.DaXData(x, 6);
			return s;
		}

		/// <summary>The position, axis angle and the alignment's values at the section's station.</summary>
		internal void Aggiorna(Tracciato.Tracciato t)
		{
			Point3DMgd p = new Point3DMgd(), tg = new Point3DMgd();
			double ang = 0, curv = 0;
			int err = 0;
			t.getDatiAProg(Prog, p, ref ang, tg, ref curv);
			valori[4004] = p.x;
			valori[4005] = p.y;
			valori[4014] = ang;
			valori[4016] = t.getDato(22452, Prog, ref err).stringa;
			bool strada = t.getTipoTracciato() == 2;
			valori[4023] = t.getDato(strada ? 22005 : 22009, Prog, ref err).reale;
			valori[4024] = t.getDato(strada ? 22004 : 22008, Prog, ref err).reale;
			valori[4025] = t.getDato(10050, Prog, ref err).stringa;
			valori[4026] = t.getDato(20050, Prog, ref err).stringa;
		}

		/// <summary>Draws the section line (replacing its entity unless kept) and, if asked, its names.</summary>
		internal int Disegna(Tracciato.Tracciato t, string layer, bool mantieni)
		{
			Point3DMgd p = new Point3DMgd(), tg = new Point3DMgd();
			double ang = 0, curv = 0;
			if (t.getDatiAProg(Prog, p, ref ang, tg, ref curv) == 0)
				return 0;
			if (Entita != null && Entita.IsValid() && !mantieni)
			{
				CancellaNomi();
				CADFactory.GetEntityUtils().EraseEntity(Entita);
			}
			double sx = Reale(4007), dx = Reale(4008);
			Point3DMgd a = new Point3DMgd(p.x - tg.y * sx, p.y + tg.x * sx, p.z), b = new Point3DMgd(p.x + tg.y * dx, p.y - tg.x * dx, p.z);
			Entita = Disegno.Linea(a, b, layer);
			if (Entita == null)
				return 0;
			Disegno.ScriviXData(Entita, Disegno.APP_PD, new (int, object)[] { (1070, Disegno.SEZIONE_PLAN), (1000, t.Nome), (1040, Prog), (1000, Stringa(4000)), (1040, sx), (1040, dx) }.Concat(Nomi.XData()));
			DisegnaNomi(t.Nome, a, b, p);
			return 1;
		}

		/// <summary>Redraws only the names, with the current settings kept in the section's data.</summary>
		internal int AggiornaNomi(Tracciato.Tracciato t)
		{
			if (Entita == null || !Entita.IsValid())
				return 0;
			CancellaNomi();
			List<CADDato> x = Disegno.LeggiXData(Entita, Disegno.APP_PD);
			Disegno.ScriviXData(Entita, Disegno.APP_PD, x.Take(6).Select(d => (d.Tipo, d.Valore)).Concat(Nomi.XData()));
			CADDatoArrayMgd v = new CADDatoArrayMgd();
			v.Add(10);
			v.Add(11);
			Entita.GetDato(v);
			Point3DMgd a = v[0].GetPunto(), b = v[1].GetPunto(), p = new Point3DMgd(), tg = new Point3DMgd();
			double ang = 0, curv = 0;
			t.getDatiAProg(Prog, p, ref ang, tg, ref curv);
			DisegnaNomi(t.Nome, a, b, p);
			return 1;
		}

		/// <summary>
		/// The name and the station as texts (tagged 201 with the section line's handle): at the
		/// right end (pos 0) or the left one (1), beyond it by sco (tipo 1), on the axis (2), or at
		/// the end of a connecting line lunglinea long (3); both on one side (posizione 0) or the
		/// station at the other end (1); horizontal (or 0) or along the section (1).
		/// </summary>
		private void DisegnaNomi(string tracciato, Point3DMgd sx, Point3DMgd dx, Point3DMgd asse)
		{
			if (Nomi.disnomesez != 1 || (Nomi.disnome == 0 && Nomi.disprog == 0))
				return;
			string handle = "";
			Entita.GetAsciiHandle(ref handle);
			double dxv = dx.x - sx.x, dyv = dx.y - sx.y, l = Math.Sqrt(dxv * dxv + dyv * dyv);
			double ux = l == 0 ? 1 : dxv / l, uy = l == 0 ? 0 : dyv / l;
			double angolo = Nomi.or == 1 ? Math.Atan2(uy, ux) : 0;
			Func<int, Point3DMgd> punto = lato =>
			{
				// lato 0 right end, 1 left end
				Point3DMgd fine = lato == 0 ? dx : sx;
				double verso = lato == 0 ? 1 : -1, oltre = Nomi.tipo == 3 ? Nomi.lunglinea : Nomi.sco;
				if (Nomi.tipo == 2)
					return new Point3DMgd(asse.x, asse.y, asse.z);
				if (Nomi.tipo == 3 && Nomi.dislinea == 1)
					tagga(Disegno.Linea(fine, new Point3DMgd(fine.x + ux * verso * oltre, fine.y + uy * verso * oltre, fine.z), Nomi.layer_dis));
				return new Point3DMgd(fine.x + ux * verso * oltre, fine.y + uy * verso * oltre, fine.z);
			};
			void tagga(IEntityIDMgd id) =>
				Disegno.ScriviXData(id, Disegno.APP_PD, new (int, object)[] { (1070, Disegno.NOME_SEZIONE), (1000, tracciato), (1000, handle) });
			Point3DMgd pNome = punto(Nomi.pos), pProg = Nomi.posizione == 1 ? punto(1 - Nomi.pos) : new Point3DMgd(pNome.x, pNome.y - Nomi.h_testo * 1.5, pNome.z);
			if (Nomi.disnome == 1)
				tagga(Disegno.Testo(Nomi.prefnome + Stringa(4000), pNome, Nomi.h_testo, angolo, Nomi.layer_dis));
			if (Nomi.disprog == 1)
				tagga(Disegno.Testo(Nomi.prefprog + Nomi.Progressiva(Prog), Nomi.disnome == 1 ? pProg : pNome, Nomi.h_testo, angolo, Nomi.layer_dis));
		}

		internal void CancellaNomi()
		{
			if (Entita == null)
				return;
			string handle = "";
			Entita.GetAsciiHandle(ref handle);
			foreach (IEntityIDMgd id in Disegno.Seleziona((1001, Disegno.APP_PD)))
			{
				List<CADDato> x = Disegno.LeggiXData(id, Disegno.APP_PD);
				if (x.Count > 2 && x[0].GetIntero() == Disegno.NOME_SEZIONE && x[2].GetStringa() == handle)
					CADFactory.GetEntityUtils().EraseEntity(id);
			}
		}
	}

	/// <summary>
	/// The sections: a group ordered by station whose new records are new sections of the set's
	/// kind. Edits are checked by OnEdit; removed records are erased from the drawing when drawing.
	/// </summary>
	public class Sezioni : OggettoCD, ISezioniMgd, ICDFactory
	{
		private static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>
		{
			[4201] = new Campo(ITipo.TIPO_STRINGA, "Layer"),
			[4202] = new Campo(ITipo.TIPO_BOOLEANO, "Duplica sezioni"),
		};
		internal override Dictionary<int, Campo> Campi => campi;

		private readonly CDGroup gruppo;
		internal int Richiedente;
		internal Tracciato.Tracciato Tracciato;
		internal Cartiglio Cartiglio;
		internal readonly List<SezioneMgdBase> Rimosse = new List<SezioneMgdBase>();
		internal DatiNomiSez Nomi;
		private bool massivo;
		/// <summary>Single-section mode (CDPlSez1, CDPrSez1): the entity to load, or none for a new section.</summary>
		internal bool Singola;
		internal IEntityIDMgd EntitaSingola;
		internal bool LineaDaConvertire;
		/// <summary>The profile's elevation series: code and name.</summary>
		internal readonly SortedDictionary<int, string> Serie = new SortedDictionary<int, string> { [4100] = "TERRENO", [4101] = "PROGETTO" };

		public Sezioni()
		{
			valori[4201] = "SEZIONI";
			valori[4202] = false;
			gruppo = new CDGroup { Factory = this, Descrizione = "Sezioni" };
			gruppo.setTipo((int)CDEngineeringMixCostanti.Sezione);
			gruppo.setOrdinato(4002, ORDINAMENTO.CRESCENTE);
			// A section the forms add straight to the group belongs to the set too.
			gruppo.RecordAdded += (s, e) => ((SezioneMgdBase)((IGroupMember)e.Record).getContenuto()).Insieme = this;
		}

		public override int getCDIstanceType() => (int)CDEngineeringMixCostanti.Sezioni;
		internal bool Profilo => Richiedente == 4021 || Richiedente == 4022;
		internal string Layer => Stringa(4201);
		internal bool Duplica => Booleano(4202);

		public void Inizializza(int richiedente) { Richiedente = richiedente; }

		public IGroup getSezioniGroup() => gruppo;

		internal List<SezioneMgdBase> Elenco => gruppo.Cast<IGroupMember>().Select(m => (SezioneMgdBase)m.getContenuto()).ToList();

		/// <summary>A new section of the set's kind (the grid's new rows).</summary>
		public ICDObjectMgd AllocaICDObject(int tipo)
		{
			SezioneMgdBase s = Profilo ? (SezioneMgdBase)new SezioneProf() : new SezionePlan();
			s.Insieme = this;
			s.Imposta(4002, Cartiglio?.getProgressivaIniziale() ?? Tracciato?.ProgIniziale ?? 0);
			if (Nomi != null)
				s.SetDatiNomeSezione(Nomi);
			return s;
		}

		internal SezioneMgdBase Nuova(string nome, double prog)
		{
			SezioneMgdBase s = (SezioneMgdBase)AllocaICDObject(0);
			s.Imposta(4000, nome);
			s.Imposta(4002, prog);
			return s;
		}

		internal IDatiRecord Aggiungi(SezioneMgdBase s)
		{
			s.Insieme = this;
			if (s is SezionePlan p && Tracciato != null)
				p.Aggiorna(Tracciato);
			return gruppo.addNew(s);
		}

		internal void Togli(SezioneMgdBase s)
		{
			IGroupMember m = gruppo.Cast<IGroupMember>().FirstOrDefault(x => x.getContenuto() == s);
			if (m != null)
				gruppo.Remove(m);
			if (s.Entita != null)
				Rimosse.Add(s);
		}

		internal void Svuota()
		{
			foreach (IGroupMember m in gruppo)
				gruppo.Remove(m);
			Rimosse.Clear();
		}

		public void GetDatiNomeSezione(DatiNomiSez dati, int predefiniti)
		{
			List<SezioneMgdBase> elenco = Elenco;
			DatiNomiSez d = predefiniti == 0 && Nomi != null ? Nomi : predefiniti == 0 && elenco.Count > 0 ? elenco[0].Nomi : new DatiNomiSez();
			d.CopiaIn(dati);
		}

		/// <summary>The name settings of all the sections.</summary>
		public void SetDatiNomeSezione(DatiNomiSez dati)
		{
			Nomi = new DatiNomiSez();
			dati.CopiaIn(Nomi);
			foreach (SezioneMgdBase s in Elenco)
				s.SetDatiNomeSezione(dati);
		}

		public void MassiveWork(int attivo) { massivo = attivo == 1; }

		public int OnEdit(int codice, IDatiRecord record)
		{
			if (codice == (int)CDEngineeringMixCostanti.REC_DELETED)
			{
				SezioneMgdBase t = (record as IGroupMember)?.getContenuto() as SezioneMgdBase;
				if (t?.Entita != null)
					Rimosse.Add(t);
				return 1;
			}
			SezioneMgdBase s = record == null ? Elenco.FirstOrDefault() : (record as IGroupMember)?.getContenuto() as SezioneMgdBase;
			if (s == null)
				return 1;
			if (codice == (int)CDEngineeringMixCostanti.REC_ADDED)
			{
				s.Insieme = this;
				return 1;
			}
			double min = Profilo ? Cartiglio?.getProgressivaIniziale() ?? 0 : Tracciato?.ProgIniziale ?? 0;
			double max = Profilo ? Cartiglio?.getProgressivaFinale() ?? 0 : Tracciato?.ProgFinale ?? 0;
			int res = 1;
			if (codice == 4000 && s.Stringa(4000) == "")
				res = -4;
			else if (codice == 4002)
			{
				if (s.Prog < min - 1e-6 || s.Prog > max + 1e-6)
				{
					if (massivo)
					{
						res = s.Prog < min ? -6 : -7;
						s.Imposta(4002, s.Prog < min ? min : max);
					}
					else
					{
						s.Imposta(4002, s.ProgPrecedente);
						res = -3;
					}
				}
			}
			else if (codice == 4001)
			{
				double parziale = s.Reale(4001);
				List<SezioneMgdBase> elenco = Elenco;
				int i = elenco.IndexOf(s);
				if (massivo)
					res = -5;
				else if (i <= 0)
					res = parziale == 0 ? 1 : -1;
				else if (parziale <= 0 || (i + 1 < elenco.Count && elenco[i - 1].Prog + parziale >= elenco[i + 1].Prog) || elenco[i - 1].Prog + parziale > max + 1e-6)
					res = -2;
				else
					s.Imposta(4002, elenco[i - 1].Prog + parziale);
			}
			else if (codice >= 4100 && codice <= 4199 && s.Stringa(codice) != "")
			{
				if (!double.TryParse(s.Stringa(codice), NumberStyles.Float, CultureInfo.CurrentCulture, out double q))
					res = -4;
				else if (Cartiglio != null && (q < Cartiglio.getQuotaRiferimento() - 1e-6 || q > Cartiglio.getQuotaMax() + 1e-6))
					res = -8;
				if (res != 1)
					s.Imposta(codice, "");
			}
			if (s is SezionePlan p && Tracciato != null && (codice == 4002 || codice == 4001))
				p.Aggiorna(Tracciato);
			return res;
		}

		public void ActiveFlagRename(IDatiRecord record)
		{
			if ((record as IGroupMember)?.getContenuto() is SezioneMgdBase s)
				s.Rinomina = true;
		}

		/// <summary>
		/// Numbers the flagged sections in station order from num: prefisso + number + suffisso. A
		/// flagged section whose name ends with one of the bis suffixes takes the number before it
		/// followed by that suffix (12, 12bis, 13...).
		/// </summary>
		public void Rename(int num, string prefisso, string suffisso, string bis0, string bis1, string bis2, string bis3)
		{
			string[] bis = new[] { bis0, bis1, bis2, bis3 }.Where(b => !string.IsNullOrEmpty(b)).ToArray();
			int n = num - 1;
			foreach (SezioneMgdBase s in Elenco.Where(x => x.Rinomina))
			{
				string nome = s.Stringa(4000);
				string b = bis.FirstOrDefault(x => nome.EndsWith(x, StringComparison.OrdinalIgnoreCase));
				if (b == null || n < num)
					n++;
				s.Imposta(4000, prefisso + n + suffisso + (b != null && n >= num && nome.Length > b.Length ? b : ""));
				s.Rinomina = false;
			}
		}

		/// <summary>Plan sections from a text file, one a line: formato NP name and station, PN station and name, P station only.</summary>
		public int ImportaSezioniPlanimetriche(string formato, string separatore, string path, int elimina)
		{
			List<string[]> righe = Righe(path, separatore);
			if (righe == null)
				return 0;
			if (elimina == 1)
				foreach (SezioneMgdBase s in Elenco)
					Togli(s);
			int n = Elenco.Count, lette = 0;
			foreach (string[] r in righe)
			{
				int ip = formato == "PN" || formato == "P" ? 0 : 1;
				if (r.Length <= ip || !double.TryParse(r[ip].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double prog))
					continue;
				string nome = formato == "P" ? (n + 1).ToString() : r[formato == "PN" ? 1 : 0].Trim();
				Aggiungi(Nuova(nome, prog));
				n++;
				lette++;
			}
			return lette > 0 ? 1 : 0;
		}

		/// <summary>Profile sections from a text file: name, station, then the elevations of the series in order.</summary>
		public int ImportaSezioniProfilo(string separatore, string path, int sovrascrivi, int tipoProfilo)
		{
			List<string[]> righe = Righe(path, separatore);
			if (righe == null)
				return 0;
			if (sovrascrivi == 1)
				foreach (SezioneMgdBase s in Elenco)
					Togli(s);
			int lette = 0;
			foreach (string[] r in righe)
			{
				if (r.Length < 2 || !double.TryParse(r[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double prog))
					continue;
				SezioneMgdBase s = Nuova(r[0].Trim(), prog);
				int k = 2;
				foreach (int codice in Serie.Keys)
					if (k < r.Length)
						s.Imposta(codice, double.TryParse(r[k++].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double q) ? OggettoCD.Formatta(q) : "");
				Aggiungi(s);
				lette++;
			}
			return lette > 0 ? 1 : 0;
		}

		private static List<string[]> Righe(string path, string separatore)
		{
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
				return null;
			string[] sep = { string.IsNullOrEmpty(separatore) ? ";" : separatore };
			return File.ReadAllLines(path).Where(r => r.Trim() != "").Select(r => r.Split(sep, StringSplitOptions.None)).ToList();
		}

		/// <summary>
		/// The alignment of a plan section (linea 0: named in its data) or of a plain line to convert
		/// (linea 1: the one its midpoint projects on); the set then loads just that section.
		/// </summary>
		public ITracciato CercaAsseECaricaSezione(IEntityIDMgd id, int linea)
		{
			if (id == null || !id.IsValid())
				return null;
			string nome = null;
			if (linea == 0)
			{
				List<CADDato> x = Disegno.LeggiXData(id, Disegno.APP_PD);
				if (x.Count < 2 || x[0].GetIntero() != Disegno.SEZIONE_PLAN)
					return null;
				nome = x[1].GetStringa();
			}
			CADDatoArrayMgd v = new CADDatoArrayMgd();
			v.Add(10);
			v.Add(11);
			id.GetDato(v);
			Point3DMgd a = v[0].GetPunto(), b = v[1].GetPunto();
			foreach (IEntityIDMgd t in Disegno.Seleziona((0, "LWPOLYLINE,POLYLINE"), (1001, Disegno.APP_PD)))
			{
				Tracciato.Tracciato tr = new Tracciato.Tracciato();
				double prog = 0;
				if (tr.caricaDaId(t) == 0)
					continue;
				if (nome != null ? tr.Nome == nome : a != null && b != null && tr.getDatiSuPunto(new Point3DMgd((a.x + b.x) / 2, (a.y + b.y) / 2, 0), ref prog) == 1)
				{
					Singola = true;
					EntitaSingola = id;
					LineaDaConvertire = linea == 1;
					return tr;
				}
			}
			return null;
		}

		/// <summary>The set holds one new section.</summary>
		public void SingolaSezione()
		{
			Singola = true;
			EntitaSingola = null;
		}

		/// <summary>A new elevation series (4102 on): its code; -1 when the name exists, 0 when there is no room.</summary>
		public int NuovaSerieQuoteProfilo(string nome)
		{
			if (string.IsNullOrEmpty(nome))
				return 0;
			if (Serie.ContainsValue(nome))
				return -1;
			int codice = Serie.Keys.Max() + 1;
			if (codice > 4199)
				return 0;
			Serie[codice] = nome;
			foreach (SezioneMgdBase s in Elenco)
				s.Imposta(codice, "");
			return codice;
		}

		public int EliminaSerieQuoteProfilo(int codice)
		{
			if (codice < 4102 || !Serie.Remove(codice))
				return 0;
			foreach (SezioneMgdBase s in Elenco)
				s.valori.Remove(codice);
			return 1;
		}

		/// <summary>Loads the single section of CDPlSez1: the entity's (or a plain line's), or a new one.</summary>
		internal void CaricaSingola(Tracciato.Tracciato t)
		{
			SezionePlan s = EntitaSingola == null || LineaDaConvertire ? (SezionePlan)Nuova("1", t.ProgIniziale) : SezionePlan.DaEntita(EntitaSingola, t.Nome);
			if (s == null)
				return;
			if (LineaDaConvertire)
			{
				// The line's ends give the station (its midpoint's) and the widths each side.
				CADDatoArrayMgd v = new CADDatoArrayMgd();
				v.Add(10);
				v.Add(11);
				EntitaSingola.GetDato(v);
				Point3DMgd a = v[0].GetPunto(), b = v[1].GetPunto(), tg = new Point3DMgd(), piede = new Point3DMgd();
				double prog = 0, off = 0, ang = 0, dist = 0;
				t.getDatiSuPunto(new Point3DMgd((a.x + b.x) / 2, (a.y + b.y) / 2, 0), ref prog);
				s.Imposta(4002, prog);
				foreach (Point3DMgd e in new[] { a, b })
				{
					double pe = 0;
					t.getDatiSuPunto(e, ref pe, ref off, tg, ref ang, piede, ref dist);
					s.Imposta(off >= 0 ? 4007 : 4008, Math.Abs(off));
				}
				s.Imposta(4000, (Elenco.Count + 1).ToString());
				s.Entita = EntitaSingola;
			}
			Aggiungi(s);
		}

		/// <summary>Draws the plan sections (modo 0) or only their names (1); 0 when one could not be drawn.</summary>
		internal int Disegna(int modo)
		{
			if (Tracciato == null)
				return 0;
			int ok = 1;
			if (modo == 0)
			{
				foreach (SezioneMgdBase r in Rimosse)
					if (r is SezionePlan p && r.Entita != null && r.Entita.IsValid())
					{
						p.CancellaNomi();
						CADFactory.GetEntityUtils().EraseEntity(r.Entita);
					}
				Rimosse.Clear();
			}
			foreach (SezionePlan s in Elenco.OfType<SezionePlan>())
				if ((modo == 0 ? s.Disegna(Tracciato, Layer, Duplica) : s.AggiornaNomi(Tracciato)) == 0)
					ok = 0;
			return ok;
		}

		public override void liberaPtr()
		{
			Svuota();
		}
	}
}
