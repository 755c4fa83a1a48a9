using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Quatania.CADFactoryMgd;
using Quatania.CDFoundationMix.Group;

namespace CDTOPOGRAFIA_MGD
{
	/// <summary>Edits of the whole field book: codes, names, order, lines from codes, GPS, Pregeo.</summary>
	internal partial class Rilievo
	{
		/// <summary>Names compared as numbers when both are numbers ("9" before "10").</summary>
		internal static int Confronta(string a, string b) =>
			IsNum(a) && IsNum(b) ? Num(a).CompareTo(Num(b)) : string.Compare(a, b, StringComparison.OrdinalIgnoreCase);

		static void Riordina<T>(CDGroup g, Func<T, string> chiave, Func<T, int> gruppo = null) where T : OggettoTO
		{
			var l = Membri<T>(g).ToList();
			var ordinata = l.OrderBy(x => gruppo?.Invoke(x) ?? 0).ThenBy(chiave, Comparer<string>.Create(Confronta)).ToList();
			g.liberaPtr();
			foreach (T o in ordinata)
				g.addNew(o);
		}

		/// <summary>
		/// Sorts by name (1 = sort) the known points, coordinates, stations, readings, GPS stations and
		/// GPS readings; stationsFirst / pfFirst put first the readings towards stations / known points.
		/// With layers in fixed position (25540) a reading whose note (or code, 25542) starts with the
		/// layer code (25541) opens a layer: readings are sorted within their layer, layers keep their order.
		/// </summary>
		public void OrdinaLibretto(int puntiNoti, int coordinate, int stazioni, int letture, int stazioniGps, int lettureGps, int stazioniInTesta, int pfInTesta)
		{
			var nomiStaz = new HashSet<string>(Membri<Stazione>(this.stazioni).Select(s => s.Nome));
			var nomiPf = new HashSet<string>(Membri<PuntoNoto>(this.puntiNoti).Select(p => p.S(25070)));
			Func<string, int> prima = nome => stazioniInTesta == 1 && nomiStaz.Contains(nome) ? 0 : pfInTesta == 1 && nomiPf.Contains(nome) ? 1 : 2;
			if (puntiNoti == 1) Riordina<PuntoNoto>(this.puntiNoti, p => p.S(25070));
			if (coordinate == 1) Riordina<Punto>(punti, p => p.Nome);
			if (stazioni == 1) Riordina<Stazione>(this.stazioni, s => s.Nome);
			if (stazioniGps == 1) Riordina<StazioneGps>(this.stazioniGps, s => s.S(25201));
			string codStrato = parCalc.B(25540) ? parCalc.S(25541).Trim() : "";
			bool inNote = parCalc.S(25542) != "In codice";
			Func<IEnumerable<OggettoTO>, int, int, Dictionary<OggettoTO, int>> strati = (righe, note, codice) =>
			{
				int n = 0;
				return righe.ToDictionary(r => r, r => codStrato != "" && r.S(inNote ? note : codice).StartsWith(codStrato, StringComparison.OrdinalIgnoreCase) ? ++n : n);
			};
			foreach (Stazione s in Membri<Stazione>(this.stazioni))
				if (letture == 1 || stazioniInTesta == 1 || pfInTesta == 1)
				{
					var strato = strati(Membri<Lettura>(s.letture), 25026, 25025);
					Riordina<Lettura>(s.letture, l => letture == 1 ? l.S(25020) : "", l => strato[l] * 3 + prima(l.S(25020)));
				}
			if (lettureGps == 1)
				foreach (StazioneGps s in Membri<StazioneGps>(this.stazioniGps))
				{
					var strato = strati(Membri<LetturaGps>(s.lettureGps), 25241, 25258);
					Riordina<LetturaGps>(s.lettureGps, l => l.S(25240), l => strato[l]);
				}
		}

