using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix.Norma;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDFoundationMix;
using Quatania.GenericDatoMgd;

namespace Quatania.CDEngineeringMix.Norma
{
	/// <summary>A design norm: its data by code (getDato/setDato), its kind (isA 2002 lane change, 2004 overtaking) and its limits (calcolaDato).</summary>
	public interface INormaMgd : Quatania.GenericForms.IDatiDictionary
	{
		/// <summary>13: the least vertical curve radius for (speed, convex 0/1, overtaking 0/1, grade in, grade out); the radius goes into risultati.</summary>
		int calcolaDato(int calcolo, ArrayList dati, ArrayList risultati);
	}

	/// <summary>Hands out norms: 999 the road norm (DM 5/11/2001, category C), -1 the rail norm; any other an empty, not valid one.</summary>
	public class INormaFactoryMgd
	{
		private static readonly INormaFactoryMgd factory = new INormaFactoryMgd();
		public static INormaFactoryMgd getFactory(int tipo) => factory;
		public object getNorma(int tipo) => tipo == 999 ? new NormaCD("C") : tipo == -1 ? new NormaCD("FERROVIA") : new NormaCD(null);
	}

	/// <summary>
	/// A norm as its category: 22300 category, 22301/22302 greatest/least design speed (km/h),
	/// 22303 greatest grade (%), 22185 the vertical curve kind (3111 circular, 3112 parabolic).
	/// </summary>
	public class NormaCD : OggettoCD, INormaMgd, ICDObjectMgd
	{
		public const int CATEGORIA = 22300, VP_MAX = 22301, VP_MIN = 22302, PENDENZA_MAX = 22303, TIPO_RACCORDO = 22185;

		/// <summary>Category: Vp min, Vp max, greatest grade %, lanes per way above one (lane change) or a single two-way carriageway (overtaking).</summary>
		private static readonly Dictionary<string, (double min, double max, double imax, int tipo)> categorie = new Dictionary<string, (double, double, double, int)>
		{
			["A"] = (90, 130, 5, 2002), ["B"] = (70, 120, 6, 2002), ["C"] = (60, 100, 7, 2004), ["D"] = (50, 80, 6, 2002),
			["E"] = (40, 60, 8, 2004), ["F"] = (40, 100, 10, 2004), ["FERROVIA"] = (0, 160, 1.2, 0),
		};

		private static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>
		{
			[CATEGORIA] = new Campo(ITipo.TIPO_STRINGA, "Categoria"),
			[VP_MIN] = new Campo(ITipo.TIPO_REALE, "Velocità minima di progetto", "km/h"),
			[VP_MAX] = new Campo(ITipo.TIPO_REALE, "Velocità massima di progetto", "km/h"),
			[PENDENZA_MAX] = new Campo(ITipo.TIPO_REALE, "Pendenza massima", "%"),
			[TIPO_RACCORDO] = new Campo(ITipo.TIPO_INTERO, "Tipo raccordo verticale"),
		};
		internal override Dictionary<int, Campo> Campi => campi;

		public NormaCD(string categoria)
		{
			if (categoria != null)
				Imposta(categoria);
		}

		internal void Imposta(string categoria)
		{
			var c = categorie[categoria];
			valori[CATEGORIA] = categoria;
			valori[VP_MIN] = c.min;
			valori[VP_MAX] = c.max;
			valori[PENDENZA_MAX] = c.imax;
			valori[TIPO_RACCORDO] = 3112;
		}

		internal bool Ferroviaria => Stringa(CATEGORIA) == "FERROVIA";
		public override bool isValido() => valori.ContainsKey(CATEGORIA);
		public override int getCDIstanceType() => 22300;
		public new int isA(int tipo) => isValido() && categorie[Stringa(CATEGORIA)].tipo == tipo ? 1 : 0;
		int ICDObjectMgd.isA(int tipo) => isA(tipo);

		/// <summary>A category changes the whole norm; a speed range must stay in order.</summary>
		internal override bool Accetta(DatoMgd dato)
		{
			if (dato.tipo == CATEGORIA)
			{
				if (!categorie.ContainsKey(dato.stringa ?? ""))
					return false;
				Imposta(dato.stringa);
				return true;
			}
			if (dato.tipo == VP_MIN || dato.tipo == VP_MAX || dato.tipo == PENDENZA_MAX)
				return dato.reale > 0 && (dato.tipo == VP_MIN ? dato.reale <= Reale(VP_MAX) : dato.tipo == VP_MAX ? dato.reale >= Reale(VP_MIN) : true);
			return dato.tipo != TIPO_RACCORDO || dato.intero == 3111 || dato.intero == 3112;
		}

