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

namespace Quatania.CDEngineeringMix.Profilo
{
	/// <summary>The outcome of one check: what (descVerifica), 1 passed / 0 failed (risVerifica), its text, the limit and its kind (1 a minimum radius).</summary>
	public class VerificaMgd
	{
		public string descVerifica = "";
		public int risVerifica;
		public string stringaRisultato = "";
		public int tipoValore;
		public double valLimite;
	}

	/// <summary>A cursor on the vertices of a profile.</summary>
	public interface IVerticeMgd
	{
		bool IsValido();
		void Next();
		void Prec();
		IVerticeMgd getCopia();
		/// <summary>3109 any vertical curve, 3111 circular, 3112 parabolic.</summary>
		bool hasRaccordo(int tipo);
		int getVerificheRaccordo(ArrayList verifiche);
		int getVerificheLivSucc(ArrayList verifiche);
	}

	/// <summary>
	/// A longitudinal profile: vertices (station, elevation; 3107) with vertical curves (3111
	/// circular radius 3117, 3112 parabolic radius 3118, from 3119 to 3120, grade change 3129,
	/// length 3142, convex 3126), the grade after each (3128) and its speed (1000), overtaking
	/// (1001) and speed source (1002); the profile's type (3144: 3103 road, 3105 rail), layer
	/// (3145), overtaking column (1003). Kept as a CD-POLRR polyline of project series 4101.
	/// </summary>
	public interface IProfilo : ICDObjectMgd
	{
		int caricaDaId(IEntityIDMgd id);
		IEntityIDMgd getEntityID();
		string getLayer();
		IVerticeMgd getPrimoVertice();
		int getDato(IVerticeMgd vertice, DatoMgd dato);
		int setDato(IVerticeMgd vertice, DatoMgd dato);
		int inserisciVertice(IVerticeMgd dopo, Point3DMgd punto);
		int eliminaVertice(IVerticeMgd vertice);
		int inserisciRaccordo(IVerticeMgd vertice, int tipo, double raggio);
		int eliminaRaccordo(IVerticeMgd vertice);
		int cambiaTipoTuttiRaccordi(int tipo);
		bool verifica();
		int verificaNormativa(string cdPath, ITracciato tracciato);
		void setNorma(INormaMgd norma);
		INormaMgd getNorma();
		void setCartiglio(IGestioneOggettoMgd cartiglio);
		IGestioneOggettoMgd getCartiglio();
		int seleziona(out IEntityIDMgd id, string prompt);
		void trasla(Point3DMgd delta);
		void setFlagCoordinateLocali(int locali);
		IEntityIDMgd disegna(string layer);
		int aggiornaDisegno();
		int aggiornaDisegnoAltro(int da, int a, int codice);
	}

	public class IProfiloFactoryMgd
	{
		private static readonly IProfiloFactoryMgd factory = new IProfiloFactoryMgd();
		public static IProfiloFactoryMgd getFactory(int tipo) => factory;
		public ICDObjectMgd getProfilo(int tipo) => new Profilo();
	}

	internal class Vertice
	{
		public Point3DMgd Punto;
		public int TipoRaccordo;
		public double Raggio, Velocita;
		public int Sorpasso, VelDaTracciato;
		public List<VerificaMgd> VerificheRaccordo = new List<VerificaMgd>(), VerificheLivSucc = new List<VerificaMgd>();
	}

	internal class Cursore : IVerticeMgd
	{
		internal readonly Profilo Profilo;
		internal Vertice Vertice;
		public Cursore(Profilo p, Vertice v) { Profilo = p; Vertice = v; }
		private int Indice => Profilo.Vertici.IndexOf(Vertice);
		public bool IsValido() => Vertice != null && Indice >= 0;
		public void Next() { int i = Indice; Vertice = i >= 0 && i + 1 < Profilo.Vertici.Count ? Profilo.Vertici[i + 1] : null; }
		public void Prec() { int i = Indice; Vertice = i > 0 ? Profilo.Vertici[i - 1] : null; }
		public IVerticeMgd getCopia() => new Cursore(Profilo, Vertice);
		public bool hasRaccordo(int tipo) => IsValido() && Vertice.TipoRaccordo != 0 && (tipo == 3109 || tipo == Vertice.TipoRaccordo);
		public int getVerificheRaccordo(ArrayList verifiche) { if (IsValido()) verifiche.AddRange(Vertice.VerificheRaccordo); return verifiche.Count; }
		public int getVerificheLivSucc(ArrayList verifiche) { if (IsValido()) verifiche.AddRange(Vertice.VerificheLivSucc); return verifiche.Count; }
	}

