using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace CDTOPOGRAFIA_MGD
{
	/// <summary>
	/// The computation of a survey. Angles are in gon (400 a circle, horizontal angles clockwise from
	/// the station's zero, zenith angles from the vertical); a station's orientation is the azimuth of
	/// its zero. A reading from station S (instrument height hs) with slope distance D, zenith angle V
	/// and prism height hp gives the horizontal distance d = D sin V and the height difference
	/// D cos V + hs - hp (plus (1-k) d²/2R with the 3D sphericity reduction).
	/// </summary>
	internal partial class Rilievo
	{
		internal class Pos
		{
			public double E, N;
			public double? Q;
			public string Da = "";
			public Pos(double e, double n, double? q, string da = "") { E = e; N = n; Q = q; Da = da; }
		}

		/// <summary>A reading reduced: horizontal direction (gon), horizontal distance, height difference.</summary>
		internal class Oss
		{
			public Stazione S;
			public Lettura L;
			public string A;
			public double Hz, V, D, Dh;
		}

		/// <summary>Positions of the last accepted computation, and the orientation of each station.</summary>
		internal Dictionary<string, Pos> posizioni = new Dictionary<string, Pos>();
		internal Dictionary<Stazione, double> orientamenti = new Dictionary<Stazione, double>();
		Dictionary<string, Pos> posCalcolo;
		Dictionary<Stazione, double> oriCalcolo;
		readonly StringBuilder relazione = new StringBuilder();

		static int Indice(OggettoTO o, int codice) => Array.IndexOf(o.campo(codice).Lista, o.S(codice));

		string Tipo => parCalc.S(25504);

		Oss Riduci(Stazione s, Lettura l)
		{
			double f = strumenti?.Fattore(s.S(25006)) ?? 1;
			var o = new Oss { S = s, L = l, A = l.S(25020), Hz = Geo.Norm(l.R(25021) * f), V = l.R(25022) * f };
			double dist = l.R(25023), d = dist * Math.Sin(o.V * Geo.GON), dh = dist * Math.Cos(o.V * Geo.GON) + s.R(25002) - l.R(25024);
			double r = datiAmb.R(25121), k = datiAmb.R(25120), qRif = datiAmb.R(25126), qMedia = datiPregeo.R(25108);
			if (r > 0)
			{
				int rid = Tipo == "3D" ? Indice(parCalc, 25506) : Indice(parCalc, 25505);
				if (Tipo == "3D" && rid >= 1)
					dh += (1 - k) * d * d / (2 * r);
				if (rid == 2 || (Tipo != "3D" && rid == 1))
					d *= (r + qRif) / (r + qMedia);
				if (Tipo != "3D" && rid == 2)
					d -= d * d * d / (24 * r * r);
				int cart = Indice(parCalc, 25507);
				if (cart >= 1)
				{
					double x = Num(datiPregeo.S(25111)) - (cart == 2 ? 500000 : datiAmb.S(25125) == "Est" ? 2520000 : 1500000);
					d *= 0.9996 * (1 + x * x / (2 * r * r));
				}
			}
			o.D = d;
			o.Dh = dh;
			return o;
		}

		Dictionary<string, Pos> PuntiNotiPos()
		{
			var noti = new Dictionary<string, Pos>();
			foreach (PuntoNoto p in Membri<PuntoNoto>(puntiNoti))
				if (IsNum(p.S(25073)) && IsNum(p.S(25074)) && !noti.ContainsKey(p.S(25070)))
					noti[p.S(25070)] = new Pos(Num(p.S(25073)), Num(p.S(25074)), IsNum(p.S(25075)) ? Num(p.S(25075)) : (double?)null, Diz.TrMsg("Punto noto"));
			return noti;
		}

		/// <summary>Mean of directions near each other (gon), optionally weighted.</summary>
		static double MediaAngoli(IList<double> a, IList<double> w = null)
		{
			double rif = a[0], s = 0, sw = 0;
			for (int i = 0; i < a.Count; i++)
			{
				double wi = w == null ? 1 : w[i];
				s += wi * Geo.Diff(a[i], rif);
				sw += wi;
			}
			return Geo.Norm(rif + s / sw);
		}

		// --- tolerances ---

		/// <summary>Angular (gon), linear and height (m) tolerances for n stations, length L (m) and sides.</summary>
		internal (double ang, double lin, double alt) Tolleranze(int n, double l, int lati)
		{
			int tipo = Indice(parCalc, 25518);
			Func<int, double> v = c => tipo == 2 ? parCalc.R(c) : (double)parCalc.campo(c).Default;
			if (tipo == 1)
			{
				Strumento st = strumenti?.Di(Membri<Stazione>(stazioni).Select(s => s.S(25006)).FirstOrDefault() ?? "");
				double sa = st?.R(26202) ?? 0.001, sd = (st?.R(26203) ?? 0.003) + (st?.R(26204) ?? 2) * 1e-6 * l;
				return (3 * sa * Math.Sqrt(n), 3 * (sd * Math.Sqrt(lati) + l * sa * Geo.GON), 3 * sd * Math.Sqrt(lati));
			}
			double lt = Indice(parCalc, 25530) == 1 && lati > 0 ? l / lati : l;
			double lin = Math.Min(v(25528), v(25524) + v(25525) * lt + v(25526) * Math.Sqrt(lt) + v(25527) * lati);
			double km = l / 1000;
			return (v(25523) * Math.Sqrt(n), lin, v(25529) + v(25531) * Math.Sqrt(km) + v(25532) * km);
		}

		bool conVerifica => parCalc.S(25501) == ParametriCalcolo.CON_VERIFICA;

		/// <summary>Compares an error with its tolerance; beyond it, a message, and a failure when checking.</summary>
		bool Verifica(string cosa, double errore, double tolleranza, int flag)
		{
			relazione.AppendLine(string.Format(Inv, "{0}: {1:0.0000}  ({2} {3:0.0000})", cosa, errore, Diz.TrMsg("tolleranza"), tolleranza));
			if (Math.Abs(errore) <= tolleranza || !parCalc.B(flag))
				return true;
			Messaggio(string.Format(Inv, "{0}: {1:0.0000} {2} {3:0.0000}", cosa, errore, Diz.TrMsg("oltre la tolleranza"), tolleranza));
			return !conVerifica;
		}

		// --- the computation ---

		public int C_CALCOLA_RILIEVO(ITO_Strumenti strumenti)
		{
			if (strumenti != null)
				this.strumenti = strumenti as Strumenti;
			messaggi.liberaPtr();
			risultati.liberaPtr();
			relazione.Clear();
			relazione.AppendLine(Diz.TrMsg("Calcolo del rilievo ") + Nome + " - " + Tipo + " - " + DateTime.Now.ToString(Inv));
			bool ok;
			string ext;
			if (Tipo == "Livellazione")
			{
				bool geometrica = Indice(parCalc, 25508) == 0;
				ok = geometrica ? CalcolaLivellazione() : CalcolaCelerimetrico(false, true);
				ext = geometrica ? ".ll0" : ".ll7";
			}
			else
			{
				ok = CalcolaCelerimetrico(true, Tipo == "3D");
				ext = ".ll6";
			}
			if (ok)
			{
				string file = S(26078);
				if (file != "")
				{
					file = Path.Combine(Path.GetDirectoryName(file.Replace('\\', Path.DirectorySeparatorChar)) ?? "", Path.GetFileNameWithoutExtension(file.Replace('\\', Path.DirectorySeparatorChar)) + ext);
					File.WriteAllText(file, relazione.ToString());
					impGen[ext == ".ll0" ? 26050 : ext == ".ll6" ? 26051 : 26052] = Path.GetFileName(file);
				}
			}
			return ok ? 1 : 0;
		}

		/// <summary>1 keeps the results as the survey's coordinates and marks it computed; 0 drops them.</summary>
		public void C_ACCETTA_CALCOLO(int accetta)
		{
			if (accetta == 1 && risultati.isEmpty() == 0)
			{
				punti.liberaPtr();
				foreach (Punto p in Membri<Punto>(risultati))
					punti.addNew(p.getCopia());
				posizioni = posCalcolo ?? posizioni;
				orientamenti = oriCalcolo ?? orientamenti;
				impGen[25118] = "OK";
			}
			risultati.liberaPtr();
		}

		bool CalcolaCelerimetrico(bool planimetria, bool quote)
		{
			var noti = PuntiNotiPos();
			var pos = new Dictionary<string, Pos>(noti);
			var ori = new Dictionary<Stazione, double>();
			var oss = Membri<Stazione>(stazioni).ToDictionary(s => s, s => Membri<Lettura>(s.letture).Select(l => Riduci(s, l)).ToList());
			int comp = Indice(parCalc, 25502);
			bool ok = true;

			if (planimetria && comp >= 2 && comp <= 4)
				ok = Poligonale(oss, pos, ori, comp, quote);
			if (ok && planimetria)
				ok = Propaga(oss, pos, ori, comp, noti.Count == 0);
			if (ok && planimetria && comp == 6)
				ok = MinimiQuadrati(oss, pos, ori, noti);
			if (ok && quote)
				ok = Quote(oss, pos, ori, comp, noti);
			if (!ok)
				return false;
			if (planimetria)
				ok = ErroriLetture(oss, pos, ori, quote);

			// detail points, alignments and the output table
			var punto = new Dictionary<string, List<Pos>>();
			foreach (var so in oss.Where(x => ori.ContainsKey(x.Key) || !planimetria))
			{
				Pos ps = pos.TryGetValue(so.Key.Nome, out Pos p0) ? p0 : null;
				foreach (Oss o in so.Value.Where(o => !noti.ContainsKey(o.A) && !oss.Keys.Any(s => s.Nome == o.A)))
				{
					if (ps == null && planimetria)
						continue;
					double az = planimetria ? Geo.Norm(ori[so.Key] + o.Hz) * Geo.GON : 0;
					Pos np = planimetria ? new Pos(ps.E + o.D * Math.Sin(az), ps.N + o.D * Math.Cos(az), null, so.Key.Nome) : new Pos(0, 0, null, so.Key.Nome);
					if (ps?.Q != null && quote)
						np.Q = ps.Q + o.Dh;
					if (!punto.TryGetValue(o.A, out var l))
						punto[o.A] = l = new List<Pos>();
					l.Add(np);
				}
			}
			if (planimetria)
				foreach (Allineamento a in Membri<Allineamento>(allineamenti))
				{
					if (!pos.TryGetValue(a.S(25050), out Pos pa) && !(punto.TryGetValue(a.S(25050), out var la) && (pa = la[0]) != null)) continue;
					if (!pos.TryGetValue(a.S(25051), out Pos pb) && !(punto.TryGetValue(a.S(25051), out var lb) && (pb = lb[0]) != null)) continue;
					double len = Math.Sqrt(Math.Pow(pb.E - pa.E, 2) + Math.Pow(pb.N - pa.N, 2));
					if (len == 0) continue;
					double ue = (pb.E - pa.E) / len, un = (pb.N - pa.N) / len;
					foreach (Squadro q in Membri<Squadro>(a.squadri))
					{
						double x = q.R(25061), y = q.R(25062);
						var np = new Pos(pa.E + x * ue + y * un, pa.N + x * un - y * ue, null, a.S(25050) + " - " + a.S(25051));
						if (pa.Q != null && pb.Q != null && quote)
							np.Q = pa.Q + (pb.Q - pa.Q) * x / len;
						if (!punto.TryGetValue(q.S(25060), out var l))
							punto[q.S(25060)] = l = new List<Pos>();
						l.Add(np);
					}
				}

			relazione.AppendLine().AppendLine(Diz.TrMsg("Stazioni") + ":");
			foreach (var s in oss.Keys)
				if (pos.TryGetValue(s.Nome, out Pos p))
					relazione.AppendLine(string.Format(Inv, "{0,-12} E {1,14:0.000} N {2,14:0.000} Q {3,10} {4} {5:0.0000}", s.Nome, p.E, p.N,
						p.Q?.ToString("0.000", Inv) ?? "-", Diz.TrMsg("orientamento"), ori.TryGetValue(s, out double t) ? t : double.NaN));
			// output: known points, stations, then the detail points in field-book order
			var fatti = new HashSet<string>();
			Action<string, Pos> uscita = (nome, p) =>
			{
				if (!fatti.Add(nome)) return;
				var pt = new Punto();
				pt[25130] = nome;
				pt[25131] = p.Da;
				pt.Coordinate(p.E, p.N, p.Q ?? 0);
				if (!planimetria) { Pos vecchia = Membri<Punto>(punti).Where(x => x.Nome == nome).Select(x => new Pos(Num(x.S(25133)), Num(x.S(25134)), null)).FirstOrDefault(); if (vecchia != null) pt.Coordinate(vecchia.E, vecchia.N, p.Q ?? 0); else { pt[25133] = ""; pt[25134] = ""; } }
				if (p.Q == null) pt[25135] = "";
				Lettura l = oss.Values.SelectMany(x => x).Where(o => o.A == nome).Select(o => o.L).FirstOrDefault();
				Stazione st = oss.Keys.FirstOrDefault(x => x.Nome == nome);
				OggettoTO fonte = (OggettoTO)st ?? l;
				if (fonte != null)
					foreach (var (da, a) in new[] { (25025, 25132), (25026, 25136), (25027, 25137), (25003, 25132), (25004, 25136), (25005, 25137) })
						if (fonte.campo(da) != null && fonte.S(da) != "") pt[a] = fonte.S(da);
				risultati.addNew(pt);
			};
			foreach (var n in noti) uscita(n.Key, n.Value);
			foreach (var s in oss.Keys) if (pos.TryGetValue(s.Nome, out Pos p)) uscita(s.Nome, p);
			relazione.AppendLine().AppendLine(Diz.TrMsg("Punti") + ":");
			foreach (var pp in punto)
			{
				Pos m = pp.Value[0];
				if (pp.Value.Count > 1)
				{
					double scarto = pp.Value.Max(x => Math.Sqrt(Math.Pow(x.E - m.E, 2) + Math.Pow(x.N - m.N, 2)));
					Messaggio(string.Format(Inv, Diz.TrMsg("Punto {0} misurato {1} volte: scarto massimo {2:0.000} m"), pp.Key, pp.Value.Count, scarto));
					if (parCalc.B(25515))
						m = new Pos(pp.Value.Average(x => x.E), pp.Value.Average(x => x.N),
							pp.Value.All(x => x.Q != null) ? pp.Value.Average(x => x.Q.Value) : m.Q, m.Da);
				}
				relazione.AppendLine(string.Format(Inv, "{0,-12} E {1,14:0.000} N {2,14:0.000} Q {3,10}", pp.Key, m.E, m.N, m.Q?.ToString("0.000", Inv) ?? "-"));
				uscita(pp.Key, m);
			}
			posCalcolo = pos;
			oriCalcolo = ori;
			return ok;
		}

		/// <summary>
		/// Positions and orients the stations one after the other: a station takes its position from the
		/// oriented stations that read it (the first, or the mean when compensating), and its orientation
		/// from its readings to positioned points. With no known point the first station is (0, 0, 0)
		/// with orientation 0.
		/// </summary>
		bool Propaga(Dictionary<Stazione, List<Oss>> oss, Dictionary<string, Pos> pos, Dictionary<Stazione, double> ori, int comp, bool libero)
		{
			bool avanti = true;
			while (avanti)
			{
				avanti = false;
				foreach (var so in oss.Where(x => !ori.ContainsKey(x.Key)))
				{
					Stazione s = so.Key;
					if (!pos.ContainsKey(s.Nome))
					{
						var det = oss.Where(x => ori.ContainsKey(x.Key) && pos.ContainsKey(x.Key.Nome)).SelectMany(x => x.Value.Where(o => o.A == s.Nome)).ToList();
						if (det.Count == 0)
							continue;
						var pp = det.Select(o =>
						{
							Pos da = pos[o.S.Nome];
							double az = Geo.Norm(ori[o.S] + o.Hz) * Geo.GON;
							return (p: new Pos(da.E + o.D * Math.Sin(az), da.N + o.D * Math.Cos(az), null, o.S.Nome), w: comp == 5 ? 1 / Math.Max(o.D, 0.001) : 1.0);
						}).ToList();
						if (comp == 0)
							pp = pp.Take(1).ToList();
						double sw = pp.Sum(x => x.w);
						pos[s.Nome] = new Pos(pp.Sum(x => x.p.E * x.w) / sw, pp.Sum(x => x.p.N * x.w) / sw, null, pp[0].p.Da);
						avanti = true;
					}
					var verso = so.Value.Where(o => o.A != s.Nome && pos.ContainsKey(o.A) && o.D > 0).ToList();
					if (verso.Count == 0)
						continue;
					Pos ps = pos[s.Nome];
					ori[s] = MediaAngoli(verso.Select(o => Geo.Norm(Geo.Azimut(ps.E, ps.N, pos[o.A].E, pos[o.A].N) - o.Hz)).ToList(),
						comp == 5 ? verso.Select(o => o.D).ToList() : null);
					avanti = true;
				}
				if (!avanti && libero && ori.Count == 0 && oss.Count > 0)
				{
					Stazione primo = oss.Keys.First();
					pos[primo.Nome] = new Pos(0, 0, 0.0, Diz.TrMsg("Origine locale"));
					ori[primo] = 0;
					Messaggio(string.Format(Diz.TrMsg("Nessun punto noto: la stazione {0} è l'origine (0, 0, 0) con orientamento 0"), primo.Nome));
					avanti = true;
				}
			}
			foreach (Stazione s in oss.Keys.Where(s => !ori.ContainsKey(s)))
				Messaggio(string.Format(Diz.TrMsg("Stazione {0} non collegata: posizione o orientamento non determinabili"), s.Nome));
			return oss.Keys.All(ori.ContainsKey);
		}

		/// <summary>
		/// A traverse: stations in field-book order, each reading the next and read back by it, from a
		/// known station oriented on known points to a known station (or back to the first). The
		/// angular misclosure is shared equally among the stations, the linear one by the lengths
		/// (Bowditch), by the coordinate increments (Transit) or in equal parts.
		/// </summary>
		bool Poligonale(Dictionary<Stazione, List<Oss>> oss, Dictionary<string, Pos> pos, Dictionary<Stazione, double> ori, int comp, bool quote)
		{
			var st = oss.Keys.ToList();
			var noti = new HashSet<string>(pos.Keys);
			int i0 = st.FindIndex(s => noti.Contains(s.Nome) && oss[s].Any(o => noti.Contains(o.A) && o.A != s.Nome));
			if (i0 < 0)
				return true;
			var cat = new List<Stazione> { st[i0] };
			for (int i = i0; i + 1 < st.Count; i++)
			{
				Oss av = oss[st[i]].FirstOrDefault(o => o.A == st[i + 1].Nome), ind = oss[st[i + 1]].FirstOrDefault(o => o.A == st[i].Nome);
				if (av == null || ind == null)
					break;
				cat.Add(st[i + 1]);
				if (noti.Contains(st[i + 1].Nome))
					break;
			}
			Stazione fine = cat[cat.Count - 1];
			if (cat.Count < 2 || !noti.Contains(fine.Nome))
				return true;
			int n = cat.Count;
			Pos p0 = pos[cat[0].Nome];
			Func<Stazione, string, double> orient = (s, escluso) =>
			{
				var v = oss[s].Where(o => noti.Contains(o.A) && o.A != s.Nome && o.A != escluso).ToList();
				return v.Count == 0 ? double.NaN : MediaAngoli(v.Select(o => Geo.Norm(Geo.Azimut(pos[s.Nome].E, pos[s.Nome].N, pos[o.A].E, pos[o.A].N) - o.Hz)).ToList());
			};
			double th0 = orient(cat[0], cat[1].Nome), thFine = orient(fine, cat[n - 2].Nome);
			if (double.IsNaN(th0))
				return true;
			var th = new double[n];
			var lati = new double[n - 1];
			var dh = new double[n - 1];
			th[0] = th0;
			for (int i = 0; i + 1 < n; i++)
			{
				Oss av = oss[cat[i]].First(o => o.A == cat[i + 1].Nome), ind = oss[cat[i + 1]].First(o => o.A == cat[i].Nome);
				lati[i] = (av.D + ind.D) / 2;
				dh[i] = (av.Dh - ind.Dh) / 2;
				th[i + 1] = Geo.Norm(th[i] + av.Hz + 200 - ind.Hz);
			}
			double L = lati.Sum();
			var tol = Tolleranze(n, L, n - 1);
			relazione.AppendLine().AppendLine(Diz.TrMsg("Poligonale") + ": " + string.Join(" - ", cat.Select(s => s.Nome)) + string.Format(Inv, "  L = {0:0.000} m", L));
			bool ok = true;
			if (!double.IsNaN(thFine))
			{
				double fa = Geo.Diff(th[n - 1], thFine);
				ok &= Verifica(Diz.TrMsg("Errore di chiusura angolare [gon]"), fa, tol.ang, 26187);
				for (int i = 1; i < n; i++)
					th[i] = Geo.Norm(th[i] - fa * i / (n - 1));
			}
			var e = new double[n];
			var nn = new double[n];
			e[0] = p0.E;
			nn[0] = p0.N;
			for (int i = 0; i + 1 < n; i++)
			{
				double az = Geo.Norm(th[i] + oss[cat[i]].First(o => o.A == cat[i + 1].Nome).Hz) * Geo.GON;
				e[i + 1] = e[i] + lati[i] * Math.Sin(az);
				nn[i + 1] = nn[i] + lati[i] * Math.Cos(az);
			}
			Pos pf = pos[fine.Nome];
			double fe = e[n - 1] - pf.E, fn = nn[n - 1] - pf.N;
			ok &= Verifica(Diz.TrMsg("Errore di chiusura lineare [m]"), Math.Sqrt(fe * fe + fn * fn), tol.lin, 26188);
			double se = 0, sn = 0, te = 0, tn = 0, cum = 0;
			for (int i = 0; i + 1 < n; i++) { te += Math.Abs(e[i + 1] - e[i]); tn += Math.Abs(nn[i + 1] - nn[i]); }
			double[] qc = new double[n];
			if (quote && p0.Q != null)
			{
				qc[0] = p0.Q.Value;
				for (int i = 0; i + 1 < n; i++) qc[i + 1] = qc[i] + dh[i];
				if (pf.Q != null)
					ok &= Verifica(Diz.TrMsg("Errore di chiusura altimetrica [m]"), qc[n - 1] - pf.Q.Value, tol.alt, 26189);
			}
			for (int i = 1; i < n; i++)
			{
				cum += lati[i - 1];
				se += Math.Abs(e[i] - e[i - 1]);
				sn += Math.Abs(nn[i] - nn[i - 1]);
				double ke = comp == 2 ? cum / L : comp == 3 ? (te > 0 ? se / te : 0) : (double)i / (n - 1);
				double kn = comp == 2 ? cum / L : comp == 3 ? (tn > 0 ? sn / tn : 0) : (double)i / (n - 1);
				if (i < n - 1)
				{
					double? q = quote && p0.Q != null ? qc[i] - (pf.Q != null ? (qc[n - 1] - pf.Q.Value) * cum / L : 0) : (double?)null;
					pos[cat[i].Nome] = new Pos(e[i] - fe * ke, nn[i] - fn * kn, q, cat[i - 1].Nome);
				}
			}
			// orientations from the compensated positions
			for (int i = 0; i < n; i++)
			{
				Stazione s = cat[i];
				var v = oss[s].Where(o => pos.ContainsKey(o.A) && o.A != s.Nome).ToList();
				ori[s] = MediaAngoli(v.Select(o => Geo.Norm(Geo.Azimut(pos[s.Nome].E, pos[s.Nome].N, pos[o.A].E, pos[o.A].N) - o.Hz)).ToList());
			}
			return ok;
		}

		/// <summary>
		/// Least squares: station positions and orientations adjusted on every direction and distance
		/// between stations and known points (weights from the instrument's precision), iterated until
		/// the largest correction is below the minimum increment.
		/// </summary>
		bool MinimiQuadrati(Dictionary<Stazione, List<Oss>> oss, Dictionary<string, Pos> pos, Dictionary<Stazione, double> ori, Dictionary<string, Pos> noti)
		{
			var incognite = oss.Keys.Select(s => s.Nome).Distinct().Where(nm => !noti.ContainsKey(nm)).ToList();
			var setup = oss.Keys.ToList();
			int nx = incognite.Count * 2 + setup.Count;
			var osservate = oss.SelectMany(x => x.Value).Where(o => pos.ContainsKey(o.A) && (noti.ContainsKey(o.A) || incognite.Contains(o.A)) && o.D > 0).ToList();
			Strumento str = strumenti?.Di("");
			double sa = (str?.R(26202) ?? 0.001) * Geo.GON, sd = str?.R(26203) ?? 0.003;
			for (int it = 0; it < Math.Max(1, parCalc.I(25513)); it++)
			{
				var nrm = new double[nx, nx];
				var b = new double[nx];
				foreach (Oss o in osservate)
				{
					Pos p1 = pos[o.S.Nome], p2 = pos[o.A];
					double de = p2.E - p1.E, dn = p2.N - p1.N, d2 = de * de + dn * dn, d = Math.Sqrt(d2);
					int i1 = incognite.IndexOf(o.S.Nome), i2 = incognite.IndexOf(o.A), io = incognite.Count * 2 + setup.IndexOf(o.S);
					// direction: az(1,2) - theta - Hz, in radians
					var a = new double[nx];
					if (i1 >= 0) { a[2 * i1] = -dn / d2; a[2 * i1 + 1] = de / d2; }
					if (i2 >= 0) { a[2 * i2] = dn / d2; a[2 * i2 + 1] = -de / d2; }
					a[io] = -1;
					Aggiungi(nrm, b, a, -Geo.Diff(Geo.Azimut(p1.E, p1.N, p2.E, p2.N), ori[o.S] + o.Hz) * Geo.GON, 1 / (sa * sa));
					var c = new double[nx];
					if (i1 >= 0) { c[2 * i1] = -de / d; c[2 * i1 + 1] = -dn / d; }
					if (i2 >= 0) { c[2 * i2] = de / d; c[2 * i2 + 1] = dn / d; }
					Aggiungi(nrm, b, c, o.D - d, 1 / (sd * sd));
				}
				double[] x = Risolvi(nrm, b);
				if (x == null)
				{
					Messaggio(Diz.TrMsg("Minimi quadrati: sistema non risolvibile (rilievo senza ridondanze sufficienti)"));
					return false;
				}
				for (int i = 0; i < incognite.Count; i++)
				{
					pos[incognite[i]].E += x[2 * i];
					pos[incognite[i]].N += x[2 * i + 1];
				}
				for (int i = 0; i < setup.Count; i++)
					ori[setup[i]] = Geo.Norm(ori[setup[i]] + x[incognite.Count * 2 + i] / Geo.GON);
				double max = incognite.Count == 0 ? 0 : Enumerable.Range(0, incognite.Count * 2).Max(i => Math.Abs(x[i]));
				relazione.AppendLine(string.Format(Inv, Diz.TrMsg("Minimi quadrati, iterazione {0}: correzione massima {1:0.00000} m"), it + 1, max));
				if (max < parCalc.R(25514))
					break;
			}
			return true;
		}

		static void Aggiungi(double[,] nrm, double[] b, double[] a, double l, double p)
		{
			int n = a.Length;
			for (int i = 0; i < n; i++)
			{
				if (a[i] == 0) continue;
				b[i] += a[i] * p * l;
				for (int j = 0; j < n; j++)
					nrm[i, j] += a[i] * p * a[j];
			}
		}

		/// <summary>Gauss elimination with partial pivoting; null when singular.</summary>
		static double[] Risolvi(double[,] m, double[] b)
		{
			int n = b.Length;
			var a = (double[,])m.Clone();
			var x = (double[])b.Clone();
			for (int k = 0; k < n; k++)
			{
				int p = Enumerable.Range(k, n - k).OrderByDescending(i => Math.Abs(a[i, k])).First();
				if (Math.Abs(a[p, k]) < 1e-12)
					return null;
				for (int j = 0; j < n; j++) { double t = a[k, j]; a[k, j] = a[p, j]; a[p, j] = t; }
				{ double t = x[k]; x[k] = x[p]; x[p] = t; }
				for (int i = k + 1; i < n; i++)
				{
					double f = a[i, k] / a[k, k];
					for (int j = k; j < n; j++) a[i, j] -= f * a[k, j];
					x[i] -= f * x[k];
				}
			}
			for (int i = n - 1; i >= 0; i--)
			{
				for (int j = i + 1; j < n; j++) x[i] -= a[i, j] * x[j];
				x[i] /= a[i, i];
			}
			return x;
		}

		/// <summary>
		/// Station heights: known, else from the stations that read them and that they read back
		/// (the mean of the reciprocal differences; the first determination when not compensating).
		/// </summary>
		bool Quote(Dictionary<Stazione, List<Oss>> oss, Dictionary<string, Pos> pos, Dictionary<Stazione, double> ori, int comp, Dictionary<string, Pos> noti)
		{
			var q = new Dictionary<string, double>();
			foreach (var n in noti.Where(n => n.Value.Q != null)) q[n.Key] = n.Value.Q.Value;
			foreach (var p in pos.Where(p => p.Value.Q != null && !q.ContainsKey(p.Key) && oss.Keys.Any(s => s.Nome == p.Key))) q[p.Key] = p.Value.Q.Value;
			if (q.Count == 0 && oss.Count > 0)
			{
				q[oss.Keys.First().Nome] = 0;
				Messaggio(string.Format(Diz.TrMsg("Nessuna quota nota: la stazione {0} ha quota 0"), oss.Keys.First().Nome));
			}
			bool avanti = true;
			while (avanti)
			{
				avanti = false;
				foreach (string nome in oss.Keys.Select(s => s.Nome).Distinct().Where(nm => !q.ContainsKey(nm)).ToList())
				{
					var det = oss.Where(x => q.ContainsKey(x.Key.Nome)).SelectMany(x => x.Value.Where(o => o.A == nome)).Select(o => q[o.S.Nome] + o.Dh)
						.Concat(oss.Where(x => x.Key.Nome == nome).SelectMany(x => x.Value.Where(o => q.ContainsKey(o.A))).Select(o => q[o.A] - o.Dh)).ToList();
					if (det.Count == 0)
						continue;
					q[nome] = comp == 0 ? det[0] : det.Average();
					avanti = true;
				}
			}
			foreach (var p in q)
			{
				if (!pos.TryGetValue(p.Key, out Pos pp))
					pos[p.Key] = pp = new Pos(0, 0, null);
				if (pp.Q == null || !noti.ContainsKey(p.Key))
					pp.Q = p.Value;
			}
			foreach (string nome in oss.Keys.Select(s => s.Nome).Where(nm => !q.ContainsKey(nm)).Distinct())
				Messaggio(string.Format(Diz.TrMsg("Quota della stazione {0} non determinabile"), nome));
			return true;
		}

		/// <summary>The errors of the readings towards stations and known points (TO_Errori), against the final positions.</summary>
		bool ErroriLetture(Dictionary<Stazione, List<Oss>> oss, Dictionary<string, Pos> pos, Dictionary<Stazione, double> ori, bool quote)
		{
			bool ok = true;
			double tA = parCalc.R(25520), tD = parCalc.R(25521), tH = parCalc.R(25522);
			foreach (var so in oss)
				foreach (Oss o in so.Value)
				{
					Lettura l = o.L;
					for (int i = 0; i < 6; i++) l.errori[i] = Lettura.DB_NON_CALCOLATO;
					l[25028] = "";
					if (!pos.TryGetValue(o.A, out Pos p2) || !ori.ContainsKey(so.Key) || !pos.TryGetValue(so.Key.Nome, out Pos p1) || o.A == so.Key.Nome)
						continue;
					double d = Math.Sqrt(Math.Pow(p2.E - p1.E, 2) + Math.Pow(p2.N - p1.N, 2));
					l.errori[(int)TO_Errori.DB_POL_APER] = Geo.Diff(ori[so.Key] + o.Hz, Geo.Azimut(p1.E, p1.N, p2.E, p2.N));
					l.errori[(int)TO_Errori.DB_POL_INTELVERT] = o.D - d;
					if (quote && p1.Q != null && p2.Q != null)
					{
						l.errori[(int)TO_Errori.DB_POL_INTELORIZZ] = o.Dh - (p2.Q.Value - p1.Q.Value);
						double dz = p2.Q.Value + l.R(25024) - p1.Q.Value - so.Key.R(25002);
						l.errori[(int)TO_Errori.DB_POL_ELHZ] = o.V - Math.Atan2(d, dz) / Geo.GON;
					}
					var rec = oss.Where(x => x.Key.Nome == o.A && ori.ContainsKey(x.Key)).SelectMany(x => x.Value.Where(r => r.A == so.Key.Nome)).FirstOrDefault();
					if (rec != null)
					{
						l.errori[(int)TO_Errori.DB_POL_APERZ] = Geo.Diff(ori[rec.S] + rec.Hz, Geo.Azimut(p2.E, p2.N, p1.E, p1.N));
						if (quote && p1.Q != null && p2.Q != null)
						{
							double dz = p1.Q.Value + rec.L.R(25024) - p2.Q.Value - rec.S.R(25002);
							l.errori[(int)TO_Errori.DB_POL_SPHZ] = rec.V - Math.Atan2(d, dz) / Geo.GON;
						}
					}
					bool oltre = Math.Abs(l.errori[0]) > tA && l.errori[0] != Lettura.DB_NON_CALCOLATO
						|| Math.Abs(l.errori[1]) > tA && l.errori[1] != Lettura.DB_NON_CALCOLATO
						|| Math.Abs(l.errori[4]) > tD || Math.Abs(l.errori[5]) > tH && l.errori[5] != Lettura.DB_NON_CALCOLATO;
					l[25028] = oltre ? "!" : "OK";
					if (oltre)
						Messaggio(string.Format(Diz.TrMsg("Lettura {0} - {1}: errori oltre i massimi"), so.Key.Nome, o.A));
				}
			return ok;
		}

		/// <summary>
		/// Geometric levelling: the measures in order form a line from a point of known height; each
		/// fore point gets back point + back reading - fore reading. When the line ends on a known point
		/// (or back on the first) the misclosure is checked and shared by the distances.
		/// </summary>
		bool CalcolaLivellazione()
		{
			var noti = PuntiNotiPos().Where(p => p.Value.Q != null).ToDictionary(p => p.Key, p => p.Value.Q.Value);
			var misure = Membri<Livellazione>(livellazioni).ToList();
			if (misure.Count == 0 || !noti.ContainsKey(misure[0].S(25300)))
			{
				Messaggio(Diz.TrMsg("La livellazione deve partire da un punto di quota nota"));
				return false;
			}
			var q = new Dictionary<string, double> { [misure[0].S(25300)] = noti[misure[0].S(25300)] };
			var ordine = new List<(string nome, double cum)> { (misure[0].S(25300), 0) };
			double cum = 0;
			foreach (Livellazione m in misure)
			{
				if (!q.TryGetValue(m.S(25300), out double qi))
				{
					Messaggio(string.Format(Diz.TrMsg("Punto {0} non collegato alla linea di livellazione"), m.S(25300)));
					return false;
				}
				cum += m.R(25304);
				double qa = qi + m.R(25302) - m.R(25303);
				if (m == misure[misure.Count - 1] && (noti.ContainsKey(m.S(25301)) || m.S(25301) == ordine[0].nome))
				{
					double f = qa - (noti.TryGetValue(m.S(25301), out double qn) ? qn : q[ordine[0].nome]);
					var tol = Tolleranze(1, cum, misure.Count);
					relazione.AppendLine(string.Format(Inv, Diz.TrMsg("Linea di livellazione: L = {0:0.00} m"), cum));
					if (!Verifica(Diz.TrMsg("Errore di chiusura altimetrica [m]"), f, tol.alt, 26189))
						return false;
					foreach (var o in ordine.Skip(1))
						q[o.nome] -= f * o.cum / cum;
					continue;
				}
				q[m.S(25301)] = qa;
				ordine.Add((m.S(25301), cum));
			}
			relazione.AppendLine().AppendLine(Diz.TrMsg("Quote") + ":");
			foreach (var p in q)
			{
				var pt = new Punto();
				pt[25130] = p.Key;
				Punto vecchio = Membri<Punto>(punti).FirstOrDefault(x => x.Nome == p.Key);
				pt[25133] = vecchio?.S(25133) ?? "";
				pt[25134] = vecchio?.S(25134) ?? "";
				pt[25135] = p.Value.ToString("0.000", Inv);
				pt[25131] = noti.ContainsKey(p.Key) ? Diz.TrMsg("Punto noto") : Diz.TrMsg("Livellazione");
				relazione.AppendLine(string.Format(Inv, "{0,-12} Q {1,10:0.000}", p.Key, p.Value));
				risultati.addNew(pt);
			}
			return true;
		}

		/// <summary>
		/// Heights again from the heights assigned in the coordinates table: stations with an assigned
		/// height keep it, the others and every read point follow from the readings. The changes go to
		/// &lt;CD&gt;Surveys\LV_CalcoloDaQ_assegnate.txt. Returns the number of heights changed.
		/// </summary>
		public int LV_CalcolaQuoteDaAssegnate(int modo)
		{
			var q = Membri<Punto>(punti).Where(p => IsNum(p.S(25135)) && p.S(25135).Trim() != "" && Membri<Stazione>(stazioni).Any(s => s.Nome == p.Nome))
				.GroupBy(p => p.Nome).ToDictionary(g => g.Key, g => Num(g.First().S(25135)));
			var oss = Membri<Stazione>(stazioni).ToDictionary(s => s, s => Membri<Lettura>(s.letture).Select(l => Riduci(s, l)).ToList());
			var pos = q.ToDictionary(x => x.Key, x => new Pos(0, 0, x.Value));
			Quote(oss, pos, new Dictionary<Stazione, double>(), 1, pos.ToDictionary(x => x.Key, x => x.Value));
			var log = new StringBuilder(Diz.TrMsg("Ricalcolo delle quote da quote assegnate") + "\r\n");
			int n = 0;
			foreach (Punto p in Membri<Punto>(punti))
			{
				double? nuova = pos.TryGetValue(p.Nome, out Pos ps) ? ps.Q : null;
				if (nuova == null)
				{
					Oss o = oss.SelectMany(x => x.Value).FirstOrDefault(x => x.A == p.Nome && pos.ContainsKey(x.S.Nome) && pos[x.S.Nome].Q != null);
					if (o != null) nuova = pos[o.S.Nome].Q + o.Dh;
				}
				if (nuova == null || p.S(25135) == nuova.Value.ToString("0.000", Inv))
					continue;
				log.AppendLine(string.Format(Inv, "{0,-12} {1,10} -> {2,10:0.000}", p.Nome, p.S(25135), nuova.Value));
				p[25135] = nuova.Value.ToString("0.000", Inv);
				n++;
			}
			string dir = Path.Combine(Quatania.CADFactoryMgd.CADFactory.GetGeneralUtils().GetCDPath(), "Surveys");
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "LV_CalcoloDaQ_assegnate.txt"), log.ToString());
			return n;
		}

		/// <summary>A reading changed: the survey has to be computed again.</summary>
		public void LV_AggiornaLivellazioneLocale(int tipo, IDatiRecord record) { impGen[25118] = "NO"; }

		/// <summary>The mean height of the computed points (of the known points before any computation).</summary>
		public void C_CalcolaQuotaMedia()
		{
			var q = Membri<Punto>(punti).Select(p => p.S(25135)).Concat(punti.isEmpty() != 0 ? Membri<PuntoNoto>(puntiNoti).Select(p => p.S(25075)) : new string[0])
				.Where(s => s.Trim() != "" && IsNum(s)).Select(Num).ToList();
			datiPregeo[25108] = q.Count == 0 ? 0.0 : Math.Round(q.Average(), 3);
		}

		/// <summary>The mean east of the computed points (of the known points before any computation).</summary>
		public void C_CalcolaEstMedia()
		{
			var e = Membri<Punto>(punti).Select(p => p.S(25133)).Concat(punti.isEmpty() != 0 ? Membri<PuntoNoto>(puntiNoti).Select(p => p.S(25073)) : new string[0])
				.Where(s => s.Trim() != "" && IsNum(s)).Select(Num).ToList();
			datiPregeo[25111] = e.Count == 0 ? "" : e.Average().ToString("0.000", Inv);
		}
	}
}