		internal double PendenzaMax => Reale(PENDENZA_MAX) / 100;

		/// <summary>Stopping sight distance (m) at v km/h: reaction τ = 2.8 - 0.01 v, then braking with the longitudinal friction of the norm's table.</summary>
		internal static double DistanzaArresto(double v)
		{
			double[] vt = { 25, 40, 60, 80, 100, 120, 140 }, ft = { 0.45, 0.43, 0.35, 0.30, 0.25, 0.21, 0.17 };
			double f = ft[0];
			for (int k = 1; k < vt.Length; k++)
				if (v >= vt[k - 1])
					f = v >= vt[k] ? ft[k] : ft[k - 1] + (ft[k] - ft[k - 1]) * (v - vt[k - 1]) / (vt[k] - vt[k - 1]);
			return v * (2.8 - 0.01 * v) / 3.6 + v * v / (254 * f);
		}

		/// <summary>
		/// The least radius of a vertical curve: rail 0.35 v²; road, the sight distance (stopping,
		/// or overtaking 5.5 v / lane change 2.6 v when asked) over a crest (eye 1.10 m, object 0.10 m
		/// or 1.10 m) or under a sag (headlights 0.50 m, 1°), the curve longer or shorter than it.
		/// </summary>
		public int calcolaDato(int calcolo, ArrayList dati, ArrayList risultati)
		{
			if (calcolo != 13 || dati.Count < 5 || !isValido())
				return 0;
			double v = ((DatoMgd)dati[0]).reale, di = Math.Abs(((DatoMgd)dati[4]).reale - ((DatoMgd)dati[3]).reale), r;
			bool dosso = ((DatoMgd)dati[1]).intero == 1, visuale = ((DatoMgd)dati[2]).intero == 1;
			if (Ferroviaria)
				r = 0.35 * v * v;
			else
			{
				double d = visuale && isA(2004) == 1 ? 5.5 * v : visuale && isA(2002) == 1 ? 2.6 * v : DistanzaArresto(v);
				double h2 = visuale ? 1.1 : 0.1;
				double k = dosso ? 1.1 + h2 + 2 * Math.Sqrt(1.1 * h2) : 0.5 + d * Math.Sin(Math.PI / 180);
				r = d * d / (2 * k);
				if (di > 0 && r * di < d)
					r = 2 / di * (d - k / di);
			}
			risultati.Add(new DatoMgd(1000) { reale = Math.Max(r, 0) });
			return 1;
		}
	}
}

namespace Quatania.CDEngineeringMix.Profilo
{
	/// <summary>One check of a grade or of a vertical curve: risVerifica 1 met, 0 not, 2/3 at the limit, -1 not made; tipoValore 1 a least radius (valLimite).</summary>
	public class VerificaMgd
	{
		public string descVerifica = "";
		public string stringaRisultato = "";
		public int risVerifica = -1;
		public int tipoValore;
		public double valLimite;
	}

	/// <summary>A cursor on a vertex of a profile.</summary>
	public interface IVerticeMgd
	{
		bool IsValido();
		void Next();
		void Prec();
		IVerticeMgd getCopia();
		/// <summary>3109 any vertical curve, 3111 circular, 3112 parabolic.</summary>
		bool hasRaccordo(int tipo);
		/// <summary>The checks of the grade after the vertex; their count.</summary>
		int getVerificheLivSucc(ArrayList verifiche);
		int getVerificheRaccordo(ArrayList verifiche);
	}

