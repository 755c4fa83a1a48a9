using System;
using System.Collections.Generic;
using System.Linq;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;

namespace CDTOPOGRAFIA_MGD
{
	/// <summary>A station of the field book: its name, instrument height, instrument and its readings.</summary>
	internal class Stazione : OggettoTO, ITO_Stazione
	{
		static readonly Campo[] campi =
		{
			Campo.S(25001, "Nome"), Campo.R(25002, "Altezza strumento", 0, "m"), Campo.S(25006, "Strumento"),
			Campo.S(25003, "Codice"), Campo.S(25004, "Note"), Campo.Sim(25005)
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_STAZIONE;
		internal CDGroup letture = Gruppo(CD_CLASS_MGD.CD_CLS_LETTURA, "Letture");
		public IGroup getLetture() => letture;
		protected override void CopiaFigli() { letture = CopiaGruppo(letture); }
		internal string Nome => S(25001);

		/// <summary>Adds an increment (gon) to the horizontal angle of every reading.</summary>
		public void OrientaLetture(double incremento)
		{
			foreach (Lettura l in Membri<Lettura>(letture))
				l[25021] = Geo.Norm(l.R(25021) + incremento);
		}

		/// <summary>
		/// Merges each flagged reading with the next flagged reading of the same point (face left and
		/// face right): Hz = mean of Hz1 and Hz2-200, V = mean of V1 and 400-V2, mean distance.
		/// </summary>
		public void AccorpaDR()
		{
			List<IGroupMember> membri = letture.Cast<IGroupMember>().ToList();
			for (int i = 0; i + 1 < membri.Count; i++)
			{
				Lettura a = (Lettura)membri[i].getContenuto(), b = (Lettura)membri[i + 1].getContenuto();
				if (!a.FlagDR || !b.FlagDR || a.S(25020) != b.S(25020))
					continue;
				a[25021] = Geo.Norm(a.R(25021) + Geo.Diff(b.R(25021) - 200, a.R(25021)) / 2);
				a[25022] = (a.R(25022) + 400 - b.R(25022)) / 2;
				a[25023] = (a.R(25023) + b.R(25023)) / 2;
				a.FlagDR = false;
				letture.Remove(membri[i + 1]);
				membri.RemoveAt(i + 1);
			}
			foreach (Lettura l in Membri<Lettura>(letture))
				l.FlagDR = false;
		}
	}

	/// <summary>A reading from a station: horizontal and zenith angle (gon), slope distance, prism height.</summary>
	internal class Lettura : OggettoTO, ITO_Lettura
	{
		public const double DB_NON_CALCOLATO = -999999.0;
		static readonly Campo[] campi =
		{
			Campo.S(25020, "Nome"), Campo.R(25021, "Angolo azimutale", 0, "gon", 4), Campo.R(25022, "Angolo zenitale", 100, "gon", 4),
			Campo.R(25023, "Distanza inclinata", 0, "m"), Campo.R(25024, "Altezza prisma", 0, "m"), Campo.S(25025, "Codice"),
			Campo.S(25026, "Note"), Campo.Sim(25027), Campo.S(25028, "Errori").Btn()
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_LETTURA;
		internal double[] errori = Enumerable.Repeat(DB_NON_CALCOLATO, 6).ToArray();
		internal bool FlagDR;

		public double GetErrore(int tipo) => tipo >= 0 && tipo < errori.Length ? errori[tipo] : DB_NON_CALCOLATO;
		public void ActivateFalgDR() { FlagDR = true; }

		/// <summary>Halves the horizontal angle (1) or the zenith angle (0), for angles read twice.</summary>
		public void Diff_AzimuthZenit(int azimut)
		{
			int c = azimut == 1 ? 25021 : 25022;
			this[c] = R(c) / 2;
		}
		protected override void CopiaFigli() { errori = (double[])errori.Clone(); }
	}