		/// <summary>
		/// Cadastral names: the i-th station becomes i*100 (a known point keeps its name), the points it
		/// reads (not stations, not known points) i*100+1, i*100+2...; the names change everywhere
		/// (readings, coordinates, offsets, levelling, lines, contours, traverses).
		/// </summary>
		public void RinominaCatastale()
		{
			var nuovi = new Dictionary<string, string>();
			var noti = new HashSet<string>(Membri<PuntoNoto>(puntiNoti).Select(p => p.S(25070)));
			var st = Membri<Stazione>(stazioni).ToList();
			for (int i = 0; i < st.Count; i++)
				if (!noti.Contains(st[i].Nome) && !nuovi.ContainsKey(st[i].Nome))
					nuovi[st[i].Nome] = ((i + 1) * 100).ToString();
			for (int i = 0; i < st.Count; i++)
			{
				int k = 0;
				foreach (Lettura l in Membri<Lettura>(st[i].letture))
					if (!nuovi.ContainsKey(l.S(25020)) && !noti.Contains(l.S(25020)))
						nuovi[l.S(25020)] = ((i + 1) * 100 + ++k).ToString();
			}
			Func<string, string> nome = n => nuovi.TryGetValue(n, out string x) ? x : n;
			foreach (Stazione s in st)
			{
				s[25001] = nome(s.Nome);
				foreach (Lettura l in Membri<Lettura>(s.letture)) l[25020] = nome(l.S(25020));
			}
			foreach (Punto p in Membri<Punto>(punti)) p[25130] = nome(p.Nome);
			foreach (Allineamento a in Membri<Allineamento>(allineamenti))
			{
				a[25050] = nome(a.S(25050)); a[25051] = nome(a.S(25051));
				foreach (Squadro q in Membri<Squadro>(a.squadri)) q[25060] = nome(q.S(25060));
			}
			foreach (Livellazione l in Membri<Livellazione>(livellazioni)) { l[25300] = nome(l.S(25300)); l[25301] = nome(l.S(25301)); }
			foreach (var v in Membri<Linea>(linee).SelectMany(l => Membri<IdentificativoVertice>(l.vertici))
				.Concat(Membri<Contorno>(contorni).SelectMany(c => Membri<IdentificativoVertice>(c.vertici)))
				.Concat(Membri<Poligonale>(poligonali).SelectMany(p => Membri<IdentificativoVertice>(p.vertici))))
				v[25843] = nome(v.S(25843));
			posizioni = posizioni.ToDictionary(p => nome(p.Key), p => p.Value);
			Messaggio(string.Format(Diz.TrMsg("Rinominati {0} punti"), nuovi.Count(x => x.Key != x.Value)));
		}

		/// <summary>
		/// Looks each record's code (ricerca 0) or note (1) up in the code table and copies the symbol
		/// (aggiornamento bit 1) and the note (bit 2) of the code found. tabelle: 1 stations, 2 readings,
		/// 8 offset readings, 16 GPS stations, 32 GPS readings, 64 coordinates.
		/// </summary>
		public void AssociaCodNotaSim(int tabelle, int ricerca, int aggiornamento, ITO_TabelleGlobali tabelle_globali)
		{
			var codici = Membri<Codice>(tabelle_globali.getListaCodici()).ToList();
			var campi = new List<(IEnumerable<OggettoTO> rec, int cod, int note, int sim)>();
			if ((tabelle & 1) != 0) campi.Add((Membri<Stazione>(stazioni), 25003, 25004, 25005));
			if ((tabelle & 2) != 0) campi.Add((Membri<Stazione>(stazioni).SelectMany(s => Membri<Lettura>(s.letture)), 25025, 25026, 25027));
			if ((tabelle & 8) != 0) campi.Add((Membri<Allineamento>(allineamenti).SelectMany(a => Membri<Squadro>(a.squadri)), 25064, 25065, 25066));
			if ((tabelle & 16) != 0) campi.Add((Membri<StazioneGps>(stazioniGps), 25206, 25203, 25207));
			if ((tabelle & 32) != 0) campi.Add((Membri<StazioneGps>(stazioniGps).SelectMany(s => Membri<LetturaGps>(s.lettureGps)), 25258, 25241, 25259));
			if ((tabelle & 64) != 0) campi.Add((Membri<Punto>(punti), 25132, 25136, 25137));
			int n = 0;
			foreach (var t in campi)
				foreach (OggettoTO r in t.rec)
				{
					string chiave = r.S(ricerca == 0 ? t.cod : t.note);
					Codice c = codici.FirstOrDefault(x => chiave != "" && x.S(26093).Equals(chiave, StringComparison.OrdinalIgnoreCase));
					if (c == null) continue;
					if ((aggiornamento & 1) != 0) r[t.sim] = c.S(26094);
					if ((aggiornamento & 2) != 0) r[t.note] = c.S(26095);
					n++;
				}
			Messaggio(string.Format(Diz.TrMsg("Aggiornati {0} elementi dalla tabella dei codici"), n));
		}

		// --- lines (tipo 26119) and contours (26118) from the points' codes ---