	/// <summary>
	/// A longitudinal project profile: vertices (station, elevation) with vertical curves, kept as a
	/// CD-POLRR polyline (series 4101, alignment); its data by code, per vertex or (vertex null)
	/// of the whole profile.
	/// </summary>
	public interface IProfilo : ICDObjectMgd
	{
		int caricaDaId(IEntityIDMgd id);
		IEntityIDMgd getEntityID();
		int seleziona(out IEntityIDMgd id, string prompt);
		void setCartiglio(IGestioneOggettoMgd cartiglio);
		IGestioneOggettoMgd getCartiglio();
		void setNorma(INormaMgd norma);
		INormaMgd getNorma();
		void setFlagCoordinateLocali(int locali);
		void trasla(Point3DMgd vettore);
		string getLayer();
		IVerticeMgd getPrimoVertice();
		int getDato(IVerticeMgd vertice, DatoMgd dato);
		int setDato(IVerticeMgd vertice, DatoMgd dato);
		bool verifica();
		int verificaNormativa(string cdPath, ITracciato tracciato);
		int inserisciVertice(IVerticeMgd primaDi, Point3DMgd punto);
		int eliminaVertice(IVerticeMgd vertice);
		int inserisciRaccordo(IVerticeMgd vertice, int tipo, double raggio);
		int eliminaRaccordo(IVerticeMgd vertice);
		int cambiaTipoTuttiRaccordi(int tipo);
		new IProfilo getCopia();
		IEntityIDMgd disegna(string layer);
		int aggiornaDisegno();
		int aggiornaDisegnoAltro(int da, int a, int cosa);
	}

	public class IProfiloFactoryMgd
	{
		private static readonly IProfiloFactoryMgd factory = new IProfiloFactoryMgd();
		public static IProfiloFactoryMgd getFactory(int tipo) => factory;
		/// <summary>An empty profile of the kind (3103 road, 3105 rail).</summary>
		public object getProfilo(int tipo) => new Profilo { tipo = tipo == 3105 ? 3105 : 3103 };
	}

	/// <summary>A vertex: point, vertical curve (0 none, 3111 circular, 3112 parabolic) and its radius, speed, overtaking and speed source (0 diagram, 1 constant).</summary>
	internal class Vertice
	{
		public double x, y, raggio, vel;
		public int racc, sorpasso, velCostante = 1;
		public List<VerificaMgd> livSucc = new List<VerificaMgd>(), raccordo = new List<VerificaMgd>();
		public Vertice Copia() => new Vertice { x = x, y = y, raggio = raggio, vel = vel, racc = racc, sorpasso = sorpasso, velCostante = velCostante, livSucc = livSucc.ToList(), raccordo = raccordo.ToList() };
	}

	internal class CursoreVertice : IVerticeMgd
	{
		internal readonly Profilo p;
		internal Vertice v;
		public CursoreVertice(Profilo p, Vertice v) { this.p = p; this.v = v; }
		internal int Indice => v == null ? -1 : p.vertici.IndexOf(v);
		public bool IsValido() => Indice >= 0;
		public void Next() => v = IsValido() && Indice + 1 < p.vertici.Count ? p.vertici[Indice + 1] : null;
		public void Prec() => v = Indice > 0 ? p.vertici[Indice - 1] : null;
		public IVerticeMgd getCopia() => new CursoreVertice(p, v);
		public bool hasRaccordo(int tipo) => IsValido() && v.racc != 0 && (tipo == 3109 || tipo == v.racc);
		public int getVerificheLivSucc(ArrayList verifiche) { if (IsValido()) verifiche.AddRange(v.livSucc); return verifiche.Count; }
		public int getVerificheRaccordo(ArrayList verifiche) { if (IsValido()) verifiche.AddRange(v.raccordo); return verifiche.Count; }
	}

	internal class Profilo : OggettoCD, IProfilo
	{
		internal List<Vertice> vertici = new List<Vertice>();
		internal int tipo = 3103;
		private IEntityIDMgd entita;
		private IGestioneOggettoMgd cartiglio = new Cartiglio();
		private INormaMgd norma = new NormaCD(null);
		private string layer = "", tracciato = "";
		private int locali;

		internal override Dictionary<int, Campo> Campi => new Dictionary<int, Campo>();
		public override int getCDIstanceType() => 1301;
		public override bool isValido() => vertici.Count > 0 || entita != null;
		public IEntityIDMgd getEntityID() => entita;
		public string getLayer() => layer;
		public void setCartiglio(IGestioneOggettoMgd c) { cartiglio = c; tracciato = (c as Cartiglio)?.NomeTracciato ?? tracciato; }
		public IGestioneOggettoMgd getCartiglio() => cartiglio;
		public void setNorma(INormaMgd n) => norma = n;
		public INormaMgd getNorma() => norma;
		public void setFlagCoordinateLocali(int l) => locali = l;
		public IVerticeMgd getPrimoVertice() => new CursoreVertice(this, vertici.FirstOrDefault());