	/// <summary>An alignment between two points, with its offset readings (squadri).</summary>
	internal class Allineamento : OggettoTO, ITO_Allineamento
	{
		static readonly Campo[] campi = { Campo.S(25050, "Punto iniziale"), Campo.S(25051, "Punto finale"), Campo.S(25052, "Note") };
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_ALLINEAMENTO;
		internal CDGroup squadri = Gruppo(CD_CLASS_MGD.CD_CLS_SQUADRO, "Squadri");
		public IGroup getSquadri() => squadri;
		protected override void CopiaFigli() { squadri = CopiaGruppo(squadri); }
	}

	/// <summary>A point measured from an alignment: distance along it (progressiva) and offset to the right.</summary>
	internal class Squadro : OggettoTO
	{
		static readonly Campo[] campi =
		{
			Campo.S(25060, "Nome"), Campo.R(25061, "Progressiva", 0, "m"), Campo.R(25062, "Distanza", 0, "m"),
			Campo.S(25064, "Codice"), Campo.S(25065, "Note"), Campo.Sim(25066)
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_SQUADRO;
	}

	/// <summary>A GPS station: position (lon, lat, h in degrees and metres), antenna height, its baselines.</summary>
	internal class StazioneGps : OggettoTO, ITO_StazioneGps
	{
		static readonly Campo[] campi =
		{
			Campo.S(25201, "Nome"), Campo.R(25202, "Altezza antenna", 0, "m"), Campo.S(25206, "Codice"), Campo.S(25203, "Note"),
			Campo.Sim(25207), Campo.R(25208, "Longitudine", 0, "°", 8), Campo.R(25209, "Latitudine", 0, "°", 8), Campo.R(25210, "Quota ellissoidica", 0, "m")
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_STAZIONE_GPS;
		internal CDGroup lettureGps = Gruppo(CD_CLASS_MGD.CD_CLS_LETTURA_GPS, "Letture Gps");
		public IGroup getLettureGps() => lettureGps;
		protected override void CopiaFigli() { lettureGps = CopiaGruppo(lettureGps); }

		/// <summary>26012: the position as a point (lon, lat, h).</summary>
		public override int getDato(int tipo_dato, DatoMgd d)
		{
			if (tipo_dato != 26012)
				return base.getDato(tipo_dato, d);
			d.punto = new Point3DMgd(R(25208), R(25209), R(25210));
			return (int)DatoMgd.RES.DATO_OK;
		}
	}

	/// <summary>A GPS baseline: the vector to the point (geocentric dX, dY, dZ), its variances and covariances.</summary>
	internal class LetturaGps : OggettoTO, ITO_LetturaGps
	{
		static readonly Campo[] campi =
		{
			Campo.S(25240, "Nome"), Campo.R(25242, "Altezza antenna", 0, "m"), Campo.S(25258, "Codice"), Campo.S(25241, "Note"), Campo.Sim(25259),
			Campo.R(25245, "dX", 0, "m", 4), Campo.R(25246, "dY", 0, "m", 4), Campo.R(25247, "dZ", 0, "m", 4),
			Campo.P(25243, "Varianze"), Campo.P(25244, "Covarianze")
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_LETTURA_GPS;
		internal StazioneGps Stazione;

		/// <summary>26017: the point reached (lon, lat, h) from the station's position and the baseline.</summary>
		public override int getDato(int tipo_dato, DatoMgd d)
		{
			if (tipo_dato != 26017)
				return base.getDato(tipo_dato, d);
			d.punto = Stazione == null ? new Point3DMgd() : Wgs84.Somma(Stazione, R(25245), R(25246), R(25247));
			return (int)DatoMgd.RES.DATO_OK;
		}
	}

	/// <summary>A known point (punto noto, e.g. a cadastral fiducial point).</summary>
	internal class PuntoNoto : OggettoTO, ITO_Punto_Noto
	{
		static readonly Campo[] campi =
		{
			Campo.S(25070, "Nome"), Campo.S(25071, "Descrizione"), Campo.S(25072, "Codice"), Campo.N(25073, "Est"), Campo.N(25074, "Nord"),
			Campo.N(25075, "Quota"), Campo.S(25076, "Note"), Campo.S(25077, "Attendibilità"), Campo.Sim(25078), Campo.S(25079, "Allegato")
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_PUNTO_NOTO;
	}