		/// <summary>The points read, in field-book order, with their code.</summary>
		List<(string nome, string codice)> PuntiCodificati() =>
			Membri<Stazione>(stazioni).SelectMany(s => Membri<Lettura>(s.letture)).Select(l => (l.S(25020), l.S(25025)))
				.Concat(Membri<Allineamento>(allineamenti).SelectMany(a => Membri<Squadro>(a.squadri)).Select(q => (q.S(25060), q.S(25064))))
				.Concat(Membri<Punto>(punti).Select(p => (p.Nome, p.S(25132)))).GroupBy(x => x.Item1).Select(g => g.First()).ToList();

		List<string> CodiciScelti => genAuto.S(26106).Split(',').Select(c => c.Trim()).Where(c => c != "").ToList();

		void NuovaPolilinea(int tipo, string codice, IList<string> nomi)
		{
			if (nomi.Count < 2)
				return;
			CDGroup g = tipo == 26118 ? contorni : linee;
			OggettoTO o = tipo == 26118 ? new Contorno() : (OggettoTO)new Linea();
			o[tipo == 26118 ? 25941 : 25840] = codice + "_" + (g.Cast<object>().Count() + 1);
			o[tipo == 26118 ? 25940 : 25841] = codice;
			CDGroup vertici = (o as Linea)?.vertici ?? ((Contorno)o).vertici;
			foreach (string n in nomi)
			{
				var v = new IdentificativoVertice();
				v[25843] = n;
				vertici.addNew(v);
			}
			g.addNew(o);
		}

		void Consecutivi(int tipo, Func<string, bool> prende)
		{
			var run = new List<string>();
			string cod = null;
			foreach (var p in PuntiCodificati().Concat(new[] { ("", "") }))
			{
				if (prende(p.Item2) && (cod == null || p.Item2 == cod))
				{
					run.Add(p.Item1);
					cod = p.Item2;
					continue;
				}
				NuovaPolilinea(tipo, cod, run);
				run = new List<string>();
				cod = null;
				if (prende(p.Item2)) { run.Add(p.Item1); cod = p.Item2; }
			}
		}

		public void GC_UnisciPuntiConsecutivi_CodUgualeA(int tipo) => Consecutivi(tipo, c => CodiciScelti.Contains(c));
		public void GC_UnisciPunti_CodUguale(int tipo) => Consecutivi(tipo, c => c != "");

		public void GC_UnisciPunti_CodUgualeA(int tipo)
		{
			foreach (string c in CodiciScelti)
				NuovaPolilinea(tipo, c, PuntiCodificati().Where(p => p.codice == c).Select(p => p.nome).ToList());
		}

		/// <summary>A line opens at the start code and closes at the end code, through the points between.</summary>
		public void GC_UnisciPuntiCod_IF(int tipo)
		{
			List<string> run = null;
			foreach (var p in PuntiCodificati())
			{
				if (p.codice == genAuto.S(26107)) run = new List<string>();
				run?.Add(p.nome);
				if (run != null && p.codice == genAuto.S(26108)) { NuovaPolilinea(tipo, genAuto.S(26107) + genAuto.S(26108), run); run = null; }
			}
		}

		/// <summary>Codes with the start/end code as prefix (or suffix): "I"+"MURO" opens line MURO, "MURO" continues it, "F"+"MURO" closes it.</summary>
		void PreSuf(int tipo, bool prefisso)
		{
			string ini = genAuto.S(26107), fin = genAuto.S(26108);
			var aperte = new Dictionary<string, List<string>>();
			Func<string, string, string> togli = (c, x) => x != "" && (prefisso ? c.StartsWith(x) : c.EndsWith(x)) ? (prefisso ? c.Substring(x.Length) : c.Substring(0, c.Length - x.Length)) : null;
			foreach (var p in PuntiCodificati())
			{
				string apre = togli(p.codice, ini), chiude = togli(p.codice, fin);
				if (apre != null && apre != "") aperte[apre] = new List<string> { p.nome };
				else if (chiude != null && aperte.TryGetValue(chiude, out var l)) { l.Add(p.nome); NuovaPolilinea(tipo, chiude, l); aperte.Remove(chiude); }
				else if (aperte.TryGetValue(p.codice, out var c)) c.Add(p.nome);
			}
		}

		public void GC_UnisciPuntiPreCod_IF(int tipo, ITO_Strumenti strumenti) => PreSuf(tipo, true);
		public void GC_UnisciPuntiSufCod_IF(int tipo, ITO_Strumenti strumenti) => PreSuf(tipo, false);