		/// <summary>1 loaded, 2 loaded without a norm of its own; 0 when the entity is no project profile.</summary>
		public int caricaDaId(IEntityIDMgd id)
		{
			List<CADDato> x = Disegno.LeggiXData(id, Disegno.APP_POLRR);
			if (id == null || x.Count < 2 || x[0].GetIntero() != 4101)
				return 0;
			entita = id;
			layer = Disegno.Layer(id);
			tracciato = x[1].GetStringa();
			tipo = x.Count > 2 && x[2].GetIntero() == 3105 ? 3105 : 3103;
			vertici.Clear();
			for (int i = 3; i + 5 < x.Count; i += 6)
				vertici.Add(new Vertice { x = x[i].GetPunto().x, y = x[i].GetPunto().y, racc = x[i + 1].GetIntero(), raggio = x[i + 2].GetDouble(), vel = x[i + 3].GetDouble(), sorpasso = x[i + 4].GetIntero(), velCostante = x[i + 5].GetIntero() });
			if (vertici.Count == 0)
				foreach (Point3DMgd p in Disegno.Vertici(id))
					vertici.Add(new Vertice { x = p.x, y = p.y });
			ITracciato t = Disegno.Seleziona((0, "LWPOLYLINE,POLYLINE"), (1001, Disegno.APP_PD)).Select(e => { Tracciato.Tracciato tr = new Tracciato.Tracciato(); return tr.caricaDaId(e) > 0 && tr.Nome == tracciato ? tr : null; }).FirstOrDefault(tr => tr != null);
			cartiglio = t?.getCartiglioProfilo() ?? new Cartiglio();
			norma = new NormaCD(null);
			return 2;
		}

		public int seleziona(out IEntityIDMgd id, string prompt)
		{
			if (CADFactory.GetEntityUtils().SelEntity(prompt, out id, out Point3DMgd p) == 1)
				return 1;
			id = null;
			return 0;
		}

		public void trasla(Point3DMgd d)
		{
			foreach (Vertice v in vertici)
			{
				v.x += d.x;
				v.y += d.y;
			}
		}

		private Vertice V(IVerticeMgd c) => (c as CursoreVertice)?.p == this && c.IsValido() ? ((CursoreVertice)c).v : null;

		/// <summary>The grade after vertex i (0 past the last).</summary>
		internal double Pendenza(int i) => i >= 0 && i + 1 < vertici.Count && vertici[i + 1].x != vertici[i].x ? (vertici[i + 1].y - vertici[i].y) / (vertici[i + 1].x - vertici[i].x) : 0;

		/// <summary>The curve of vertex i: its tangent length along the axis, start and end points, length.</summary>
		private bool Raccordo(int i, out double t, out Point3DMgd a, out Point3DMgd b, out double sviluppo)
		{
			Vertice v = vertici[i];
			double i1 = Pendenza(i - 1), i2 = Pendenza(i), di = Math.Abs(i2 - i1);
			t = 0; sviluppo = 0;
			a = new Point3DMgd(v.x, v.y, 0); b = new Point3DMgd(v.x, v.y, 0);
			if (v.racc == 0 || i == 0 || i == vertici.Count - 1)
				return false;
			double t1 = Math.Atan(i1), t2 = Math.Atan(i2);
			if (v.racc == 3111)
			{
				sviluppo = v.raggio * Math.Abs(t2 - t1);
				double tl = v.raggio * Math.Tan(Math.Abs(t2 - t1) / 2);
				a = new Point3DMgd(v.x - tl * Math.Cos(t1), v.y - tl * Math.Sin(t1), 0);
				b = new Point3DMgd(v.x + tl * Math.Cos(t2), v.y + tl * Math.Sin(t2), 0);
				t = v.x - a.x;
			}
			else
			{
				sviluppo = v.raggio * di;
				t = sviluppo / 2;
				a = new Point3DMgd(v.x - t, v.y - i1 * t, 0);
				b = new Point3DMgd(v.x + t, v.y + i2 * t, 0);
			}
			return true;
		}

		/// <summary>The radius that gives the curve of vertex i the tangent length t.</summary>
		private double RaggioDaTangente(int i, double t)
		{
			double t1 = Math.Atan(Pendenza(i - 1)), t2 = Math.Atan(Pendenza(i)), di = Math.Abs(Pendenza(i) - Pendenza(i - 1));
			if (vertici[i].racc == 3111)
			{
				double a = Math.Abs(t2 - t1) / 2;
				return Math.Tan(a) == 0 ? 0 : t / Math.Cos(t1) / Math.Tan(a);
			}
			return di == 0 ? 0 : 2 * t / di;
		}