	internal class Profilo : OggettoCD, IProfilo
	{
		internal override Dictionary<int, Campo> Campi => campi;
		private static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>
		{
			[3144] = new Campo(ITipo.TIPO_INTERO, "Tipo profilo"),
			[3145] = new Campo(ITipo.TIPO_STRINGA, "Layer"),
			[1003] = new Campo(ITipo.TIPO_BOOLEANO, "Sorpasso"),
		};
		internal List<Vertice> Vertici = new List<Vertice>();
		private IEntityIDMgd entita;
		private INormaMgd norma;
		private IGestioneOggettoMgd cartiglio;
		private int locali;
		/// <summary>The largest grade a road profile may have.</summary>
		private const double PENDENZA_MAX = 0.06;

		public Profilo()
		{
			valori[3144] = 3103;
			valori[3145] = "";
			valori[1003] = false;
		}

		public override int getCDIstanceType() => 1301;
		public override bool isValido() => Vertici.Count > 1;
		public IEntityIDMgd getEntityID() => entita;
		public string getLayer() => Stringa(3145);
		public IVerticeMgd getPrimoVertice() => new Cursore(this, Vertici.FirstOrDefault());
		public void setNorma(INormaMgd n) { norma = n; }
		public INormaMgd getNorma() => norma ?? (INormaMgd)INormaFactoryMgd.getFactory(0).getNorma(-1);
		public void setCartiglio(IGestioneOggettoMgd c) { cartiglio = c; }
		public IGestioneOggettoMgd getCartiglio() => cartiglio ?? new Cartiglio();
		public void setFlagCoordinateLocali(int l) { locali = l; }

		/// <summary>Loads a CD-POLRR polyline: its vertices in the title block's frame (station, elevation) and its curves.</summary>
		public int caricaDaId(IEntityIDMgd id)
		{
			List<CADDato> x = Disegno.LeggiXData(id, Disegno.APP_POLRR);
			if (x.Count < 2)
				return 0;
			entita = id;
			valori[3145] = Disegno.Layer(id);
			cartiglio = Cartiglio.DelTracciato(x[1].GetStringa());
			Point3DMgd o = cartiglio?.getOrigine() ?? new Point3DMgd();
			Vertici = Disegno.Vertici(id).Select(p => new Vertice { Punto = new Point3DMgd(p.x - o.x, p.y - o.y, 0) }).ToList();
			for (int i = 0, k = 2; i < Vertici.Count && k + 3 < x.Count; i++, k += 4)
			{
				Vertici[i].TipoRaccordo = x[k].GetIntero();
				Vertici[i].Raggio = x[k + 1].GetDouble();
				Vertici[i].Velocita = x[k + 2].GetDouble();
				Vertici[i].Sorpasso = x[k + 3].GetIntero();
			}
			return 1;
		}

		internal Vertice V(IVerticeMgd c) => (c as Cursore)?.Vertice;

		private double Pendenza(int i) => i < 0 || i + 1 >= Vertici.Count ? 0 : (Vertici[i + 1].Punto.y - Vertici[i].Punto.y) / (Vertici[i + 1].Punto.x - Vertici[i].Punto.x);

		/// <summary>Half the curve's length along the station: R·|Δi|/2 (parabola), R·tan(Δθ/2) (circle).</summary>
		private double Tangente(int i)
		{
			Vertice v = Vertici[i];
			double i1 = Pendenza(i - 1), i2 = Pendenza(i);
			if (v.TipoRaccordo == 0 || i == 0 || i + 1 == Vertici.Count)
				return 0;
			return v.TipoRaccordo == 3111 ? v.Raggio * Math.Tan(Math.Abs(Math.Atan(i2) - Math.Atan(i1)) / 2) : v.Raggio * Math.Abs(i2 - i1) / 2;
		}

		public int getDato(IVerticeMgd vertice, DatoMgd dato)
		{
			if (vertice == null)
				return getDato(dato.tipo, dato);
			Vertice v = V(vertice);
			int i = Vertici.IndexOf(v);
			if (i < 0)
				return 0;
			double t = Tangente(i), i1 = Pendenza(i - 1), i2 = Pendenza(i);
			switch (dato.tipo)
			{
				case 3107: dato.punto = new Point3DMgd(v.Punto.x, v.Punto.y, 0); break;
				case 3119: if (t == 0) return 0; dato.punto = new Point3DMgd(v.Punto.x - t, v.Punto.y - i1 * t, 0); break;
				case 3120: if (t == 0) return 0; dato.punto = new Point3DMgd(v.Punto.x + t, v.Punto.y + i2 * t, 0); break;
				case 3117: case 3118: dato.reale = v.Raggio; break;
				case 3129: dato.reale = i2 - i1; break;
				case 3142: dato.reale = 2 * t; break;
				case 3128: dato.reale = i2; break;
				case 3126: dato.booleano = i2 < i1; break;
				case 1000: dato.reale = v.Velocita; break;
				case 1001: dato.intero = v.Sorpasso; break;
				case 1002: dato.intero = v.VelDaTracciato; break;
				default: return 0;
			}
			return 1;
		}

