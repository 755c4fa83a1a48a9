using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;

namespace CDTOPOGRAFIA_MGD
{
	/// <summary>Makes the engine's objects by kind, and surveys from .xml files or from the drawing.</summary>
	public class CDRilievoFactory : ICDFactory
	{
		static readonly Dictionary<int, Type> tipi = new Dictionary<int, Type>
		{
			[CD_CLASS_MGD.CD_CLS_RILIEVO] = typeof(Rilievo), [CD_CLASS_MGD.CD_CLS_STAZIONE] = typeof(Stazione),
			[CD_CLASS_MGD.CD_CLS_LETTURA] = typeof(Lettura), [CD_CLASS_MGD.CD_CLS_ALLINEAMENTO] = typeof(Allineamento),
			[CD_CLASS_MGD.CD_CLS_SQUADRO] = typeof(Squadro), [CD_CLASS_MGD.CD_CLS_STAZIONE_GPS] = typeof(StazioneGps),
			[CD_CLASS_MGD.CD_CLS_LETTURA_GPS] = typeof(LetturaGps), [CD_CLASS_MGD.CD_CLS_PUNTO_NOTO] = typeof(PuntoNoto),
			[CD_CLASS_MGD.CD_CLS_PUNTO] = typeof(Punto), [CD_CLASS_MGD.CD_CLS_LINEA] = typeof(Linea), [CD_CLASS_MGD.CD_CLS_CONTORNO] = typeof(Contorno),
			[CD_CLASS_MGD.CD_CLS_POLIGONALE] = typeof(Poligonale), [CD_CLASS_MGD.CD_CLS_IDENTIFICATIVO_VERTICE] = typeof(IdentificativoVertice),
			[CD_CLASS_MGD.CD_CLS_LIVELLAZIONE] = typeof(Livellazione), [CD_CLASS_MGD.CD2_DB_RECORD_TAF] = typeof(RecordTAF),
			[CD_CLASS_MGD.CD_CLS_STRUMENTO] = typeof(Strumento), [CD_CLASS_MGD.CD_CLS_CODICE] = typeof(Codice),
			[CD_CLASS_MGD.CD_CLS_STRUMENTI] = typeof(Strumenti), [CD_CLASS_MGD.CD_CLS_TABELLE_GLOBALI] = typeof(TabelleGlobali),
			[CD_CLASS_MGD.CD_CLS_RILIEVI] = typeof(Rilievi)
		};

		public ICDObjectMgd AllocaICDObject(int tipo) => tipi.TryGetValue(tipo, out Type t) ? (ICDObjectMgd)Activator.CreateInstance(t) : null;

		public ICDObjectMgd AllocaFromXml(string file) => Rilievo.DaXml(file);

		/// <summary>The surveys kept in the drawing (SalvaDizionarioRilievi); null when it holds none.</summary>
		public ICDObjectMgd AllocaFromCADictionary()
		{
			var dati = new CADDatoArrayMgd();
			if (CADFactory.GetGeneralUtils().GetSym(Rilievi.SIMBOLO, dati) <= 0)
				return null;
			var rilievi = new Rilievi();
			foreach (CADDatoArrayMgd.CADDato d in dati)
			{
				string tmp = Path.GetTempFileName();
				File.WriteAllText(tmp, d.GetStringa(), Encoding.UTF8);
				rilievi.gruppo.addNew(Rilievo.DaXml(tmp));
				File.Delete(tmp);
			}
			return rilievi;
		}
	}

	/// <summary>A set of surveys; saved in the drawing as one CAD symbol item (an .xml text) a survey.</summary>
	internal class Rilievi : OggettoTO, ITO_Rilievi
	{
		internal const string SIMBOLO = "CDRILIEVI";
		public override Campo[] Campi => new Campo[0];
		public override int Classe => CD_CLASS_MGD.CD_CLS_RILIEVI;
		internal CDGroup gruppo = Gruppo(CD_CLASS_MGD.CD_CLS_RILIEVO, "Rilievi");
		public IGroup getRilievi() => gruppo;

