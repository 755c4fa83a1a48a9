using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace CDTOPOGRAFIA_MGD
{
	/// <summary>The survey in the drawing, and the points added to it.</summary>
	internal partial class Rilievo
	{
		internal const string BLOCCO = "CD-PX-PUNTO", APP = "CD-RILIEVO";
		/// <summary>The block's definition, a drawing in the support folder, used when the drawing has none.</summary>
		internal const string FILE_BLOCCO = "Blocchi\\CD-PX-PUNTO.xml";

		/// <summary>The symbol letter of a symbol path ("Resources\Symbols\A.png" gives "A").</summary>
		internal static string Lettera(string simbolo) => Path.GetFileNameWithoutExtension((simbolo ?? "").Replace('\\', '/'));

		/// <summary>
		/// Draws the computed points as CD-PX-PUNTO blocks (attributes PUNTO0 symbol, PUNTO1 name,
		/// PUNTO4 height, PUNTO5 code, PUNTO6 note) and the lines and contours as 3D polylines; what
		/// an earlier drawing of the same survey left is erased first.
		/// </summary>
		public void DisegnaRilievo()
		{
			IEntityUtilsMgd eu = CADFactory.GetEntityUtils();
			var vecchi = new CADDatoArrayMgd();
			var filtro = new CADDatoArrayMgd();
			filtro.Add(1001, APP);
			eu.SSGetEntity(vecchi, "_X", null, null, filtro);
			foreach (CADDatoArrayMgd.CADDato d in vecchi)
			{
				var x = new CADDatoArrayMgd();
				if (d.GetEntityID() is IEntityIDMgd id && id.GetXData(APP, x) > 0 && x.Any(v => v.Tipo == 1000 && v.GetStringa() == Nome))
					eu.EraseEntity(id);
			}
			var xdata = new CADDatoArrayMgd();
			xdata.Add(1001, APP);
			xdata.Add(1000, Nome);
			var stazioniNomi = new HashSet<string>(Membri<Stazione>(stazioni).Select(s => s.Nome));
			var pos = new Dictionary<string, Point3DMgd>();
			int n = 0;
			foreach (Punto p in Membri<Punto>(punti))
			{
				if (!IsNum(p.S(25133)) || !IsNum(p.S(25134)))
					continue;
				bool stazione = stazioniNomi.Contains(p.Nome);
				if (stazione && !datiDisegno.B(25156))
					continue;
				var pt = new Point3DMgd(Num(p.S(25133)), Num(p.S(25134)), Num(p.S(25135)));
				pos[p.Nome] = pt;
				var dati = new CADDatoArrayMgd();
				dati.Add(10, pt);
				dati.Add(8, datiDisegno.S(stazione ? 25152 : 25151));
				var att = new CADDatoArrayMgd();
				foreach (string a in new[] { Lettera(p.S(25137)), p.Nome, "", "", p.S(25135), p.S(25132), p.S(25136) })
					att.Add(1, a);
				if (eu.DrawBlockRef(out IBlockRefIDMgd b, BLOCCO, dati, att) <= 0 && eu.DrawBlockRef(out b, FILE_BLOCCO, dati, att) <= 0)
				{
					Messaggio(Diz.TrMsg("Blocco CD-PX-PUNTO non disponibile"));
					return;
				}
				b.SetXData(xdata);
				n++;
			}
			if (datiDisegno.B(25157))
			{
				Polilinee(eu, Membri<Linea>(linee).Select(l => Membri<IdentificativoVertice>(l.vertici)), pos, datiDisegno.S(25153), false, xdata);
				Polilinee(eu, Membri<Contorno>(contorni).Select(c => Membri<IdentificativoVertice>(c.vertici)), pos, datiDisegno.S(25154), true, xdata);
			}
			Messaggio(string.Format(Diz.TrMsg("Disegnati {0} punti del rilievo {1}"), n, Nome));
			CADFactory.GetGeneralUtils().UpdateDisplay();
		}

		static void Polilinee(IEntityUtilsMgd eu, IEnumerable<IEnumerable<IdentificativoVertice>> polilinee, Dictionary<string, Point3DMgd> pos, string layer, bool chiusa, CADDatoArrayMgd xdata)
		{
			foreach (var vertici in polilinee)
			{
				var pts = vertici.Select(v => pos.TryGetValue(v.S(25843), out Point3DMgd p) ? p : null).Where(p => p != null).ToList();
				if (pts.Count < 2)
					continue;
				if (chiusa)
					pts.Add(pts[0]);
				var lista = new CADDatoArrayMgd();
				foreach (Point3DMgd p in pts)
					lista.Add(10, p);
				var dati = new CADDatoArrayMgd();
				dati.Add(8, layer);
				dati.Add((int)CdInterfaceTypes.iPArray, lista);
				if (eu.DrawPolyline(out IPolylineIDMgd id, (int)CCodiceTipoEntita.CODICE_ENTITA_CDLINESTRING, dati) > 0)
					id.SetXData(xdata);
			}
		}

		/// <summary>
		/// The CD-PX-PUNTO blocks of the drawing whose name (PUNTO1) the survey lacks: modo 0 counts them
		/// and lists them among the messages, modo 1 also puts them, as points, in getPuntiDis.
		/// </summary>
		public int AggiornaLibrettoDaDisegno(int modo)
		{
			var sel = new CADDatoArrayMgd();
			var filtro = new CADDatoArrayMgd();
			filtro.Add(0, "INSERT");
			filtro.Add(2, BLOCCO);
			CADFactory.GetEntityUtils().SSGetEntity(sel, "_X", null, null, filtro);
			var presenti = new HashSet<string>(TuttiINomi().Select(x => x.Item1), StringComparer.OrdinalIgnoreCase);
			if (modo == 1)
				puntiDis.liberaPtr();
			int n = 0;
			foreach (CADDatoArrayMgd.CADDato d in sel)
			{
				if (!(d.GetEntityID() is IBlockRefIDMgd b))
					continue;
				var att = new Dictionary<string, string>();
				var tags = new CADDatoArrayMgd();
				tags.Add(2);
				tags.Add(1);
				b.GetAttributes(tags);
				CADDatoArrayMgd t = tags.GetArray(2), v = tags.GetArray(1);
				for (int i = 0; t != null && i < t.GetCount(); i++)
					att[t[i].GetStringa()] = v[i].GetStringa();
				string nome = att.TryGetValue("PUNTO1", out string nm) ? nm : "";
				if (nome == "" || !presenti.Add(nome))
					continue;
				n++;
				Messaggio(string.Format(Diz.TrMsg("Punto {0} del disegno non presente nel libretto"), nome));
				if (modo != 1)
					continue;
				var pt = new CADDatoArrayMgd(10);
				b.GetDato(pt);
				Point3DMgd p = pt[0].GetPunto() ?? new Point3DMgd();
				var np = new Punto();
				np[25130] = nome;
				np.Coordinate(p.x, p.y, p.z);
				if (att.TryGetValue("PUNTO4", out string q) && IsNum(q)) np[25135] = q;
				if (att.TryGetValue("PUNTO5", out string c)) np[25132] = c;
				if (att.TryGetValue("PUNTO6", out string no)) np[25136] = no;
				if (att.TryGetValue("PUNTO0", out string s) && s != "") np[25137] = "Resources\\Symbols\\" + s + ".png";
				puntiDis.addNew(np);
			}
			return n;
		}

		// --- points added, moved, removed ---

		/// <summary>
		/// Registers a point with coordinates in the field book: a reading from the station chosen (from
		/// its computed position and orientation, prism height hp), an offset reading from the alignment,
		/// or a GPS baseline from the GPS station (the point at lat, lon, elev); isStaz / isStazGps also
		/// make it a station (instrument height hs) or a GPS station (antenna ha).
		/// </summary>
		public int PNT_AggiungiPunto(ITO_Punto punto, IGroupMember stazione, IGroupMember stazioneGps, IGroupMember allineamento, double hp, double ha,
			double hs, int isStaz, int isStazGps, double lat, double lon, double elev, int tipo = 0)
		{
			Punto p = (Punto)punto;
			int r = Collega(p, stazione?.getContenuto() as OggettoTO ?? stazioneGps?.getContenuto() as OggettoTO ?? allineamento?.getContenuto() as OggettoTO, hp, ha, lat, lon, elev);
			if (isStaz == 1)
			{
				var s = new Stazione();
				s[25001] = p.Nome;
				s[25002] = Math.Max(hs, 0);
				stazioni.addNew(s);
				posizioni[p.Nome] = new Pos(Num(p.S(25133)), Num(p.S(25134)), Num(p.S(25135)));
			}
			if (isStazGps == 1 && lat != -1 && lon != -1)
			{
				var g = new StazioneGps();
				g[25201] = p.Nome;
				g[25202] = Math.Max(ha, 0);
				g[25208] = lon;
				g[25209] = lat;
				g[25210] = elev;
				stazioniGps.addNew(g);
			}
			return r;
		}

		/// <summary>The reading that sees the point from a station, GPS station or alignment; 0 when it cannot be made.</summary>
		int Collega(Punto p, OggettoTO da, double hp, double ha, double lat, double lon, double elev)
		{
			double e = Num(p.S(25133)), n = Num(p.S(25134)), q = Num(p.S(25135));
			if (da is Stazione s)
			{
				if (!posizioni.TryGetValue(s.Nome, out Pos ps) || !orientamenti.TryGetValue(s, out double th))
				{
					Messaggio(string.Format(Diz.TrMsg("Stazione {0} non calcolata: punto {1} non collegato"), s.Nome, p.Nome));
					return 0;
				}
				double d = Math.Sqrt((e - ps.E) * (e - ps.E) + (n - ps.N) * (n - ps.N)), dz = q + Math.Max(hp, 0) - (ps.Q ?? 0) - s.R(25002);
				var l = new Lettura();
				l[25020] = p.Nome;
				l[25021] = Geo.Norm(Geo.Azimut(ps.E, ps.N, e, n) - th);
				l[25022] = Math.Atan2(d, dz) / Geo.GON;
				l[25023] = Math.Sqrt(d * d + dz * dz);
				l[25024] = Math.Max(hp, 0);
				l[25025] = p.S(25132);
				l[25026] = p.S(25136);
				l[25027] = p.S(25137);
				s.letture.addNew(l);
			}
			else if (da is Allineamento a)
			{
				Pos pa = Posizione(a.S(25050)), pb = Posizione(a.S(25051));
				double len = pa == null || pb == null ? 0 : Math.Sqrt(Math.Pow(pb.E - pa.E, 2) + Math.Pow(pb.N - pa.N, 2));
				if (len == 0)
				{
					Messaggio(string.Format(Diz.TrMsg("Allineamento {0} - {1} non calcolato"), a.S(25050), a.S(25051)));
					return 0;
				}
				double ue = (pb.E - pa.E) / len, un = (pb.N - pa.N) / len;
				var sq = new Squadro();
				sq[25060] = p.Nome;
				sq[25061] = (e - pa.E) * ue + (n - pa.N) * un;
				sq[25062] = (e - pa.E) * un - (n - pa.N) * ue;
				sq[25064] = p.S(25132);
				sq[25065] = p.S(25136);
				sq[25066] = p.S(25137);
				a.squadri.addNew(sq);
			}
			else if (da is StazioneGps g)
			{
				if (lat == -1 || lon == -1)
				{
					Messaggio(string.Format(Diz.TrMsg("Punto {0}: latitudine e longitudine mancanti"), p.Nome));
					return 0;
				}
				g.lettureGps.addNew(Baseline(g, p.Nome, lon, lat, elev, ha, p.S(25132), p.S(25136), p.S(25137)));
			}
			else
				return 0;
			p[25131] = da.S(da.Campi[0].Codice);
			Messaggio(string.Format(Diz.TrMsg("Punto {0} collegato a {1}"), p.Nome, p.S(25131)));
			return 1;
		}

		internal static LetturaGps Baseline(StazioneGps g, string nome, double lon, double lat, double h, double ha, string codice, string note, string simbolo)
		{
			double[] o = Wgs84.Geocentrico(g.R(25208), g.R(25209), g.R(25210)), x = Wgs84.Geocentrico(lon, lat, h);
			var l = new LetturaGps { Stazione = g };
			l[25240] = nome;
			l[25242] = Math.Max(ha, 0);
			l[25245] = x[0] - o[0];
			l[25246] = x[1] - o[1];
			l[25247] = x[2] - o[2];
			l[25258] = codice;
			l[25241] = note;
			l[25259] = simbolo;
			return l;
		}

		/// <summary>The position of a point: computed, in the coordinates table or known.</summary>
		Pos Posizione(string nome)
		{
			if (posizioni.TryGetValue(nome, out Pos p))
				return p;
			Punto pt = Membri<Punto>(punti).FirstOrDefault(x => x.Nome == nome && IsNum(x.S(25133)) && IsNum(x.S(25134)));
			if (pt != null)
				return new Pos(Num(pt.S(25133)), Num(pt.S(25134)), IsNum(pt.S(25135)) ? Num(pt.S(25135)) : (double?)null);
			return PuntiNotiPos().TryGetValue(nome, out p) ? p : null;
		}

		int TogliLetture(string nome)
		{
			int n = 0;
			foreach (var g in Membri<Stazione>(stazioni).Select(s => s.letture).Concat(Membri<Allineamento>(allineamenti).Select(a => a.squadri))
				.Concat(Membri<StazioneGps>(stazioniGps).Select(s => s.lettureGps)))
				foreach (IGroupMember m in g)
					if (((OggettoTO)m.getContenuto()).S(((OggettoTO)m.getContenuto()).Campi[0].Codice) == nome)
						n += g.Remove(m);
			return n;
		}

		/// <summary>Removes a point from the coordinates and every reading that measures it.</summary>
		public int PNT_EliminaPunto(int modo, IGroupMember punto)
		{
			string nome = ((OggettoTO)punto.getContenuto()).S(25130);
			punti.Remove(punto);
			int n = TogliLetture(nome);
			Messaggio(string.Format(Diz.TrMsg("Punto {0} eliminato con {1} letture"), nome, n));
			return 1;
		}

		/// <summary>A point's coordinates changed: the readings that measure it are made again from them.</summary>
		public int PNT_AggiornaPunto(int modo, IDatiRecord record)
		{
			if (!((record as IGroupMember)?.getContenuto() is Punto p))
				return 0;
			foreach (Stazione s in Membri<Stazione>(stazioni).Where(s => Membri<Lettura>(s.letture).Any(l => l.S(25020) == p.Nome)).ToList())
			{
				Lettura vecchia = Membri<Lettura>(s.letture).First(l => l.S(25020) == p.Nome);
				TogliLetture(p.Nome);
				Collega(p, s, vecchia.R(25024), 0, -1, -1, 0);
			}
			return 1;
		}

		/// <summary>Moves the readings of a point (by name) or of a set of points to another station, GPS station or alignment.</summary>
		public int PNT_CambiaStAll(int modo, string nomePunto, IGroup punti, IGroupMember vistoDa, double ha, double hp)
		{
			var lista = punti != null ? Membri<Punto>(punti).ToList() : Membri<Punto>(this.punti).Where(p => p.Nome == nomePunto).ToList();
			int n = 0;
			foreach (Punto p in lista)
			{
				TogliLetture(p.Nome);
				n += Collega(p, vistoDa.getContenuto() as OggettoTO, hp, ha, -1, -1, 0);
			}
			return n;
		}

		/// <summary>
		/// A field book from coordinates: each station of the list (name, instrument height; its position
		/// from the coordinates) reads, with orientation 0 and prism height hp, the points its own
		/// readings name, else every other point. The readings are rounded to the resolutions
		/// 26160-26162 (none when 0). Unless adding, the existing stations are replaced.
		/// </summary>
		public int PNT_GeneraLibretto(IGroup stazioni, double hp, bool aggiungi = false)
		{
			if (!aggiungi)
				this.stazioni.liberaPtr();
			Func<double, double, double> arrot = (v, r) => r > 0 ? Math.Round(v / r) * r : v;
			int n = 0;
			foreach (Stazione s in Membri<Stazione>(stazioni))
			{
				Pos ps = Posizione(s.Nome);
				if (ps == null)
				{
					Messaggio(string.Format(Diz.TrMsg("Stazione {0}: coordinate mancanti"), s.Nome));
					continue;
				}
				var nomi = Membri<Lettura>(s.letture).Select(l => l.S(25020)).ToList();
				var nuova = new Stazione();
				foreach (Campo c in s.Campi) nuova[c.Codice] = s[c.Codice];
				foreach (Punto p in Membri<Punto>(this.punti).Where(p => p.Nome != s.Nome && (nomi.Count == 0 || nomi.Contains(p.Nome))))
				{
					Pos pp = Posizione(p.Nome);
					if (pp == null) continue;
					double d = Math.Sqrt(Math.Pow(pp.E - ps.E, 2) + Math.Pow(pp.N - ps.N, 2)), dz = (pp.Q ?? 0) + hp - (ps.Q ?? 0) - s.R(25002);
					var l = new Lettura();
					l[25020] = p.Nome;
					l[25021] = arrot(Geo.Azimut(ps.E, ps.N, pp.E, pp.N), R(26160));
					l[25022] = arrot(Math.Atan2(d, dz) / Geo.GON, R(26161));
					l[25023] = arrot(Math.Sqrt(d * d + dz * dz), R(26162));
					l[25024] = hp;
					l[25025] = p.S(25132);
					l[25026] = p.S(25136);
					l[25027] = p.S(25137);
					nuova.letture.addNew(l);
					n++;
				}
				this.stazioni.addNew(nuova);
			}
			impGen[25118] = "NO";
			Messaggio(string.Format(Diz.TrMsg("Libretto generato: {0} letture"), n));
			return n;
		}

		// --- transformations of the coordinates ---

		/// <summary>0 (with a message) when there are no coordinates to transform.</summary>
		public int PNT_controlloTrasformazioni(int verso)
		{
			if (punti.isEmpty() != 0)
			{
				Messaggio(Diz.TrMsg("Nessuna coordinata da trasformare"));
				return 0;
			}
			return 1;
		}

		void Trasforma(Func<double, double, double, (double, double, double)> f)
		{
			foreach (Punto p in Membri<Punto>(punti).Where(p => IsNum(p.S(25133)) && IsNum(p.S(25134))))
			{
				var t = f(Num(p.S(25133)), Num(p.S(25134)), Num(p.S(25135)));
				bool q = p.S(25135).Trim() != "";
				p.Coordinate(t.Item1, t.Item2, t.Item3);
				if (!q) p[25135] = "";
			}
			posizioni.Clear();
		}

		/// <summary>E' = Tx + E cos a - N sin a, N' = Ty + E sin a + N cos a, Q' = Q + Tz (a counter-clockwise, gon).</summary>
		public void PNT_Trasformazioni_Rototralsazione()
		{
			double a = R(26169) * Geo.GON, c = Math.Cos(a), s = Math.Sin(a);
			Trasforma((e, n, q) => (R(26166) + e * c - n * s, R(26167) + e * s + n * c, q + R(26168)));
		}

		/// <summary>
		/// From the 3D frame tangent at the origin (26170-26172) to the tangent sphere of radius R
		/// (25121) at the reference height (25126): a point keeps its azimuth from the origin, its
		/// distance becomes the arc on the sphere, its height the height above the sphere.
		/// </summary>
		public void PNT_Trasformazioni_ProiezDal()
		{
			double r = datiAmb.R(25121), rr = r + datiAmb.R(25126), x0 = R(26170), y0 = R(26171), z0 = R(26172);
			Trasforma((e, n, q) =>
			{
				double de = e - x0, dn = n - y0, dz = q - z0 + r, rho = Math.Sqrt(de * de + dn * dn), raggio = Math.Sqrt(rho * rho + dz * dz);
				double s = rr * Math.Atan2(rho, dz), k = rho > 0 ? s / rho : 1;
				return (x0 + de * k, y0 + dn * k, raggio - r + z0);
			});
		}

		/// <summary>The inverse of PNT_Trasformazioni_ProiezDal.</summary>
		public void PNT_Trasformazioni_ProiezNel()
		{
			double r = datiAmb.R(25121), rr = r + datiAmb.R(25126), x0 = R(26170), y0 = R(26171), z0 = R(26172);
			Trasforma((e, n, q) =>
			{
				double de = e - x0, dn = n - y0, s = Math.Sqrt(de * de + dn * dn), teta = s / rr, raggio = q - z0 + r;
				double rho = raggio * Math.Sin(teta), k = s > 0 ? rho / s : 1;
				return (x0 + de * k, y0 + dn * k, raggio * Math.Cos(teta) - r + z0);
			});
		}
	}
}