	/// <summary>A point with coordinates: computed, typed or taken from the drawing.</summary>
	internal class Punto : OggettoTO, ITO_Punto
	{
		static readonly Campo[] campi =
		{
			Campo.S(25130, "Nome"), Campo.S(25131, "Misurato da").RO(), Campo.S(25132, "Codice"), Campo.N(25133, "Est"), Campo.N(25134, "Nord"),
			Campo.N(25135, "Quota"), Campo.S(25136, "Note"), Campo.Sim(25137)
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_PUNTO;
		internal string Nome => S(25130);
		internal void Coordinate(double e, double n, double q)
		{
			this[25133] = e.ToString("0.000", Inv);
			this[25134] = n.ToString("0.000", Inv);
			this[25135] = q.ToString("0.000", Inv);
		}
	}

	internal class Linea : OggettoTO, ITO_Linea
	{
		static readonly Campo[] campi = { Campo.S(25840, "Nome"), Campo.S(25841, "Codice"), Campo.S(25842, "Note") };
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_LINEA;
		internal CDGroup vertici = Gruppo(CD_CLASS_MGD.CD_CLS_IDENTIFICATIVO_VERTICE, "Vertici");
		public IGroup getVertici_linea() => vertici;
		protected override void CopiaFigli() { vertici = CopiaGruppo(vertici); }
	}

	internal class Contorno : OggettoTO, ITO_Contorno
	{
		static readonly Campo[] campi = { Campo.S(25941, "Nome"), Campo.S(25940, "Descrizione"), Campo.S(25942, "Note") };
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_CONTORNO;
		internal CDGroup vertici = Gruppo(CD_CLASS_MGD.CD_CLS_IDENTIFICATIVO_VERTICE, "Vertici");
		public IGroup getVertici_contorno() => vertici;
		protected override void CopiaFigli() { vertici = CopiaGruppo(vertici); }
	}

	internal class Poligonale : OggettoTO, ITO_Poligonale
	{
		static readonly Campo[] campi = { Campo.S(25090, "Nome"), Campo.S(25091, "Descrizione") };
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_POLIGONALE;
		internal CDGroup vertici = Gruppo(CD_CLASS_MGD.CD_CLS_IDENTIFICATIVO_VERTICE, "Vertici");
		public IGroup getVertici_poligonale() => vertici;
		protected override void CopiaFigli() { vertici = CopiaGruppo(vertici); }
	}

	/// <summary>A vertex of a line, contour or traverse, or an entry of the survey's point list: a point name.</summary>
	internal class IdentificativoVertice : OggettoTO, ITO_Identificativo_Vertice
	{
		static readonly Campo[] campi =
		{
			Campo.S(25843, "Punto").Btn(), Campo.L(26057, "Colore", "Nero", "Rosso", "Verde"), Campo.Sim(25095),
			Campo.N(26100, "Est").RO(), Campo.N(26101, "Nord").RO(), Campo.N(26102, "Quota").RO()
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_IDENTIFICATIVO_VERTICE;
		protected override int Alias(int codice) => codice == 25943 || codice == 25093 || codice == 26099 ? 25843 : codice;
		protected override IEnumerable<int> CodiciPer(int richiedente) =>
			richiedente == 27010 ? new[] { 25843 } : richiedente == 27001 ? new[] { 25943, 26057 }
			: richiedente == 0 ? new[] { 26099, 26100, 26101, 26102 } : new[] { 25093, 25095 };
	}

	/// <summary>A levelling measure: back and fore point, their staff readings and the distance.</summary>
	internal class Livellazione : OggettoTO, ITO_Livellazione
	{
		static readonly Campo[] campi =
		{
			Campo.S(25300, "Punto indietro"), Campo.S(25301, "Punto avanti"), Campo.R(25302, "Lettura indietro", 0, "m", 4),
			Campo.R(25303, "Lettura avanti", 0, "m", 4), Campo.R(25304, "Distanza", 0, "m", 2), Campo.S(25305, "Note")
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_LIVELLAZIONE;
	}