		public int SalvaDizionarioRilievi(string file)
		{
			var dati = new CADDatoArrayMgd();
			foreach (Rilievo r in Membri<Rilievo>(gruppo))
			{
				string tmp = Path.GetTempFileName();
				r.ScriviFileRilievoXML(tmp, 1);
				dati.Add(1000, File.ReadAllText(tmp, Encoding.UTF8));
				File.Delete(tmp);
			}
			return CADFactory.GetGeneralUtils().PutSym(SIMBOLO, dati);
		}
	}

	/// <summary>The instruments, kept in &lt;CD&gt;Strumenti.txt: one a line, values separated by '|'.</summary>
	internal class Strumenti : OggettoTO, ITO_Strumenti
	{
		public override Campo[] Campi => new Campo[0];
		public override int Classe => CD_CLASS_MGD.CD_CLS_STRUMENTI;
		internal CDGroup strumenti = Gruppo(CD_CLASS_MGD.CD_CLS_STRUMENTO, "Strumenti");
		public IGroup getStrumenti() => strumenti;
		static string File_ => CADFactory.GetGeneralUtils().GetCDPath() + "Strumenti.txt";

		public int LeggiStrumentiOld()
		{
			strumenti.liberaPtr();
			if (File.Exists(File_))
				foreach (string riga in File.ReadAllLines(File_).Where(r => r.Trim() != ""))
				{
					var s = new Strumento();
					s.LeggiRiga(riga.Split('|'), 0);
					strumenti.addNew(s);
				}
			if (strumenti.isEmpty() != 0)
			{
				var s = new Strumento();
				s[26200] = "Generico";
				strumenti.addNew(s);
			}
			return 1;
		}

		public int ScriviStrumenti()
		{
			File.WriteAllLines(File_, Membri<Strumento>(strumenti).Select(s => s.Riga()));
			return 1;
		}

		/// <summary>Degrees per unit of the instrument named (gon unless it reads sexadecimal degrees).</summary>
		internal double Fattore(string nome)
		{
			Strumento s = Membri<Strumento>(strumenti).FirstOrDefault(x => x.S(26200) == nome);
			return s != null && s.S(26201) == "Sessadecimale" ? 400.0 / 360.0 : 1.0;
		}

		internal Strumento Di(string nome) => Membri<Strumento>(strumenti).FirstOrDefault(x => x.S(26200) == nome) ?? Membri<Strumento>(strumenti).FirstOrDefault();
	}

	/// <summary>
	/// The global tables: survey codes (&lt;CD&gt;Codici.tbs or a chosen .tbs), the GPS point archive
	/// (&lt;CD&gt;ArchivioGPS.txt), the points to read by latitude and longitude, and the TAF points.
	/// </summary>
	internal class TabelleGlobali : OggettoTO, ITO_TabelleGlobali
	{
		public override Campo[] Campi => new Campo[0];
		public override int Classe => CD_CLASS_MGD.CD_CLS_TABELLE_GLOBALI;
		internal CDGroup codici = Gruppo(CD_CLASS_MGD.CD_CLS_CODICE, "Codici");
		internal CDGroup gps = Gruppo(CD2, "Archivio punti GPS");
		internal CDGroup gpsLatLon = Gruppo(CD2, "Punti geografici");
		internal CDGroup taf = Gruppo(CD2, "TAF");
		const int CD2 = CD_CLASS_MGD.CD2_DB_RECORD_TAF;
		static string CD => CADFactory.GetGeneralUtils().GetCDPath();

		public IGroup getListaCodici() => codici;
		public IGroup getListaGPS() => gps;
		public IGroup getListaGPS_latlon() => gpsLatLon;
		public IGroup getListaTAF() => taf;