		/// <summary>
		/// Vertex codes: 3107 point, 3119/3120 curve start/end (0 without a curve), 3136 the start, 3117/3118
		/// circular/parabolic radius, 3143 kind (3113 circular, 3114 parabolic), 3142 length, 3147 length
		/// along the axis, 3128 grade after, 3129 change of grade, 3126 crest, 1000 speed, 1001 overtaking,
		/// 1002 speed source. Profile codes: 3144 kind (3103 road, 3105 rail), 3145 layer, 1003 the norm checks overtaking.
		/// </summary>
		public int getDato(IVerticeMgd c, DatoMgd d)
		{
			if (c == null)
			{
				switch (d.tipo)
				{
					case 3144: d.intero = tipo; return 1;
					case 3145: d.stringa = layer; return 1;
					case 1003: d.booleano = norma is NormaCD n && n.isValido() && !n.Ferroviaria; return 1;
				}
				return 0;
			}
			Vertice v = V(c);
			if (v == null)
				return 0;
			int i = vertici.IndexOf(v);
			bool r = Raccordo(i, out double t, out Point3DMgd a, out Point3DMgd b, out double sv);
			switch (d.tipo)
			{
				case 3107: d.punto = new Point3DMgd(v.x, v.y, 0); return 1;
				case 3119: case 3136: d.punto = a; return r ? 1 : 0;
				case 3120: d.punto = b; return r ? 1 : 0;
				case 3117: case 3118: d.reale = v.raggio; return r ? 1 : 0;
				case 3143: d.intero = v.racc == 3111 ? 3113 : 3114; return r ? 1 : 0;
				case 3142: d.reale = sv; return 1;
				case 3147: d.reale = b.x - a.x; return 1;
				case 3128: d.reale = Pendenza(i); return 1;
				case 3129: d.reale = i == 0 || i == vertici.Count - 1 ? 0 : Pendenza(i) - Pendenza(i - 1); return 1;
				case 3126: d.booleano = Pendenza(i) < Pendenza(i - 1); return 1;
				case 1000: d.reale = v.vel; return 1;
				case 1001: d.intero = v.sorpasso; return 1;
				case 1002: d.intero = v.velCostante; return 1;
			}
			return 0;
		}

		/// <summary>1 when taken; the geometry is checked afterwards by verifica.</summary>
		public int setDato(IVerticeMgd c, DatoMgd d)
		{
			if (c == null)
			{
				if (d.tipo == 3144 && (d.intero == 3103 || d.intero == 3105)) tipo = d.intero;
				else if (d.tipo == 3145) layer = d.stringa ?? "";
				else return 0;
				return 1;
			}
			Vertice v = V(c);
			if (v == null)
				return 0;
			int i = vertici.IndexOf(v);
			switch (d.tipo)
			{
				case 3107: v.x = d.punto.x; v.y = d.punto.y; return 1;
				case 3117: case 3118:
					if (v.racc == 0 || d.reale <= 0) return 0;
					v.raggio = d.reale; return 1;
				case 3136:
				case 3147:
					if (v.racc == 0) return 0;
					double t = d.tipo == 3147 ? d.reale / 2 : Math.Abs(v.x - d.punto.x), r = RaggioDaTangente(i, t);
					if (r <= 0) return 0;
					v.raggio = r; return 1;
				case 3143:
					if (v.racc == 0 || (d.intero != 3113 && d.intero != 3114)) return 0;
					v.racc = d.intero == 3113 ? 3111 : 3112; return 1;
				case 1000: v.vel = d.reale; return 1;
				case 1001: v.sorpasso = d.intero; return 1;
				case 1002: v.velCostante = d.intero; return 1;
			}
			return 0;
		}

		/// <summary>The geometry holds: stations increase, curves only inside, each within its grades and clear of the next.</summary>
		public bool verifica()
		{
			double fine = double.MinValue;
			for (int i = 0; i < vertici.Count; i++)
			{
				if (i > 0 && vertici[i].x <= vertici[i - 1].x)
					return false;
				if (vertici[i].racc != 0 && (i == 0 || i == vertici.Count - 1 || vertici[i].raggio <= 0))
					return false;
				Raccordo(i, out double t, out Point3DMgd a, out Point3DMgd b, out double sv);
				if (a.x < fine - 1e-6 || (i > 0 && a.x < vertici[i - 1].x - 1e-6) || (i + 1 < vertici.Count && b.x > vertici[i + 1].x + 1e-6))
					return false;
				fine = b.x;
			}
			return true;
		}