	internal class Messaggio : OggettoTO
	{
		static readonly Campo[] campi = { Campo.S(26040, "Messaggio").RO() };
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_MESSAGGIO;
		public Messaggio(string testo) { this[26040] = testo; }
	}

	/// <summary>A record of the global tables: a GPS archive point (lon, lat) or a TAF fiducial point.</summary>
	internal class RecordTAF : OggettoTO, ITO_RecordTAF
	{
		static readonly Campo[] campi =
		{
			Campo.S(26133, "Nome"), Campo.R(26134, "Longitudine", 0, "°", 8), Campo.R(26135, "Latitudine", 0, "°", 8), Campo.R(26136, "Quota", 0, "m"),
			Campo.S(26137, "Codice"), Campo.S(26138, "Descrizione"), Campo.N(26146, "GDOP"), Campo.N(26147, "RMS"),
			Campo.R(26148, "Altezza antenna", 0, "m"), Campo.S(26139, "Codice TAF"), Campo.R(26141, "Est", 0, "m"), Campo.R(26140, "Nord", 0, "m"),
			Campo.R(26142, "Quota TAF", 0, "m"), Campo.S(26143, "Descrizione TAF"), Campo.S(26144, "Attendibilità"), Campo.S(26145, "Allegato")
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD2_DB_RECORD_TAF;
		protected override IEnumerable<int> CodiciPer(int richiedente) => richiedente == 7006
			? new[] { 26133, 26139, 26141, 26140, 26142, 26143, 26144, 26145 }
			: new[] { 26133, 26134, 26135, 26136, 26137, 26138, 26146, 26147, 26148 };
	}

	internal class Strumento : OggettoTO
	{
		static readonly Campo[] campi =
		{
			Campo.S(26200, "Nome"), Campo.L(26201, "Unità angolare", "Centesimale", "Sessadecimale"),
			Campo.R(26202, "Precisione angolare", 0.0010, "gon", 4), Campo.R(26203, "Precisione distanza", 0.003, "m"), Campo.R(26204, "ppm", 2, "", 1)
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_STRUMENTO;
	}

	/// <summary>A survey code with the note, symbol and layer that go with it.</summary>
	internal class Codice : OggettoTO
	{
		static readonly Campo[] campi = { Campo.S(26093, "Codice"), Campo.S(26095, "Note"), Campo.Sim(26094), Campo.S(26096, "Layer") };
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_CODICE;
	}

	// --- settings of a survey ---

	internal class ImpostazioniGenerali : OggettoTO, ITO_Impostazioni_Generali
	{
		protected override int Accettato => ACCETTATO_SCHEDA;
		static readonly Campo[] campi =
		{
			Campo.S(25118, "Stato elaborazione", "NO").RO(), Campo.B(26034, "Disegna il rilievo alla chiusura", true), Campo.B(26237, "Calcolo avanzato"),
			Campo.S(26050, "Calcolo livellazione geometrica").Btn(), Campo.S(26051, "Calcolo celerimetrico 2D/3D").Btn(),
			Campo.S(26052, "Calcolo livellazione trigonometrica").Btn()
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_IMPOSTAZIONI_RILIEVO;
		/// <summary>The state is written by the engine (and, on a merge, by the dialog).</summary>
		public override int setDato(DatoMgd d)
		{
			if (d.tipo != 25118)
				return base.setDato(d);
			this[25118] = d.stringa;
			return (int)DatoMgd.RES.DATO_OK;
		}
	}

