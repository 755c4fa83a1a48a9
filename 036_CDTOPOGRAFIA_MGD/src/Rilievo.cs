using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace CDTOPOGRAFIA_MGD
{
	/// <summary>
	/// A survey field book: stations and readings, alignments, GPS stations, known points, points,
	/// levelling, lines, contours and traverses, with its settings; read and written as .lll (one
	/// record a line, "TAG|value|value...", children after their parent) or .xml.
	/// </summary>
	internal partial class Rilievo : OggettoTO, ITO_Rilievo
	{
		static readonly Campo[] campi =
		{
			Campo.S(26036, "Nome"), Campo.S(26078, "File"), Campo.S(26037, "Piano quotato"),
			Campo.R(26166, "Traslazione Est", 0, "m"), Campo.R(26167, "Traslazione Nord", 0, "m"), Campo.R(26168, "Traslazione quota", 0, "m"),
			Campo.R(26169, "Rotazione", 0, "gon", 4), Campo.R(26170, "Origine Est", 0, "m"), Campo.R(26171, "Origine Nord", 0, "m"),
			Campo.R(26172, "Origine quota", 0, "m"), Campo.R(26160, "Risoluzione angolare", 0, "gon", 4), Campo.R(26161, "Risoluzione zenitale", 0, "gon", 4),
			Campo.R(26162, "Risoluzione distanze", 0, "m")
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_RILIEVO;
		protected override int Accettato => ACCETTATO_SCHEDA;
		protected override IEnumerable<int> CodiciPer(int richiedente) =>
			richiedente == (int)WDictionaryDataID.RilievoDictionaryCD_ID ? new[] { 26160, 26161, 26162 } : new[] { 26036, 26037 };

		internal CDGroup stazioni = Gruppo(CD_CLASS_MGD.CD_CLS_STAZIONE, "Stazioni");
		internal CDGroup stazioniGps = Gruppo(CD_CLASS_MGD.CD_CLS_STAZIONE_GPS, "Stazioni Gps");
		internal CDGroup allineamenti = Gruppo(CD_CLASS_MGD.CD_CLS_ALLINEAMENTO, "Allineamenti");
		internal CDGroup puntiNoti = Gruppo(CD_CLASS_MGD.CD_CLS_PUNTO_NOTO, "Punti noti");
		internal CDGroup punti = Gruppo(CD_CLASS_MGD.CD_CLS_PUNTO, "Coordinate");
		internal CDGroup livellazioni = Gruppo(CD_CLASS_MGD.CD_CLS_LIVELLAZIONE, "Livellazioni");
		internal CDGroup linee = Gruppo(CD_CLASS_MGD.CD_CLS_LINEA, "Linee");
		internal CDGroup poligonali = Gruppo(CD_CLASS_MGD.CD_CLS_POLIGONALE, "Poligonali");
		internal CDGroup contorni = Gruppo(CD_CLASS_MGD.CD_CLS_CONTORNO, "Contorni");
		internal CDGroup messaggi = Gruppo(CD_CLASS_MGD.CD_CLS_MESSAGGIO, "Messaggi");
		internal CDGroup risultati = Gruppo(CD_CLASS_MGD.CD_CLS_PUNTO, "Risultati del calcolo");
		internal CDGroup puntiDis = Gruppo(CD_CLASS_MGD.CD_CLS_PUNTO, "Punti dal disegno");
		internal CDGroup elencoPunti = Gruppo(CD_CLASS_MGD.CD_CLS_IDENTIFICATIVO_VERTICE, "Elenco punti");
		internal CDGroup elencoCodici = Gruppo(CD_CLASS_MGD.CD_CLS_CODICE, "Codici");
		internal ImpostazioniGenerali impGen = new ImpostazioniGenerali();
		internal ParametriCalcolo parCalc = new ParametriCalcolo();
		internal DatiAmbientali datiAmb = new DatiAmbientali();
		internal DatiPregeo datiPregeo = new DatiPregeo();
		internal ImpostazioniDisegno datiDisegno = new ImpostazioniDisegno();
		internal GenAutoDaCodici genAuto = new GenAutoDaCodici();
		internal Strumenti strumenti;

		public IGroup getStazioni() => stazioni;
		public IGroup getStazioniGps() => stazioniGps;
		public IGroup getAllineamenti() => allineamenti;
		public IGroup getPuntiNoti() => puntiNoti;
		public IGroup getPunti() => punti;
		public IGroup getMisureLivellazione() => livellazioni;
		public IGroup getLinee() => linee;
		public IGroup getPoligonali() => poligonali;
		public IGroup getContorni() => contorni;
		public IGroup getMessaggi() => messaggi;
		public IGroup getRisultatiCalcolo() => risultati;
		public IGroup getPuntiDis() => puntiDis;
		public IGroup getElencoPunti_PLC() => elencoPunti;
		public IGroup getElencoCodici() => elencoCodici;
		public ITO_Dati_Ambientali_Geodetici getDati_Ambientali_Geodetici() => datiAmb;
		public ITO_Impostazioni_Disegno getImpostazioni_Disegno() => datiDisegno;
		public ITO_Dati_Generali_Pregeo getDati_Generali_Pregeo() => datiPregeo;
		public ITO_Impostazioni_Generali getImpostazioni_Generali() => impGen;
		public ITO_Parametri_Calcolo getParametri_Calcolo() => parCalc;
		public ITO_GenAutoLineeContorni_daCodici getGenAutoDaCodici() => genAuto;

		internal string Nome => S(26036);
		internal bool Elaborato => impGen.S(25118) == "OK";

		internal void Messaggio(string testo) => messaggi.addNew(new Messaggio(testo));

		// --- files ---

		/// <summary>Record tags of the field book file, with the tag of the parent record they follow.</summary>
		static readonly (string tag, Type tipo, string padre)[] Tracciato =
		{
			("ST", typeof(Stazione), null), ("LT", typeof(Lettura), "ST"), ("AL", typeof(Allineamento), null), ("SQ", typeof(Squadro), "AL"),
			("SG", typeof(StazioneGps), null), ("LG", typeof(LetturaGps), "SG"), ("PN", typeof(PuntoNoto), null), ("PT", typeof(Punto), null),
			("LV", typeof(Livellazione), null), ("LI", typeof(Linea), null), ("VL", typeof(IdentificativoVertice), "LI"),
			("CO", typeof(Contorno), null), ("VC", typeof(IdentificativoVertice), "CO"), ("PO", typeof(Poligonale), null), ("VP", typeof(IdentificativoVertice), "PO")
		};

		IEnumerable<(string tag, OggettoTO o)> Impostazioni() =>
			new (string, OggettoTO)[] { ("RIL", this), ("IMP", impGen), ("PAR", parCalc), ("AMB", datiAmb), ("DIS", datiDisegno), ("PRG", datiPregeo), ("GEN", genAuto) };

		IGroup GruppoDi(string tag, OggettoTO padre)
		{
			switch (tag)
			{
				case "ST": return stazioni;
				case "AL": return allineamenti;
				case "SG": return stazioniGps;
				case "PN": return puntiNoti;
				case "PT": return punti;
				case "LV": return livellazioni;
				case "LI": return linee;
				case "CO": return contorni;
				case "PO": return poligonali;
				case "LT": return (padre as Stazione)?.letture;
				case "SQ": return (padre as Allineamento)?.squadri;
				case "LG": return (padre as StazioneGps)?.lettureGps;
				default: return (padre as Linea)?.vertici ?? (padre as Contorno)?.vertici ?? (padre as Poligonale)?.vertici;
			}
		}

		/// <summary>Every record in file order: (tag, object), children right after their parent.</summary>
		IEnumerable<(string tag, OggettoTO o)> Records()
		{
			foreach (var t in Tracciato.Where(x => x.padre == null))
				foreach (OggettoTO o in Membri<OggettoTO>(GruppoDi(t.tag, null)))
				{
					yield return (t.tag, o);
					foreach (var f in Tracciato.Where(x => x.padre == t.tag))
						foreach (OggettoTO c in Membri<OggettoTO>(GruppoDi(f.tag, o)))
							yield return (f.tag, c);
				}
		}

		void Svuota()
		{
			foreach (CDGroup g in new[] { stazioni, stazioniGps, allineamenti, puntiNoti, punti, livellazioni, linee, poligonali, contorni, messaggi, risultati })
				g.liberaPtr();
		}

		/// <summary>Adds a record read from a file to its table (children to the last parent read).</summary>
		void Aggiungi(string tag, Func<OggettoTO, OggettoTO> leggi, Dictionary<string, OggettoTO> ultimo)
		{
			var t = Tracciato.FirstOrDefault(x => x.tag == tag);
			if (t.tag == null)
			{
				OggettoTO imp = Impostazioni().FirstOrDefault(x => x.tag == tag).o;
				if (imp != null)
					leggi(imp);
				return;
			}
			OggettoTO padre = null;
			if (t.padre != null && !ultimo.TryGetValue(t.padre, out padre))
				return;
			OggettoTO o = leggi((OggettoTO)Activator.CreateInstance(t.tipo));
			if (o is LetturaGps lg)
				lg.Stazione = padre as StazioneGps;
			GruppoDi(tag, padre).addNew(o);
			ultimo[tag] = o;
		}

		public int LeggiFileRilievo(string file, ITO_Strumenti strumenti)
		{
			Svuota();
			var ultimo = new Dictionary<string, OggettoTO>();
			if (File.Exists(file))
				foreach (string riga in File.ReadAllLines(file, Encoding.UTF8))
				{
					string[] c = riga.Split('|');
					if (c.Length > 1)
						Aggiungi(c[0].Trim(), o => { o.LeggiRiga(c, 1); return o; }, ultimo);
				}
			else
				Messaggio(Diz.TrMsg("File non trovato: ") + file);
			this[26078] = file;
			Inizializza(strumenti);
			return File.Exists(file) ? 1 : 0;
		}

		public int ScriviFileRilievoLLL(string file, int modo)
		{
			var sb = new StringBuilder("CDRILIEVO|1\r\n");
			foreach (var r in Impostazioni().Concat(Records()))
				sb.Append(r.tag).Append('|').Append(r.o.Riga()).Append("\r\n");
			File.WriteAllText(file, sb.ToString(), Encoding.UTF8);
			return 1;
		}

		public int ScriviFileRilievoXML(string file, int modo)
		{
			var root = new XElement("CDRilievo");
			var padri = new Dictionary<string, XElement>();
			foreach (var r in Impostazioni().Concat(Records()))
			{
				var x = new XElement(r.tag, r.o.Campi.Select(c => new XAttribute("c" + c.Codice, Scrivi(r.o[c.Codice]))));
				string padre = Tracciato.FirstOrDefault(t => t.tag == r.tag).padre;
				(padre != null ? padri[padre] : root).Add(x);
				padri[r.tag] = x;
			}
			new XDocument(root).Save(file);
			return 1;
		}

		/// <summary>A survey read from an .xml file (CDRilievoFactory.AllocaFromXml).</summary>
		internal static Rilievo DaXml(string file)
		{
			var r = new Rilievo();
			var ultimo = new Dictionary<string, OggettoTO>();
			if (File.Exists(file))
				foreach (XElement x in XDocument.Load(file).Root.Descendants())
					r.Aggiungi(x.Name.LocalName, o =>
					{
						foreach (XAttribute a in x.Attributes())
						{
							Campo c = o.campo(int.TryParse(a.Name.LocalName.Substring(1), out int k) ? k : 0);
							if (c != null)
								o[c.Codice] = Leggi(c, a.Value);
						}
						return o;
					}, ultimo);
			return r;
		}

		/// <summary>Takes the instruments and gives the survey its name (from the file) when it has none.</summary>
		public void Inizializza(ITO_Strumenti strumenti)
		{
			this.strumenti = strumenti as Strumenti;
			if (Nome == "" && S(26078) != "")
				this[26036] = Path.GetFileNameWithoutExtension(S(26078).Replace('\\', Path.DirectorySeparatorChar));
			foreach (StazioneGps sg in Membri<StazioneGps>(stazioniGps))
				foreach (LetturaGps lg in Membri<LetturaGps>(sg.lettureGps))
					lg.Stazione = sg;
		}

		protected override void Modificato(int codice)
		{
			if (codice == 26078)
				Inizializza(strumenti);
		}

		protected override void CopiaFigli()
		{
			foreach (var f in GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(f => f.FieldType == typeof(CDGroup)))
				f.SetValue(this, CopiaGruppo((CDGroup)f.GetValue(this)));
			impGen = (ImpostazioniGenerali)impGen.getCopia();
			parCalc = (ParametriCalcolo)parCalc.getCopia();
			datiAmb = (DatiAmbientali)datiAmb.getCopia();
			datiPregeo = (DatiPregeo)datiPregeo.getCopia();
			datiDisegno = (ImpostazioniDisegno)datiDisegno.getCopia();
			genAuto = (GenAutoDaCodici)genAuto.getCopia();
		}

		public override void liberaPtr() => Svuota();

		// --- references and lists ---

		/// <summary>
		/// A record was added to a table: a new measure or known point means the survey needs computing
		/// again (coordinates, lines and contours do not); GPS baselines learn their station.
		/// </summary>
		public void AggiornaPTR(int tipo, IDatiRecord record)
		{
			if (!new[] { CD_CLASS_MGD.CD_CLS_PUNTO, CD_CLASS_MGD.CD_CLS_LINEA, CD_CLASS_MGD.CD_CLS_CONTORNO, CD_CLASS_MGD.CD_CLS_POLIGONALE, CD_CLASS_MGD.CD_CLS_IDENTIFICATIVO_VERTICE }.Contains(tipo))
				impGen[25118] = "NO";
			AggiornaPTR_All();
		}

		public void AggiornaPTR_All()
		{
			Inizializza(strumenti);
		}

		/// <summary>The list of every point name of the survey (known points, stations, readings, points), each once.</summary>
		public void PLC_LoadElencoPunti()
		{
			elencoPunti.liberaPtr();
			var visti = new HashSet<string>();
			foreach (var (nome, p) in TuttiINomi())
				if (nome != "" && visti.Add(nome))
				{
					var v = new IdentificativoVertice();
					v[25843] = nome;
					if (p != null)
					{
						v[26100] = p.S(25133) != "" ? p.S(25133) : p.S(25073);
						v[26101] = p.S(25134) != "" ? p.S(25134) : p.S(25074);
						v[26102] = p.S(25135) != "" ? p.S(25135) : p.S(25075);
					}
					elencoPunti.addNew(v);
				}
		}

		IEnumerable<(string, OggettoTO)> TuttiINomi()
		{
			foreach (PuntoNoto p in Membri<PuntoNoto>(puntiNoti)) yield return (p.S(25070), p);
			foreach (Punto p in Membri<Punto>(punti)) yield return (p.S(25130), p);
			foreach (Stazione s in Membri<Stazione>(stazioni))
			{
				yield return (s.Nome, null);
				foreach (Lettura l in Membri<Lettura>(s.letture)) yield return (l.S(25020), null);
			}
			foreach (Allineamento a in Membri<Allineamento>(allineamenti))
				foreach (Squadro q in Membri<Squadro>(a.squadri)) yield return (q.S(25060), null);
		}

		/// <summary>The codes used in the field book, each once.</summary>
		public void LoadElencoCodici()
		{
			elencoCodici.liberaPtr();
			var codici = Membri<Stazione>(stazioni).SelectMany(s => Membri<Lettura>(s.letture)).Select(l => l.S(25025))
				.Concat(Membri<Punto>(punti).Select(p => p.S(25132))).Where(c => c != "").Distinct();
			foreach (string c in codici)
			{
				var cod = new Codice();
				cod[26093] = c;
				elencoCodici.addNew(cod);
			}
		}
	}
}