		public int setDato(IVerticeMgd vertice, DatoMgd dato)
		{
			if (vertice == null)
				return setDato(dato);
			Vertice v = V(vertice);
			if (v == null)
				return 0;
			switch (dato.tipo)
			{
				case 3107: v.Punto = new Point3DMgd(dato.punto.x, dato.punto.y, 0); break;
				case 3117: case 3118: v.Raggio = dato.reale; v.TipoRaccordo = dato.tipo == 3117 ? 3111 : 3112; break;
				case 1000: v.Velocita = dato.reale; break;
				case 1001: v.Sorpasso = dato.intero; break;
				case 1002: v.VelDaTracciato = dato.intero; break;
				default: return 0;
			}
			return 1;
		}

		public int inserisciVertice(IVerticeMgd dopo, Point3DMgd punto)
		{
			Vertice v = new Vertice { Punto = new Point3DMgd(punto.x, punto.y, 0) };
			int i = dopo == null ? Vertici.FindIndex(x => x.Punto.x > punto.x) : Vertici.IndexOf(V(dopo)) + 1;
			Vertici.Insert(i < 0 ? Vertici.Count : i, v);
			return 1;
		}

		/// <summary>Removes the vertex (null: the last one).</summary>
		public int eliminaVertice(IVerticeMgd vertice) => Vertici.Remove(vertice == null ? Vertici.LastOrDefault() : V(vertice)) ? 1 : 0;

		public int inserisciRaccordo(IVerticeMgd vertice, int tipo, double raggio)
		{
			Vertice v = V(vertice);
			if (v == null || raggio <= 0)
				return 0;
			v.TipoRaccordo = tipo == 3113 || tipo == 3111 ? 3111 : 3112;
			v.Raggio = raggio;
			return 1;
		}

		public int eliminaRaccordo(IVerticeMgd vertice)
		{
			Vertice v = V(vertice);
			if (v == null)
				return 0;
			v.TipoRaccordo = 0;
			v.Raggio = 0;
			return 1;
		}

		public int cambiaTipoTuttiRaccordi(int tipo)
		{
			foreach (Vertice v in Vertici.Where(x => x.TipoRaccordo != 0))
				v.TipoRaccordo = tipo == 3113 || tipo == 3111 ? 3111 : 3112;
			return 1;
		}

		/// <summary>Stations strictly increasing; each curve inside its two grades and clear of the next.</summary>
		public bool verifica()
		{
			for (int i = 1; i < Vertici.Count; i++)
				if (Vertici[i].Punto.x <= Vertici[i - 1].Punto.x)
					return false;
			for (int i = 1; i + 1 < Vertici.Count; i++)
				if (Vertici[i].Punto.x + Tangente(i) > Vertici[i + 1].Punto.x - Tangente(i + 1) + 1e-9 || Vertici[i].Punto.x - Tangente(i) < Vertici[i - 1].Punto.x + (i > 1 ? Tangente(i - 1) : 0) - 1e-9)
					return false;
			return true;
		}