	internal class ParametriCalcolo : OggettoTO, ITO_Parametri_Calcolo
	{
		protected override int Accettato => ACCETTATO_SCHEDA;
		internal const string CON_VERIFICA = "Calcolo con verifica delle tolleranze";
		internal static readonly string[] Compensazioni =
		{
			"Nessuna", "Media delle determinazioni", "Poligonale: Bowditch (proporzionale alle lunghezze)",
			"Poligonale: Transit (proporzionale alle coordinate)", "Poligonale: in parti uguali", "Media pesata con le distanze",
			"Minimi quadrati"
		};
		static readonly Campo[] campi =
		{
			Campo.L(25501, "Modalità di calcolo", CON_VERIFICA, "Calcolo senza verifica"),
			Campo.L(25502, "Compensazione", Compensazioni),
			Campo.L(25504, "Tipo di calcolo", "3D", "2D", "Livellazione"),
			Campo.L(25505, "Riduzione delle distanze 2D", "Nessuna", "Alla quota di riferimento", "Alla quota di riferimento e alla corda"),
			Campo.L(25506, "Riduzione 3D", "Nessuna", "Sfericità e rifrazione", "Sfericità, rifrazione e distanze alla quota di riferimento"),
			Campo.L(25507, "Riduzione cartografica", "Nessuna", "Gauss-Boaga", "UTM"),
			Campo.L(25508, "Tipo di livellazione", "Geometrica", "Trigonometrica"),
			Campo.L(25509, "Riferimento dei punti noti", "Cartografico", "Locale 3D"),
			Campo.L(25510, "Riferimento delle coordinate in uscita", "Cartografico", "Locale 3D"),
			Campo.I(25513, "Numero di iterazioni", 10), Campo.R(25514, "Incremento minimo", 0.0001, "m", 4),
			Campo.B(25515, "Punti misurati più volte: media"), Campo.S(25519, "Cartella tabelle personali").Btn(),
			Campo.L(25518, "Tipo di verifica", "Tolleranze catastali", "Tolleranze dello strumento", "Tolleranze personalizzate"),
			Campo.R(25520, "Errore angolare massimo", 0.0100, "gon", 4), Campo.R(25521, "Errore massimo sulle distanze", 0.05, "m"),
			Campo.R(25522, "Errore massimo sulle quote", 0.05, "m"),
			Campo.B(26187, "Verifica angolare", true), Campo.R(25523, "Tolleranza angolare per stazione", 0.0150, "gon", 4),
			Campo.B(26188, "Verifica lineare", true), Campo.R(25524, "Tolleranza lineare: costante", 0.05, "m"),
			Campo.R(25525, "per la lunghezza", 0.0005, "m/m", 5), Campo.R(25526, "per la radice della lunghezza", 0, "m/√m", 4),
			Campo.R(25527, "per il numero di lati", 0, "m", 3), Campo.R(25528, "Tolleranza lineare massima", 1.0, "m"),
			Campo.L(25530, "Lunghezza per le tolleranze", "Lunghezza della poligonale", "Lunghezza media dei lati"),
			Campo.B(26189, "Verifica altimetrica", true), Campo.R(25529, "Tolleranza altimetrica: costante", 0.02, "m"),
			Campo.R(25531, "per la radice dei km", 0.02, "m/√km", 3), Campo.R(25532, "per i km", 0, "m/km", 3),
			Campo.I(26238, "Calcolo semplificato"),
			Campo.B(25540, "Stati in posizione fissa"), Campo.S(25541, "Codice degli stati"), Campo.L(25542, "Stati identificati", "In note", "In codice")
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_PARAMETRI_CALCOLO;
		protected override IEnumerable<int> CodiciPer(int richiedente)
		{
			switch (richiedente)
			{
				case 26175: return new[] { 25501, 25518, 26187, 25523, 26188, 25524, 25525, 25526, 25527, 25528, 25530, 26189, 25529, 25531, 25532 };
				case 26176: return new[] { 25504, 25505, 25506, 25507, 25508, 25509, 25510 };
				case 26177: return new[] { 25502, 25513, 25514 };
				case 26178: return new[] { 25515, 25519 };
				case 26179: return new[] { 25520, 25521, 25522 };
				case 26081: return new[] { 25508, 26189, 25529, 25531, 25532 };
				case 26180: return new[] { 25540, 25541, 25542 };
				default: return base.CodiciPer(richiedente);
			}
		}

		/// <summary>
		/// The simplified presets: 0 tacheometric 2D, 1 tacheometric 3D, 2 cadastral 2D, 3 cadastral 3D.
		/// Cadastral presets check the tolerances and compensate the traverses.
		/// </summary>
		public void setParametriCalcoloSemplificato(int tipo)
		{
			this[26238] = tipo;
			bool catastale = tipo >= 2, tre = tipo == 1 || tipo == 3;
			this[25504] = tre ? "3D" : "2D";
			this[25501] = catastale ? CON_VERIFICA : "Calcolo senza verifica";
			this[25518] = "Tolleranze catastali";
			this[25502] = catastale ? Compensazioni[2] : Compensazioni[1];
			this[25506] = tre ? "Sfericità e rifrazione" : "Nessuna";
			this[25505] = "Nessuna";
		}
	}

