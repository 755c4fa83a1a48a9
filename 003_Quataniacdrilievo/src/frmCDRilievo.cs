/*
 * Declares the shared names for this survey code: a static class of string labels for element
 * groups and their reading groups, and enums for import or export direction, form exit result, GPS
 * text field order and report element kinds.
 */
namespace Quatania.cdrilievo
{
	public enum TypeImportExport
	{
		IMPORTAZIONE = 0,
		ESPORTAZIONE = 1
	}

	public static class ElementiRilievo
	{
		public static string stazioni = "Stazioni";
		public static string puntiNoti = "Punti Noti";
		public static string allineamenti = "Allineamenti";
		public static string stazioniGPS = "Stazioni GPS";
		public static string coordinate = "Coordinate";
		public static string livellazione = "Livellazioni";
		public static string linee = "Linee";
		public static string poligonali = "Poligonali";
		public static string contorni = "Contorni";
		public static string stazioniLetture = "StazLetture";
		public static string allineamentiLetture = "AllLetture";
		public static string stazioniGPSLetture = "StazGPSLetture";
		public static string lineeLetture = "LineeLetture";
		public static string poligonaliLetture = "PoligonaliLetture";
		public static string contorniLetture = "ContorniLetture";
	}

	public enum cdrilievoFormExitCode
	{
		None = 0,
		SelPol = 1
	}

	/// <summary>
	/// Values count up from NOME = 0, so RMS is 8; inserting a member shifts every later value.
	/// </summary>
	public enum GPS_TXT_FIELD
	{
		NOME = 0,
		COD,
		DESC,
		LON,
		LAT,
		ELEV,
		HA,
		GDOP,
		RMS
	}

	/// <summary>
	/// Stazione is 0 and each later member adds one, ending at V_Cont = 14.
	/// </summary>
	enum ReportElement
	{
		Stazione=0,
		Lettura,
		StazioneGps,
		LetturaGps,
		Allineamento,
		Squadro,
		Coordinata,
		PuntoNoto,
		Livellazione,
		Contorno,
		Linea,
		Poligonale,
		V_Linea,
		V_Polig,
		V_Cont
	}
}
