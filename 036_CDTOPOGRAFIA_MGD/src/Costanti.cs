namespace CDTOPOGRAFIA_MGD
{
	/// <summary>Kinds of the engine's objects (getCDIstanceType, CDRilievoFactory.AllocaICDObject).</summary>
	public static class CD_CLASS_MGD
	{
		public const int CD_CLS_LINEA = 27011, CD_CLS_CONTORNO = 27012, CD_CLS_POLIGONALE = 27013, CD_CLS_PUNTO = 27014,
			CD_CLS_PUNTO_NOTO = 27015, CD_CLS_RILIEVO = 27016, CD_CLS_ALLINEAMENTO = 27017, CD_CLS_STAZIONE = 27018,
			CD_CLS_LETTURA = 27019, CD_CLS_STAZIONE_GPS = 27020, CD_CLS_LETTURA_GPS = 27021, CD_CLS_SQUADRO = 27022,
			CD_CLS_STRUMENTI = 27023, CD_CLS_LIVELLAZIONE = 27024, CD_CLS_TABELLE_GLOBALI = 27025,
			CD_CLS_IDENTIFICATIVO_VERTICE = 27026, CD_CLS_STRUMENTO = 27027, CD_CLS_CODICE = 27028, CD2_DB_RECORD_TAF = 27029,
			CD_CLS_MESSAGGIO = 27030, CD_CLS_RILIEVI = 27031, CD_CLS_PARAMETRI_CALCOLO = 27032, CD_CLS_DATI_AMBIENTALI = 27033,
			CD_CLS_IMPOSTAZIONI_DISEGNO = 27034, CD_CLS_DATI_PREGEO = 27035, CD_CLS_IMPOSTAZIONI_RILIEVO = 27036,
			CD_CLS_GEN_AUTO = 27037;
	}

	public static class CDOBJECTIDS { public const int CDO_TO_PUNTO = CD_CLASS_MGD.CD_CLS_PUNTO; }

	public enum WFactoryID { Punto_CDFactory_NET = CD_CLASS_MGD.CD_CLS_PUNTO, PuntoNoto_CDFactory_NET = CD_CLASS_MGD.CD_CLS_PUNTO_NOTO }

	public enum TO_TipiClassi { DYN_CD_RILIEVI = CD_CLASS_MGD.CD_CLS_RILIEVI }

	/// <summary>Who asks for a list of codes (getCodici) or shows a table: each gets its own columns.</summary>
	public enum TO_TipoViewControl { DYN_TVC_LIST_FIELD_RWINDOW = 7006 }

	public enum WDictionaryDataID { RilievoDictionaryCD_ID = 26164 }

	/// <summary>Codes the dialogs name: values of the survey, its settings and its records.</summary>
	public enum TO_Tipi_DatiWindow
	{
		DYN_RILIEVO_NOME = 26036, DYN_Rilievo_File = 26078, DYN_IMPOSTAZIONI_GENERALI_DISEGNA_ELABORAZIONE = 26034,
		DYN_MESSAGGI_RILIEVO_DESCRIZIONE = 26040, DYN_POINT_NAME = 26099,
		DYN_TXT_ASCII_FILE_NAME = 26050, DYN_TXT_ASCII_FILE_NAME_1 = 26051, DYN_TXT_ASCII_FILE_NAME_2 = 26052,
		DYN_STANDARD_QUOTA_MEDIA = 25108, DYN_STANDARD_COORDINATE_MEDIE = 25111,
		DYN_NOME_FILE_RELAZIONI = 25112, DYN_FILE_CDS = 25113, DYN_FILE_LDS = 25114, DYN_FILE_LLG = 25115,
		DYN_NOME_FILE_EMP_DIS = 25116, DYN_NOME_FILE_EMP = 25117, DYN_PLC_LIBRETTO_PIANTINE = 25119,
		DYN_CHI_INIZIALE_NOME = 26060, DYN_CHI_FINALE_NOME = 26061, DYN_PAR_CALC_PATH_TAB = 25519,
		// symbol columns (a button opens the symbol picker)
		DYN_INFORMAZIONE_TOPOGRAFICA_DESCRIZIONEPUNTO = 25005,
		DYN_INFORMAZIONE_TOPOGRAFICA_CELERIMETRICA_2D_3D_DESCRIZIONEPUNTO = 25027,
		DYN_INFORMAZIONE_TOPOGRAFICA_SQUADRA_DESCRIZIONEPUNTO_LINEA = 25066,
		DYN_INFORMAZIONE_TOPOGRAFICA_COLORECLASSESIMBOLI = 25207,
		DYN_INFORMAZIONE_RILIEVO_SFERICO_DESCRIZIONEPUNTO = 25259,
		DYN_INFORMAZIONE_TOPOGRAFICA_SQUADRA_CELERIMETRICA_2D_3D_DESCRIZIONEPUNTO_3 = 25137,
		DYN_INFORMAZIONE_TOPOGRAFICA_SQUADRA_CELERIMETRICA_2D_3D_DESCRIZIONEPUNTO_6 = 25078,
		DYN_POL_LIST_VERT_SIMBOLO1 = 25095,
		DYN_INFORMAZIONE_TOPOGRAFICA_STAZIONE_CELERIMETRICA_2D_3D_ERRORI = 25028,
		DYN_ELEMENTIRILIEVO_LINEE_NOME = 25843, DYN_ELEMENTIRILIEVO_CONTORNI_NOME = 25943
	}

	public enum TOstdDim { DYN_ELENCO_PIANTINE = 25110 }

	/// <summary>Codes of the records' values that the dialogs write by name.</summary>
	public enum WTipoDato
	{
		CDTopografia_Stazione_CodiceTipoDato_NET = 25003, CDTopografia_Stazione_NoteTipoDato_NET = 25004, CDTopografia_Stazione_SimboloTipoDato_NET = 25005,
		CDTopografia_Lettura_NomeTipoDato_NET = 25020, CDTopografia_Lettura_CodiceTipoDato_NET = 25025, CDTopografia_Lettura_NoteTipoDato_NET = 25026,
		CDTopografia_Lettura_SimboloTipoDato_NET = 25027,
		CDTopografia_Allineamento_CodiceTipoDato_NET = 25064, CDTopografia_Allineamento_NoteTipoDato_NET = 25065, CDTopografia_Allineamento_SimboloTipoDato_NET = 25066,
		CDTopografia_GPS_Stazione_CodiceTipoDato_NET = 25206, CDTopografia_GPS_Stazione_NoteTipoDato_NET = 25203, CDTopografia_GPS_Stazione_SimboloTipoDato_NET = 25207,
		CDTopografia_GPS_Lettura_NomeTipoDato_NET = 25240, CDTopografia_GPS_Lettura_NoteTipoDato_NET = 25241, CDTopografia_GPS_Lettura_CodiceTipoDato_NET = 25258,
		CDTopografia_GPS_Lettura_SimboloTipoDato_NET = 25259, CDTopografia_GPS_Lettura_ScarPuntoTipoDato_NET = 25243, CDTopografia_GPS_Lettura_anglesTipoDato_NET = 25244,
		CDTopografia_Punto_NomeTipoDato_NET = 25070, CDTopografia_Punto_EstTipoDato_NET = 25073, CDTopografia_Punto_NordTipoDato_NET = 25074,
		CDTopografia_Punto_QuotaTipoDato_NET = 25075, CDTopografia_Punto_NoteTipoDato_NET = 25076, CDTopografia_Punto_SimboloTipoDato_NET = 25078,
		PuntoCDTipoDato_NomeTipoDato_NET = 25130, PuntoCDTipoDato_CodiceTipoDato_NET = 25132, PuntoCDTipoDato_EstTipoDato_NET = 25133,
		PuntoCDTipoDato_NordTipoDato_NET = 25134, PuntoCDTipoDato_QuotaTipoDato_NET = 25135, PuntoCDTipoDato_NoteTipoDato_NET = 25136,
		PuntoCDTipoDato_SimboloTipoDato_NET = 25137,
		CDTopografia_Linea_NomeTipoDato_NET = 25843
	}

	/// <summary>Values of a coordinate point (ITO_Punto).</summary>
	public static class LIBRETTO { public const int NOME = 25130, CODICE = 25132, EST = 25133, NORD = 25134, QUOTA = 25135, NOTE = 25136, SIMBO_LO = 25137; }

	/// <summary>Values of a known point taken from the drawing; PUNTO is the kind "point" of NuovoPunto and PNT_AggiungiPunto.</summary>
	public static class PDIS { public const int PUNTO = 1, NOME = 25070, EST = 25073, NORD = 25074, QUOTA = 25075, NOTE = 25076, SIMBOLO = 25078; }

	public static class STAZIONI { public const int NOME = 25001, HS = 25002; }

	public static class STAZIONIGPS { public const int NOME = 25201; }

	public static class DATIRILIEVO { public const int DATUM = 26037; }

	public static class DATI_DISEGNO_CODE { public const int LIBRETTO_AUTOSTAMPA = 25150; }

	/// <summary>Errors of a reading towards a station (ITO_Lettura.GetErrore); DB_NON_CALCOLATO when not computed.</summary>
	public enum TO_Errori { DB_POL_APER = 0, DB_POL_APERZ = 1, DB_POL_ELHZ = 2, DB_POL_SPHZ = 3, DB_POL_INTELVERT = 4, DB_POL_INTELORIZZ = 5 }

	/// <summary>Records of the global tables (GPS archive, TAF).</summary>
	public enum DATO_TYPE
	{
		NOME = 26133, GPS_SES_LON = 26134, GPS_SES_LAT = 26135, GPS_SES_ELEV = 26136, GPS_SES_COD = 26137, GPS_SES_DESC = 26138,
		GPS_SES_GDOP = 26146, GPS_SES_RMS = 26147, GPS_ANTENNA_HEIGHT = 26148
	}

	/// <summary>Codes of the sorting options (OrdinaLibretto) among the calculation parameters.</summary>
	public enum TiDato_Enum
	{
		TD_LISTA_CODICI_PARCALC = 26180, TD_STATI_POSIZIONE_FISSA = 25540, TD_CODICE_IDENTIFICAZIONE_STRATI_IN_NOTE = 25541,
		TD_LISTA_MODALITA_IDENTIFICAZIONE_STRATI_IN_NOTE = 25542
	}
}
