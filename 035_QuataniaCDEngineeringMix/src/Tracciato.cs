using System;
using System.Collections.Generic;
using System.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.CDEngineeringMix.Tracciato
{
	/// <summary>
	/// An alignment kept in the drawing: a polyline whose vertices bound its elements, with its data
	/// in the CD-PD extended data (100, name, internal name, type 0 rail / 2 road, initial station,
	/// platform widths left/right, section step). Stations run along it from the initial station.
	/// </summary>
	public partial interface ITracciato : ICDObjectMgd, Quatania.GenericForms.IDatiDictionary
	{
		int caricaDaId(IEntityIDMgd id);
		IEntityIDMgd getEntityID();
		int getTipoTracciato();
		int getDato(DatoMgd dato);
		/// <summary>A value at a station (22452 element, 22004/22005 or 22008/22009 widths, 10050 ground, 20050 project elevation); err 1 when it has none.</summary>
		DatoMgd getDato(int codice, double prog, ref int err);
		/// <summary>The point at a station, the direction angle of the axis there, its unit tangent and curvature; 0 outside the alignment.</summary>
		int getDatiAProg(double prog, Point3DMgd punto, ref double angolo, Point3DMgd tangente, ref double curvatura);
		/// <summary>The station of the point's foot on the axis; 0 when the foot is outside the alignment.</summary>
		int getDatiSuPunto(Point3DMgd punto, ref double prog);
		/// <summary>Station, signed offset (left positive), unit tangent, direction angle, foot and distance of a point.</summary>
		int getDatiSuPunto(Point3DMgd punto, ref double prog, ref double scostamento, Point3DMgd tangente, ref double angolo, Point3DMgd piede, ref double distanza);
		int caricaSezioniPlanimetriche(ISezioniMgd sezioni);
		int caricaSezioniPlanimetricheDaProfilo(ISezioniMgd sezioni);
		int inserimentoAutomaticoSezioniSuTracciato(ISezioniMgd sezioni, int elimina, int n_div, double dist, int pref, int part0, int usa_sempre_passo);
		/// <summary>Draws the sections (mode 0 lines and names, 1 names only); 0 on failure.</summary>
		int DisegnaSezioniPlanimetriche(ISezioniMgd sezioni, int modo);
		int DisegnaSezionePlanimetrica(ISezioneMgd sezione);
		IGestioneOggettoMgd getCartiglioProfilo();
		/// <summary>The container of kind tipo (GROUPS), as kept in the drawing.</summary>
		IGroup getGroup(int tipo);
		/// <summary>Replaces the container of the group's kind; aggiornaDisegno writes it.</summary>
		int setContainer(IGroup gruppo);
	}

	/// <summary>Hands out alignments.</summary>
	public partial class ITracciatoFactoryMgd
	{
		public enum CdTracciatoTypes { MIX = 0 }

		private static readonly ITracciatoFactoryMgd factory = new ITracciatoFactoryMgd();

		public static ITracciatoFactoryMgd getFactory(int tipo = 0) => factory;

		public ITracciato getTracciato(int tipo) => new Tracciato();
		public ITracciato getTracciato() => new Tracciato();

		/// <summary>
		/// The alignment the user picks (categoria up to 2), or without asking the drawing's first
		/// one (categoria 3 and more, the reduced edition); null when none or cancelled.
		/// </summary>
		public ITracciato selezionaTracciato(string prompt, int categoria, int modo)
		{
			Tracciato t = new Tracciato();
			if (categoria >= 3)
			{
				foreach (IEntityIDMgd id in Disegno.Seleziona((0, "LWPOLYLINE,POLYLINE"), (1001, Disegno.APP_PD)))
					if (t.caricaDaId(id) > 0)
						return t;
				return null;
			}
			while (CADFactory.GetEntityUtils().SelEntity(prompt, out IEntityIDMgd id, out Point3DMgd p) == 1)
				if (t.caricaDaId(id) > 0)
					return t;
			return null;
		}
	}

	internal partial class Tracciato : OggettoCD, ITracciato
	{
		public const int NOME = 22400, NOME_INTERNO = 22403, TIPO = 22401, PROG_INIZIALE = 22153, PROG_FINALE = 22154, LUNGHEZZA = 22155,
			PASSO_SEZIONI = 22156, ELEMENTO = 22452, LARG_DX_STRADA = 22004, LARG_SX_STRADA = 22005, LARG_DX_FERROVIA = 22008, LARG_SX_FERROVIA = 22009,
			QUOTA_TERRENO = 10050, QUOTA_PROGETTO = 20050;

		private static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>
		{
			[NOME] = new Campo(ITipo.TIPO_STRINGA, "Nome"),
			[NOME_INTERNO] = new Campo(ITipo.TIPO_STRINGA, "Nome interno", "", true),
			[TIPO] = new Campo(ITipo.TIPO_INTERO, "Tipo tracciato", "", true),
			[PROG_INIZIALE] = new Campo(ITipo.TIPO_REALE, "Progressiva iniziale", "m"),
			[PROG_FINALE] = new Campo(ITipo.TIPO_REALE, "Progressiva finale", "m", true),
			[LUNGHEZZA] = new Campo(ITipo.TIPO_REALE, "Lunghezza", "m", true),
			[PASSO_SEZIONI] = new Campo(ITipo.TIPO_REALE, "Passo sezioni", "m"),
			[LARG_SX_STRADA] = new Campo(ITipo.TIPO_REALE, "Larghezza sinistra", "m"),
			[LARG_DX_STRADA] = new Campo(ITipo.TIPO_REALE, "Larghezza destra", "m"),
			[CDTracciatoIDDatiGen.CDTRACCIATO_IDDATIGEN_TIPOFUNTR] = new Campo(ITipo.TIPO_STRINGA, "Nome", "", true),
		};
		internal override Dictionary<int, Campo> Campi => campi;

		private IEntityIDMgd entita;
		internal List<Point3DMgd> vertici = new List<Point3DMgd>();
		private List<double> progressive = new List<double>();

		public override int getCDIstanceType() => 1300;
		public override bool isValido() => entita != null && entita.IsValid() && vertici.Count > 1;
		public IEntityIDMgd getEntityID() => entita;
		public int getTipoTracciato() => Intero(TIPO);
		internal string Nome => Stringa(NOME);
		internal double ProgIniziale => Reale(PROG_INIZIALE);
		internal double ProgFinale => progressive.Count == 0 ? ProgIniziale : progressive[progressive.Count - 1];

		public int caricaDaId(IEntityIDMgd id)
		{
			List<CADDato> x = Disegno.LeggiXData(id, Disegno.APP_PD);
			if (x.Count < 5 || x[0].GetIntero() != Disegno.TRACCIATO)
				return 0;
			List<Point3DMgd> v = Disegno.Vertici(id);
			if (v.Count < 2)
				return 0;
			entita = id;
			vertici = v;
			valori[NOME] = x[1].GetStringa();
			valori[NOME_INTERNO] = x[2].GetStringa();
			valori[TIPO] = x[3].GetIntero();
			valori[PROG_INIZIALE] = x[4].GetDouble();
			valori[LARG_SX_STRADA] = x.Count > 5 ? x[5].GetDouble() : 0;
			valori[LARG_DX_STRADA] = x.Count > 6 ? x[6].GetDouble() : 0;
			valori[PASSO_SEZIONI] = x.Count > 7 ? x[7].GetDouble() : 0;
			parametriCigli.nSx = x.Count > 8 && x[8].GetIntero() > 0 ? x[8].GetIntero() : 2;
			parametriCigli.nDx = x.Count > 9 && x[9].GetIntero() > 0 ? x[9].GetIntero() : 2;
			progressive = new List<double> { ProgIniziale };
			for (int i = 1; i < vertici.Count; i++)
				progressive.Add(progressive[i - 1] + Math.Sqrt(Math.Pow(vertici[i].x - vertici[i - 1].x, 2) + Math.Pow(vertici[i].y - vertici[i - 1].y, 2)));
			valori[PROG_FINALE] = ProgFinale;
			valori[LUNGHEZZA] = ProgFinale - ProgIniziale;
			valori[CDTracciatoIDDatiGen.CDTRACCIATO_IDDATIGEN_TIPOFUNTR] = Nome;
			return 1;
		}

		/// <summary>Writes the alignment's data back into its extended data.</summary>
		private void salva()
		{
			if (entita != null)
				Disegno.ScriviXData(entita, Disegno.APP_PD, new (int, object)[] { (1070, Disegno.TRACCIATO), (1000, Nome), (1000, Stringa(NOME_INTERNO)),
					(1070, getTipoTracciato()), (1040, ProgIniziale), (1040, Reale(LARG_SX_STRADA)), (1040, Reale(LARG_DX_STRADA)), (1040, Reale(PASSO_SEZIONI)), (1070, parametriCigli.nSx), (1070, parametriCigli.nDx) });
		}

		public override int setDato(DatoMgd dato)
		{
			if (Campi.TryGetValue(dato.tipo, out Campo c) && c.SoloLettura)
				return 0;
			int res = base.setDato(dato);
			if (res == 1)
			{
				salva();
				caricaDaId(entita);
			}
			return res;
		}

		public int getDato(DatoMgd dato) => getDato(dato.tipo, dato);

		public override int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			// The rail platform widths are the same data under the rail codes.
			int codice = getTipoTracciato() == 0 && (tipo_dato == LARG_SX_FERROVIA || tipo_dato == LARG_DX_FERROVIA) ? tipo_dato - 4 : tipo_dato;
			int res = base.getDato(codice, datoMgd);
			datoMgd.tipo = tipo_dato;
			return res;
		}

		public DatoMgd getDato(int codice, double prog, ref int err)
		{
			DatoMgd d = new DatoMgd(codice);
			err = 0;
			switch (codice)
			{
				case ELEMENTO:
					d.intero = Elemento(prog) + 1;
					d.reale = d.intero;
					d.stringa = d.intero.ToString();
					break;
				case QUOTA_TERRENO:
				case QUOTA_PROGETTO:
					IGestioneOggettoMgd cartiglio = getCartiglioProfilo();
					if (cartiglio == null || !((Cartiglio)cartiglio).QuotaProfilo(codice == QUOTA_TERRENO ? 4100 : 4101, prog, out d.reale))
						err = 1;
					d.stringa = err == 0 ? Formatta(d.reale) : "";
					break;
				default:
					if ((getDato(codice, d) & 1) == 0)
						err = 1;
					break;
			}
			return d;
		}

		/// <summary>The index of the element (segment) holding a station.</summary>
		internal int Elemento(double prog)
		{
			for (int i = 1; i < progressive.Count; i++)
				if (prog <= progressive[i] + 1e-9)
					return i - 1;
			return Math.Max(0, progressive.Count - 2);
		}

		public int getDatiAProg(double prog, Point3DMgd punto, ref double angolo, Point3DMgd tangente, ref double curvatura)
		{
			if (vertici.Count < 2)
				return 0;
			int i = Elemento(prog);
			Point3DMgd a = vertici[i], b = vertici[i + 1];
			double l = progressive[i + 1] - progressive[i], t = l == 0 ? 0 : (prog - progressive[i]) / l;
			double tx = l == 0 ? 1 : (b.x - a.x) / l, ty = l == 0 ? 0 : (b.y - a.y) / l;
			punto.x = a.x + tx * (prog - progressive[i]);
			punto.y = a.y + ty * (prog - progressive[i]);
			punto.z = a.z + (b.z - a.z) * t;
			tangente.x = tx; tangente.y = ty; tangente.z = 0;
			angolo = Math.Atan2(ty, tx);
			curvatura = 0;
			return prog < ProgIniziale - 1e-6 || prog > ProgFinale + 1e-6 ? 0 : 1;
		}

		public int getDatiSuPunto(Point3DMgd punto, ref double prog)
		{
			double s = 0, a = 0, dist = 0;
			return getDatiSuPunto(punto, ref prog, ref s, new Point3DMgd(), ref a, new Point3DMgd(), ref dist);
		}

		public int getDatiSuPunto(Point3DMgd punto, ref double prog, ref double scostamento, Point3DMgd tangente, ref double angolo, Point3DMgd piede, ref double distanza)
		{
			if (vertici.Count < 2 || punto == null)
				return 0;
			// The nearest point of the axis; it counts when it is a perpendicular foot (or a vertex).
			double migliore = double.MaxValue;
			bool dentro = false;
			for (int i = 0; i + 1 < vertici.Count; i++)
			{
				Point3DMgd a = vertici[i], b = vertici[i + 1];
				double l = progressive[i + 1] - progressive[i];
				if (l == 0) continue;
				double tx = (b.x - a.x) / l, ty = (b.y - a.y) / l;
				double s = (punto.x - a.x) * tx + (punto.y - a.y) * ty;
				bool piedeInterno = s >= -1e-9 && s <= l + 1e-9;
				double sc = Math.Max(0, Math.Min(l, s));
				double fx = a.x + tx * sc, fy = a.y + ty * sc;
				double d = Math.Sqrt(Math.Pow(punto.x - fx, 2) + Math.Pow(punto.y - fy, 2));
				if (d < migliore - 1e-9)
				{
					migliore = d;
					dentro = piedeInterno || (sc == 0 && i > 0) || (sc == l && i + 2 < vertici.Count);
					prog = progressive[i] + sc;
					scostamento = tx * (punto.y - a.y) - ty * (punto.x - a.x);
					tangente.x = tx; tangente.y = ty; tangente.z = 0;
					angolo = Math.Atan2(ty, tx);
					piede.x = fx; piede.y = fy; piede.z = a.z + (b.z - a.z) * sc / l;
					distanza = d;
				}
			}
			return dentro ? 1 : 0;
		}

		public int caricaSezioniPlanimetriche(ISezioniMgd sezioni)
		{
			Sezioni s = (Sezioni)sezioni;
			s.Svuota();
			s.Tracciato = this;
			if (s.Singola)
			{
				s.CaricaSingola(this);
				return 1;
			}
			foreach (IEntityIDMgd id in Disegno.Seleziona((0, "LINE"), (1001, Disegno.APP_PD), (8, s.Layer)))
			{
				SezionePlan sez = SezionePlan.DaEntita(id, Nome);
				if (sez != null)
					s.Aggiungi(sez);
			}
			return 1;
		}

		/// <summary>Adds a plan section for each section of the alignment's profile whose name is not there yet.</summary>
		public int caricaSezioniPlanimetricheDaProfilo(ISezioniMgd sezioni)
		{
			Sezioni s = (Sezioni)sezioni;
			Cartiglio cartiglio = (Cartiglio)getCartiglioProfilo();
			if (cartiglio == null)
				return 0;
			HashSet<string> nomi = new HashSet<string>(s.Elenco.Select(x => x.Stringa(4000)));
			foreach (SezioneProf p in cartiglio.SezioniDisegnate())
				if (nomi.Add(p.Stringa(4000)))
					s.Aggiungi(s.Nuova(p.Stringa(4000), p.Reale(4002)));
			return 1;
		}

		/// <summary>
		/// New sections: pref 0 in n_div equal parts, 1 every dist (from station zero with part0,
		/// the step kept for later updates with usa_sempre_passo), 2 at the notable points (the
		/// element ends). elimina 1 removes the existing ones first.
		/// </summary>
		public int inserimentoAutomaticoSezioniSuTracciato(ISezioniMgd sezioni, int elimina, int n_div, double dist, int pref, int part0, int usa_sempre_passo)
		{
			Sezioni s = (Sezioni)sezioni;
			s.Tracciato = this;
			List<double> progs = new List<double>();
			if (pref == 0)
			{
				if (n_div <= 0) return 0;
				for (int k = 0; k <= n_div; k++)
					progs.Add(ProgIniziale + (ProgFinale - ProgIniziale) * k / n_div);
			}
			else if (pref == 1)
			{
				if (dist <= 0) return 0;
				double p = part0 == 1 ? Math.Ceiling(ProgIniziale / dist - 1e-9) * dist : ProgIniziale;
				for (; p < ProgFinale - 1e-6; p += dist)
					progs.Add(p);
				progs.Add(ProgFinale);
				if (part0 == 1 && progs[0] > ProgIniziale + 1e-6)
					progs.Insert(0, ProgIniziale);
				if (usa_sempre_passo == 1)
					setDato(new DatoMgd(PASSO_SEZIONI) { reale = dist });
			}
			else if (pref == 2)
				progs.AddRange(progressive);
			else
				return 0;
			if (elimina == 1)
				foreach (SezioneMgdBase x in s.Elenco.ToList())
					s.Togli(x);
			int n = s.Elenco.Count;
			foreach (double p in progs)
				s.Aggiungi(s.Nuova((++n).ToString(), p));
			return 1;
		}

		public int DisegnaSezioniPlanimetriche(ISezioniMgd sezioni, int modo)
		{
			Sezioni s = (Sezioni)sezioni;
			s.Tracciato = this;
			return s.Disegna(modo);
		}

		public int DisegnaSezionePlanimetrica(ISezioneMgd sezione)
		{
			SezionePlan sez = sezione as SezionePlan;
			return sez == null ? 0 : sez.Disegna(this, sez.Insieme?.Layer ?? Disegno.Layer(sez.Entita ?? entita), false);
		}

		private readonly Dictionary<int, IGroup> contenitori = new Dictionary<int, IGroup>();

		public IGroup getGroup(int tipo)
		{
			if (!contenitori.TryGetValue(tipo, out IGroup g))
				contenitori[tipo] = g = entita == null ? Contenitori.Nuovo(tipo) : Contenitori.Leggi(entita, tipo);
			return g;
		}

		public int setContainer(IGroup gruppo)
		{
			contenitori[gruppo.getTipo()] = gruppo;
			return 1;
		}

		/// <summary>The profile title block (CD-RR*) of this alignment, or null.</summary>
		public IGestioneOggettoMgd getCartiglioProfilo() => Cartiglio.DelTracciato(Nome);
	}
}