		/// <summary>The norm of each vertex (the alignment's where there is one) checks the grade after it and its curve.</summary>
		public int verificaNormativa(string cdPath, ITracciato tr)
		{
			bool conTracciato = tr != null && tr.isValido();
			for (int i = 0; i < vertici.Count; i++)
			{
				Vertice v = vertici[i];
				v.livSucc = new List<VerificaMgd>();
				v.raccordo = new List<VerificaMgd>();
				NormaCD n = (conTracciato ? tr.getNormativa(v.x) : norma) as NormaCD;
				if (n == null || !n.isValido())
					continue;
				if (i + 1 < vertici.Count)
				{
					double p = Math.Abs(Pendenza(i));
					v.livSucc.Add(new VerificaMgd { descVerifica = "Pendenza massima", risVerifica = p <= n.PendenzaMax + 1e-9 ? 1 : 0, stringaRisultato = $"{p * 100:F2}% <= {n.PendenzaMax * 100:F2}%" });
				}
				if (!Raccordo(i, out double t, out Point3DMgd a, out Point3DMgd b, out double sv))
					continue;
				double vel = v.vel;
				if (v.velCostante == 0 && conTracciato && tr.hasDiagrammaVelocita() == 1)
					tr.calcolaVelDaProg(ref vel, v.x);
				if (vel <= 0)
				{
					v.raccordo.Add(new VerificaMgd { descVerifica = "Raggio minimo", stringaRisultato = "Vp = 0", tipoValore = 1 });
					continue;
				}
				ArrayList dati = new ArrayList { new DatoMgd(1000) { reale = vel }, new DatoMgd(100) { intero = Pendenza(i) < Pendenza(i - 1) ? 1 : 0 }, new DatoMgd(100) { intero = v.sorpasso },
					new DatoMgd(1000) { reale = Pendenza(i - 1) }, new DatoMgd(1000) { reale = Pendenza(i) } }, ris = new ArrayList();
				n.calcolaDato(13, dati, ris);
				double rmin = ((DatoMgd)ris[0]).reale;
				v.raccordo.Add(new VerificaMgd { descVerifica = "Raggio minimo", tipoValore = 1, valLimite = rmin, risVerifica = v.raggio >= rmin - 1e-6 ? 1 : 0, stringaRisultato = $"{v.raggio:F0} >= {rmin:F0}" });
			}
			return 1;
		}

		public int inserisciVertice(IVerticeMgd primaDi, Point3DMgd p)
		{
			Vertice v = new Vertice { x = p.x, y = p.y };
			if (primaDi == null)
				vertici.Add(v);
			else if (V(primaDi) != null)
				vertici.Insert(vertici.IndexOf(V(primaDi)), v);
			else
				return 0;
			return 1;
		}

		/// <summary>Removes the vertex (null: all of them).</summary>
		public int eliminaVertice(IVerticeMgd c)
		{
			if (c == null)
				vertici.Clear();
			else if (!vertici.Remove(V(c)))
				return 0;
			return 1;
		}

		/// <summary>A curve of kind 3113/3111 circular or 3114/3112 parabolic on an inner vertex.</summary>
		public int inserisciRaccordo(IVerticeMgd c, int tipo, double raggio)
		{
			Vertice v = V(c);
			int i = v == null ? -1 : vertici.IndexOf(v);
			if (i <= 0 || i == vertici.Count - 1 || raggio <= 0)
				return 0;
			v.racc = tipo == 3113 || tipo == 3111 ? 3111 : 3112;
			v.raggio = raggio;
			return 1;
		}

		public int eliminaRaccordo(IVerticeMgd c)
		{
			Vertice v = V(c);
			if (v == null)
				return 0;
			v.racc = 0;
			v.raggio = 0;
			return 1;
		}

		public int cambiaTipoTuttiRaccordi(int t)
		{
			foreach (Vertice v in vertici.Where(v => v.racc != 0))
				v.racc = t == 3113 || t == 3111 ? 3111 : 3112;
			return 1;
		}