		static int Leggi<T>(CDGroup g, string file) where T : OggettoTO, new()
		{
			g.liberaPtr();
			if (!File.Exists(file))
				return 0;
			foreach (string riga in File.ReadAllLines(file).Where(r => r.Trim() != "" && !r.StartsWith("#")))
			{
				var o = new T();
				o.LeggiRiga(riga.Split('|'), 0);
				g.addNew(o);
			}
			return 1;
		}

		/// <summary>"" reads the default table &lt;CD&gt;Codici.tbs.</summary>
		public int LeggiListaCodici(string file) => Leggi<Codice>(codici, file == "" ? CD + "Codici.tbs" : file);

		public int ScriviListaCodici(string file)
		{
			File.WriteAllLines(file == "" ? CD + "Codici.tbs" : file, Membri<Codice>(codici).Select(c => c.Riga()));
			return 1;
		}

		public int LeggiListaGPS() => Leggi<RecordTAF>(gps, CD + "ArchivioGPS.txt");

		public int ScriviListaGPS()
		{
			File.WriteAllLines(CD + "ArchivioGPS.txt", Membri<RecordTAF>(gps).Select(c => c.Riga()));
			return 1;
		}

		/// <summary>A TAF file: one point a line, "name|code|east|north|height|description|reliability|annex".</summary>
		public int LeggiTAF(string file)
		{
			taf.liberaPtr();
			if (!File.Exists(file))
				return 0;
			int[] codici = { 26133, 26139, 26141, 26140, 26142, 26143, 26144, 26145 };
			foreach (string riga in File.ReadAllLines(file).Where(r => r.Trim() != ""))
			{
				string[] c = riga.Split('|');
				var rec = new RecordTAF();
				for (int i = 0; i < codici.Length && i < c.Length; i++)
					rec[codici[i]] = Leggi(rec.campo(codici[i]), c[i].Trim());
				taf.addNew(rec);
			}
			return 1;
		}
	}

	/// <summary>WGS84: geographic (lon, lat in degrees, h) to geocentric and back, and a local frame (east, north, up).</summary>
	internal static class Wgs84
	{
		const double A = 6378137.0, F = 1 / 298.257223563, E2 = F * (2 - F);
		const double D = Math.PI / 180;

		public static double[] Geocentrico(double lon, double lat, double h)
		{
			double sl = Math.Sin(lat * D), n = A / Math.Sqrt(1 - E2 * sl * sl);
			return new[] { (n + h) * Math.Cos(lat * D) * Math.Cos(lon * D), (n + h) * Math.Cos(lat * D) * Math.Sin(lon * D), (n * (1 - E2) + h) * sl };
		}

		public static Point3DMgd Geografico(double x, double y, double z)
		{
			double p = Math.Sqrt(x * x + y * y), lat = Math.Atan2(z, p * (1 - E2)), h = 0;
			for (int i = 0; i < 10; i++)
			{
				double sl = Math.Sin(lat), n = A / Math.Sqrt(1 - E2 * sl * sl);
				h = p / Math.Cos(lat) - n;
				lat = Math.Atan2(z, p * (1 - E2 * n / (n + h)));
			}
			return new Point3DMgd(Math.Atan2(y, x) / D, lat / D, h);
		}

		/// <summary>The point reached from a GPS station by a geocentric vector.</summary>
		public static Point3DMgd Somma(StazioneGps s, double dx, double dy, double dz)
		{
			double[] o = Geocentrico(s.R(25208), s.R(25209), s.R(25210));
			return Geografico(o[0] + dx, o[1] + dy, o[2] + dz);
		}

		/// <summary>A geocentric vector turned into (east, north, up) at (lon, lat).</summary>
		public static double[] Locale(double lon, double lat, double dx, double dy, double dz)
		{
			double sl = Math.Sin(lon * D), cl = Math.Cos(lon * D), sf = Math.Sin(lat * D), cf = Math.Cos(lat * D);
			return new[] { -sl * dx + cl * dy, -sf * cl * dx - sf * sl * dy + cf * dz, cf * cl * dx + cf * sl * dy + sf * dz };
		}
	}
}