	internal class DatiAmbientali : OggettoTO, ITO_Dati_Ambientali_Geodetici
	{
		protected override int Accettato => ACCETTATO_SCHEDA;
		static readonly Campo[] campi =
		{
			Campo.R(25120, "Coefficiente di rifrazione", 0.13, "", 3), Campo.R(25121, "Raggio terrestre", 6377000, "m", 0),
			Campo.R(25126, "Quota di riferimento", 0, "m"), Campo.L(25125, "Fuso", "Ovest", "Est")
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_DATI_AMBIENTALI;
	}

	internal class DatiPregeo : OggettoTO, ITO_Dati_Generali_Pregeo
	{
		protected override int Accettato => ACCETTATO_SCHEDA;
		static readonly Campo[] campi =
		{
			Campo.S(25100, "Tecnico"), Campo.S(25101, "Comune"), Campo.S(25102, "Foglio"), Campo.S(25103, "Particelle"), Campo.S(25104, "Data"),
			Campo.R(25108, "Quota media", 0, "m").Btn(), Campo.S(25111, "Est medio").Btn(), Campo.S(25112, "Relazione").Btn(),
			Campo.S(25113, "Dati censuari").Btn(), Campo.S(25114, "Rilievo adattato all'estratto").Btn(), Campo.S(25115, "Proposta di aggiornamento").Btn(),
			Campo.S(25116, "File dis/emp").Btn(), Campo.S(25117, "File emp").Btn()
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_DATI_PREGEO;
	}

	internal class ImpostazioniDisegno : OggettoTO, ITO_Impostazioni_Disegno
	{
		protected override int Accettato => ACCETTATO_SCHEDA;
		static readonly Campo[] campi =
		{
			Campo.B(25150, "Libretto con stampa automatica"), Campo.S(25151, "Layer dei punti", "CD-RIL-PUNTI"), Campo.S(25152, "Layer delle stazioni", "CD-RIL-STAZIONI"),
			Campo.S(25153, "Layer delle linee", "CD-RIL-LINEE"), Campo.S(25154, "Layer dei contorni", "CD-RIL-CONTORNI"),
			Campo.B(25156, "Disegna le stazioni", true), Campo.B(25157, "Disegna linee e contorni", true)
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_IMPOSTAZIONI_DISEGNO;
	}

	/// <summary>How lines and contours are built from the points' codes.</summary>
	internal class GenAutoDaCodici : OggettoTO, ITO_GenAutoLineeContorni_daCodici
	{
		protected override int Accettato => ACCETTATO_SCHEDA;
		internal static readonly string[] Opzioni =
		{
			"Unisci solo i punti consecutivi con codice scelto", "Unisci tutti i punti con codice scelto",
			"Unisci tutti i punti consecutivi con codice uguale", "Unisci punti consecutivi fra codici di inizio e fine linee",
			"Unisci punti con codice uguale fra prefisso di inizio e fine linee", "Unisci punti con codice uguale fra suffisso di inizio e fine linee"
		};
		static readonly Campo[] campi =
		{
			Campo.S(26106, "Codici scelti").Btn(), Campo.L(26109, "Opzioni", Opzioni), Campo.S(26107, "Codice di inizio", "I"), Campo.S(26108, "Codice di fine", "F")
		};
		public override Campo[] Campi => campi;
		public override int Classe => CD_CLASS_MGD.CD_CLS_GEN_AUTO;
	}
}