		public new IProfilo getCopia()
		{
			Profilo p = (Profilo)base.getCopia();
			p.vertici = vertici.Select(v => v.Copia()).ToList();
			p.norma = (INormaMgd)((ICDObjectMgd)norma).getCopia();
			return p;
		}

		ICDObjectMgd ICDObjectMgd.getCopia() => getCopia();

		/// <summary>The drawn points: the vertices, each curve as its arc or parabola in 1 m steps (at least 8).</summary>
		private Point3DMgd[] Punti()
		{
			List<Point3DMgd> punti = new List<Point3DMgd>();
			for (int i = 0; i < vertici.Count; i++)
			{
				Vertice v = vertici[i];
				if (!Raccordo(i, out double t, out Point3DMgd a, out Point3DMgd b, out double sv))
				{
					punti.Add(new Point3DMgd(v.x, v.y, 0));
					continue;
				}
				int n = Math.Max(8, (int)Math.Ceiling(sv));
				double i1 = Pendenza(i - 1), i2 = Pendenza(i), t1 = Math.Atan(i1), t2 = Math.Atan(i2), s = Math.Sign(i2 - i1);
				for (int k = 0; k <= n; k++)
				{
					if (v.racc == 3111)
					{
						double f = t1 + (t2 - t1) * k / n;
						punti.Add(new Point3DMgd(a.x - s * v.raggio * (Math.Sin(t1) - Math.Sin(f)), a.y + s * v.raggio * (Math.Cos(t1) - Math.Cos(f)), 0));
					}
					else
					{
						double dx = (b.x - a.x) * k / n;
						punti.Add(new Point3DMgd(a.x + dx, a.y + i1 * dx + (i2 - i1) / (2 * (b.x - a.x)) * dx * dx, 0));
					}
				}
			}
			return punti.ToArray();
		}

		private IEnumerable<(int, object)> Dati()
		{
			yield return (1070, 4101);
			yield return (1000, tracciato);
			yield return (1070, tipo);
			foreach (Vertice v in vertici)
			{
				yield return (1010, new Point3DMgd(v.x, v.y, 0));
				yield return (1070, v.racc);
				yield return (1040, v.raggio);
				yield return (1040, v.vel);
				yield return (1070, v.sorpasso);
				yield return (1070, v.velCostante);
			}
		}

		/// <summary>A new project profile polyline on the layer; null when there is nothing to draw.</summary>
		public IEntityIDMgd disegna(string lay)
		{
			if (vertici.Count < 2)
				return null;
			layer = lay;
			CADDatoArrayMgd dati = new CADDatoArrayMgd(), punti = new CADDatoArrayMgd();
			foreach (Point3DMgd p in Punti())
				punti.Add(10, p);
			dati.Add(8, lay);
			dati.Add((int)CdInterfaceTypes.iPArray, punti);
			if (CADFactory.GetEntityUtils().DrawPolyline(out IPolylineIDMgd id, (int)Cad_Objects.CAD_NT_POLYLINE_LWQ, dati) == 0)
				return null;
			entita = id;
			Disegno.ScriviXData(id, Disegno.APP_POLRR, Dati());
			return id;
		}

		/// <summary>Redraws the profile's own polyline (points, layer, data); 0 without one.</summary>
		public int aggiornaDisegno()
		{
			if (entita == null || !entita.IsValid() || vertici.Count < 2)
				return 0;
			CADDatoArrayMgd dati = new CADDatoArrayMgd(), punti = new CADDatoArrayMgd();
			foreach (Point3DMgd p in Punti())
				punti.Add(10, p);
			dati.Add(8, layer);
			dati.Add((int)CdInterfaceTypes.iPArray, punti);
			entita.SetDato(dati);
			Disegno.ScriviXData(entita, Disegno.APP_POLRR, Dati());
			return 1;
		}

		/// <summary>Carries the new project elevations to the alignment's profile sections (PROGETTO series).</summary>
		public int aggiornaDisegnoAltro(int da, int a, int cosa)
		{
			Cartiglio c = cartiglio as Cartiglio;
			if (c == null || !c.isValido())
				return 0;
			List<Point3DMgd> punti = Punti().ToList();
			Point3DMgd o = locali == 1 ? new Point3DMgd() : c.getOrigine();
			foreach (SezioneProf s in c.SezioniDisegnate())
			{
				List<CADDato> x = Disegno.LeggiXData(s.Entita, Disegno.APP_RR);
				int k = x.FindIndex(4, d => d.GetStringa() == "PROGETTO");
				if (k < 0 || k + 1 >= x.Count || !Disegno.YSuX(punti, o.x + s.Prog, out double y))
					continue;
				x[k + 1] = new CADDato(1000, OggettoCD.Formatta(y - o.y));
				Disegno.ScriviXData(s.Entita, Disegno.APP_RR, x.Select(d => (d.Tipo, d.Valore)));
			}
			return 1;
		}
	}
}