		// --- GPS ---

		public void GPS_EliminaStGpsVuote()
		{
			foreach (IGroupMember m in stazioniGps)
				if (((StazioneGps)m.getContenuto()).lettureGps.isEmpty() != 0)
					stazioniGps.Remove(m);
		}

		/// <summary>GPS stations with the same name become one: the baselines go to the first.</summary>
		public void GPS_UnisciStGpsUguali()
		{
			var prime = new Dictionary<string, StazioneGps>();
			foreach (IGroupMember m in stazioniGps)
			{
				var s = (StazioneGps)m.getContenuto();
				if (!prime.TryGetValue(s.S(25201), out StazioneGps p)) { prime[s.S(25201)] = s; continue; }
				GPS_SpostaBaseline(s, s.lettureGps, p);
				stazioniGps.Remove(m);
			}
		}

		/// <summary>Baselines moved to another GPS station: each vector becomes point minus the new station.</summary>
		public void GPS_SpostaBaseline(ITO_StazioneGps da, IGroup letture, ITO_StazioneGps a)
		{
			var sa = (StazioneGps)a;
			var s0 = (StazioneGps)da;
			double[] o = Wgs84.Geocentrico(s0.R(25208), s0.R(25209), s0.R(25210)), n = Wgs84.Geocentrico(sa.R(25208), sa.R(25209), sa.R(25210));
			foreach (LetturaGps l in Membri<LetturaGps>(letture).ToList())
			{
				foreach (IGroupMember m in s0.lettureGps)
					if (m.getContenuto() == l) s0.lettureGps.Remove(m);
				l[25245] = l.R(25245) + o[0] - n[0];
				l[25246] = l.R(25246) + o[1] - n[1];
				l[25247] = l.R(25247) + o[2] - n[2];
				l.Stazione = sa;
				sa.lettureGps.addNew(l);
			}
		}

		/// <summary>The baseline's point becomes the station and the station a baseline of it.</summary>
		public void GPS_ScambiaVerticeStazione(ITO_StazioneGps stazione, ITO_LetturaGps lettura)
		{
			var s = (StazioneGps)stazione;
			var l = (LetturaGps)lettura;
			double dx = l.R(25245), dy = l.R(25246), dz = l.R(25247);
			var p = Wgs84.Somma(s, dx, dy, dz);
			foreach (LetturaGps x in Membri<LetturaGps>(s.lettureGps).Where(x => x != l))
			{
				x[25245] = x.R(25245) - dx;
				x[25246] = x.R(25246) - dy;
				x[25247] = x.R(25247) - dz;
			}
			string nome = s.S(25201);
			double h = s.R(25202);
			s[25201] = l.S(25240); s[25202] = l.R(25242);
			s[25208] = p.x; s[25209] = p.y; s[25210] = p.z;
			l[25240] = nome; l[25242] = h;
			l[25245] = -dx; l[25246] = -dy; l[25247] = -dz;
		}

		/// <summary>
		/// GPS stations (one, or all when null) become stations and readings: each baseline, turned
		/// into east-north-up at the station, gives Hz (from north), V and the slope distance between
		/// the antennas; the antenna heights become instrument and prism heights.
		/// </summary>
		public void GPS_Gps_StLett(ITO_StazioneGps stazione, ITO_Strumenti strumenti)
		{
			foreach (StazioneGps g in stazione != null ? new[] { (StazioneGps)stazione } : Membri<StazioneGps>(stazioniGps).ToArray())
			{
				var s = new Stazione();
				s[25001] = g.S(25201);
				s[25002] = g.R(25202);
				s[25003] = g.S(25206);
				s[25004] = g.S(25203);
				s[25005] = g.S(25207);
				foreach (LetturaGps lg in Membri<LetturaGps>(g.lettureGps))
				{
					double[] enu = Wgs84.Locale(g.R(25208), g.R(25209), lg.R(25245), lg.R(25246), lg.R(25247));
					double d = Math.Sqrt(enu[0] * enu[0] + enu[1] * enu[1]);
					var l = new Lettura();
					l[25020] = lg.S(25240);
					l[25021] = Geo.Norm(Math.Atan2(enu[0], enu[1]) / Geo.GON);
					l[25022] = Math.Atan2(d, enu[2]) / Geo.GON;
					l[25023] = Math.Sqrt(d * d + enu[2] * enu[2]);
					l[25024] = lg.R(25242);
					l[25025] = lg.S(25258);
					l[25026] = lg.S(25241);
					l[25027] = lg.S(25259);
					s.letture.addNew(l);
				}
				stazioni.addNew(s);
			}
		}