		/// <summary>Each curve against the standard's minimum radius at its speed, each grade against the road's maximum.</summary>
		public int verificaNormativa(string cdPath, ITracciato tracciato)
		{
			for (int i = 0; i < Vertici.Count; i++)
			{
				Vertice v = Vertici[i];
				v.VerificheRaccordo.Clear();
				v.VerificheLivSucc.Clear();
				INormaMgd n = tracciato != null && tracciato.isValido() ? tracciato.getNormativa(v.Punto.x) : getNorma();
				if (v.TipoRaccordo != 0 && n != null && n.isValido())
				{
					ArrayList ingresso = new ArrayList { new DatoMgd(1000) { reale = v.Velocita }, new DatoMgd(100) { intero = Pendenza(i) < Pendenza(i - 1) ? 1 : 0 }, new DatoMgd(100), new DatoMgd(1000) { reale = Pendenza(i - 1) }, new DatoMgd(1000) { reale = Pendenza(i) } }, uscita = new ArrayList();
					if (n.calcolaDato(13, ingresso, uscita) == 1)
					{
						double min = ((DatoMgd)uscita[0]).reale;
						v.VerificheRaccordo.Add(new VerificaMgd { descVerifica = "Raggio minimo", tipoValore = 1, valLimite = min, risVerifica = v.Raggio >= min ? 1 : 0, stringaRisultato = v.Raggio.ToString("F0") + (v.Raggio >= min ? " >= " : " < ") + min.ToString("F0") });
					}
				}
				if (i + 1 < Vertici.Count && getDato(3144, new DatoMgd()) > 0 && Intero(3144) == 3103)
				{
					double p = Math.Abs(Pendenza(i));
					v.VerificheLivSucc.Add(new VerificaMgd { descVerifica = "Pendenza massima", tipoValore = 0, valLimite = PENDENZA_MAX, risVerifica = p <= PENDENZA_MAX ? 1 : 0, stringaRisultato = (p * 100).ToString("F2") + "%" });
				}
			}
			return 1;
		}

		public int seleziona(out IEntityIDMgd id, string prompt)
		{
			id = null;
			if (CADFactory.GetEntityUtils().SelEntity(prompt, out IEntityIDMgd e, out Point3DMgd p) == 1 && Disegno.LeggiXData(e, Disegno.APP_POLRR).Count >= 2)
				id = e;
			return id == null ? 0 : 1;
		}

		public void trasla(Point3DMgd delta)
		{
			foreach (Vertice v in Vertici)
			{
				v.Punto.x += delta.x;
				v.Punto.y += delta.y;
			}
		}

		/// <summary>A new polyline of the profile (drawing coordinates: with locali 0 the vertices are already placed).</summary>
		public IEntityIDMgd disegna(string layer)
		{
			if (!isValido())
				return null;
			CADDatoArrayMgd dati = new CADDatoArrayMgd();
			dati.Add(8, layer);
			CADDatoArrayMgd punti = new CADDatoArrayMgd();
			foreach (Vertice v in Vertici)
				punti.Add(10, new Point3DMgd(v.Punto.x, v.Punto.y, 0));
			dati.Add((int)CdInterfaceTypes.iPArray, punti);
			CADFactory.GetEntityUtils().DrawPolyline(out IPolylineIDMgd id, (int)Cad_Objects.CAD_NT_POLYLINE_LWQ, dati);
			entita = id;
			valori[3145] = layer;
			aggiornaDisegno();
			return id;
		}

		/// <summary>Writes the vertices and curves into the profile's polyline.</summary>
		public int aggiornaDisegno()
		{
			if (entita == null || !entita.IsValid())
				return 0;
			List<CADDato> x = Disegno.LeggiXData(entita, Disegno.APP_POLRR);
			string tracciato = x.Count > 1 ? x[1].GetStringa() : (cartiglio as Cartiglio)?.NomeTracciato ?? "";
			CADDatoArrayMgd punti = new CADDatoArrayMgd();
			foreach (Vertice v in Vertici)
				punti.Add(10, new Point3DMgd(v.Punto.x, v.Punto.y, 0));
			CADDatoArrayMgd dati = new CADDatoArrayMgd();
			dati.Add((int)CdInterfaceTypes.iPArray, punti);
			if (Stringa(3145) != "")
				dati.Add(8, Stringa(3145));
			entita.SetDato(dati);
			Disegno.ScriviXData(entita, Disegno.APP_POLRR, new (int, object)[] { (1070, 4101), (1000, tracciato) }
				.Concat(Vertici.SelectMany(v => new (int, object)[] { (1070, v.TipoRaccordo), (1040, v.Raggio), (1040, v.Velocita), (1070, v.Sorpasso) })));
			return 1;
		}

		/// <summary>The drawings that follow the profile (the profile's sections' elevations): nothing else is kept with it.</summary>
		public int aggiornaDisegnoAltro(int da, int a, int codice) => 1;

		public override ICDObjectMgd getCopia()
		{
			Profilo c = (Profilo)base.getCopia();
			c.Vertici = Vertici.Select(v => new Vertice { Punto = new Point3DMgd(v.Punto.x, v.Punto.y, 0), TipoRaccordo = v.TipoRaccordo, Raggio = v.Raggio, Velocita = v.Velocita, Sorpasso = v.Sorpasso, VelDaTracciato = v.VelDaTracciato }).ToList();
			return c;
		}
	}
}