namespace Quatania.CDEngineeringMix.GestOggetto
{
	public partial interface IGestioneOggettoMgd
	{
		/// <summary>The name of the title block: a section's own, else its alignment's.</summary>
		string getNome();
	}

	public partial class Cartiglio
	{
		public string getNome() => tipo == 2 ? nome : NomeTracciato;
	}
}

namespace Quatania.CDEngineeringMix.Tracciato
{
	public partial interface ITracciato
	{
		new ITracciato getCopia();
		/// <summary>1 when the alignment has a speed diagram.</summary>
		int hasDiagrammaVelocita();
		/// <summary>The diagram's speed at a station; 0 without a diagram.</summary>
		int calcolaVelDaProg(ref double velocita, double prog);
		/// <summary>The norm in force at a station.</summary>
		INormaMgd getNormativa(double prog);
		/// <summary>Writes the alignment's norm into the drawing.</summary>
		int aggiornaDisegno();
	}

	/// <summary>
	/// The alignment's norm: in its CD-NORMA extended data (category, Vp max, Vp min, greatest grade,
	/// curve kind), else the road or rail norm of its kind. The norm codes asked of the alignment are the norm's.
	/// </summary>
	internal partial class Tracciato
	{
		internal const string APP_NORMA = "CD-CIVIL_DESIGN-CD-NORMA";
		private NormaCD norma;

		internal NormaCD Normativa
		{
			get
			{
				if (norma != null)
					return norma;
				norma = (NormaCD)INormaFactoryMgd.getFactory(0).getNorma(getTipoTracciato() == 0 ? -1 : 999);
				List<CADDato> x = Disegno.LeggiXData(getEntityID(), APP_NORMA);
				if (x.Count >= 5)
				{
					norma.Imposta(x[0].GetStringa());
					norma.valori[NormaCD.VP_MAX] = x[1].GetDouble();
					norma.valori[NormaCD.VP_MIN] = x[2].GetDouble();
					norma.valori[NormaCD.PENDENZA_MAX] = x[3].GetDouble();
					norma.valori[NormaCD.TIPO_RACCORDO] = x[4].GetIntero();
				}
				return norma;
			}
		}

		public INormaMgd getNormativa(double prog) => Normativa;
		public int hasDiagrammaVelocita() => 0;
		public int calcolaVelDaProg(ref double velocita, double prog) => 0;

		int ITracciato.getDato(DatoMgd dato)
		{
			switch (dato.tipo)
			{
				case NormaCD.VP_MAX: case NormaCD.VP_MIN: case NormaCD.TIPO_RACCORDO: case NormaCD.PENDENZA_MAX: case NormaCD.CATEGORIA:
					return Normativa.getDato(dato.tipo, dato);
				case 2002: case 2004:
					dato.intero = Normativa.isA(dato.tipo);
					return 1;
			}
			return getDato(dato.tipo, dato);
		}

		public override ICDObjectMgd getCopia()
		{
			Tracciato t = (Tracciato)base.getCopia();
			t.norma = (NormaCD)Normativa.getCopia();
			return t;
		}

		ITracciato ITracciato.getCopia() => (ITracciato)getCopia();

		public int aggiornaDisegno()
		{
			if (getEntityID() == null)
				return 0;
			Disegno.ScriviXData(getEntityID(), APP_NORMA, new (int, object)[] { (1000, Normativa.Stringa(NormaCD.CATEGORIA)), (1040, Normativa.Reale(NormaCD.VP_MAX)),
				(1040, Normativa.Reale(NormaCD.VP_MIN)), (1040, Normativa.Reale(NormaCD.PENDENZA_MAX)), (1070, Normativa.Intero(NormaCD.TIPO_RACCORDO)) });
			foreach (Quatania.CDFoundationMix.Group.IGroup g in contenitori.Values)
				Contenitori.Scrivi(getEntityID(), g);
			return 1;
		}
	}
}