		public void GPS_AggiungiPunto_Ad_ArchivioGPS(ITO_StazioneGps stazione, ITO_LetturaGps lettura, ITO_TabelleGlobali tabelle)
		{
			var l = (LetturaGps)lettura;
			var p = Wgs84.Somma((StazioneGps)stazione, l.R(25245), l.R(25246), l.R(25247));
			var r = new RecordTAF();
			r[26133] = l.S(25240);
			r[26134] = p.x;
			r[26135] = p.y;
			r[26136] = p.z;
			r[26137] = l.S(25258);
			r[26138] = l.S(25241);
			r[26148] = l.R(25242);
			tabelle.getListaGPS().addNew(r);
		}

		/// <summary>A baseline to each archive point from the GPS station.</summary>
		public void GPS_GeneraLettureDaArchivioGPS(ITO_StazioneGps stazione, ITO_TabelleGlobali tabelle) => Letture((StazioneGps)stazione, tabelle.getListaGPS());

		/// <summary>Baselines to the points given by latitude and longitude; with no station the first point is the station.</summary>
		public void GPS_GeneraLettureDaPuntiLATLON(ITO_StazioneGps stazione, ITO_TabelleGlobali tabelle) => Letture((StazioneGps)stazione, tabelle.getListaGPS_latlon());

		void Letture(StazioneGps g, IGroup punti)
		{
			var lista = Membri<RecordTAF>(punti).ToList();
			if (g == null && lista.Count > 0)
			{
				g = new StazioneGps();
				RecordTAF p = lista[0];
				g[25201] = p.S(26133); g[25202] = p.R(26148); g[25206] = p.S(26137); g[25203] = p.S(26138);
				g[25208] = p.R(26134); g[25209] = p.R(26135); g[25210] = p.R(26136);
				stazioniGps.addNew(g);
				lista.RemoveAt(0);
			}
			foreach (RecordTAF p in lista)
				g?.lettureGps.addNew(Baseline(g, p.S(26133), p.R(26134), p.R(26135), p.R(26136), p.R(26148), p.S(26137), p.S(26138), ""));
		}

		// --- Pregeo ---

		/// <summary>
		/// The field book as a Pregeo text: "1|station|height|note|", "2|point|Hz|V|distance|prism|note|",
		/// "3|from|to|" alignments with "4|point|along|offset|", "5|known point|E|N|Q|"; written to the
		/// file given, or to &lt;CD&gt;Surveys\tempDAT.txt.
		/// </summary>
		public int ConvToPregeoInternal(string file = "")
		{
			var sb = new StringBuilder();
			sb.AppendLine("0|" + Nome + "|" + datiPregeo.S(25101) + "|" + datiPregeo.S(25102) + "|" + datiPregeo.S(25100) + "|");
			foreach (Stazione s in Membri<Stazione>(stazioni))
			{
				sb.AppendLine(string.Format(Inv, "1|{0}|{1:0.000}|{2}|", s.Nome, s.R(25002), s.S(25004)));
				foreach (Lettura l in Membri<Lettura>(s.letture))
					sb.AppendLine(string.Format(Inv, "2|{0}|{1:0.0000}|{2:0.0000}|{3:0.000}|{4:0.000}|{5}|", l.S(25020), l.R(25021), l.R(25022), l.R(25023), l.R(25024), l.S(25026)));
			}
			foreach (Allineamento a in Membri<Allineamento>(allineamenti))
			{
				sb.AppendLine("3|" + a.S(25050) + "|" + a.S(25051) + "|");
				foreach (Squadro q in Membri<Squadro>(a.squadri))
					sb.AppendLine(string.Format(Inv, "4|{0}|{1:0.000}|{2:0.000}|", q.S(25060), q.R(25061), q.R(25062)));
			}
			foreach (PuntoNoto p in Membri<PuntoNoto>(puntiNoti))
				sb.AppendLine("5|" + p.S(25070) + "|" + p.S(25073) + "|" + p.S(25074) + "|" + p.S(25075) + "|");
			if (file == "")
			{
				string dir = Path.Combine(CADFactory.GetGeneralUtils().GetCDPath(), "Surveys");
				Directory.CreateDirectory(dir);
				file = Path.Combine(dir, "tempDAT.txt");
			}
			File.WriteAllText(file, sb.ToString());
			return 1;
		}
	}
}
