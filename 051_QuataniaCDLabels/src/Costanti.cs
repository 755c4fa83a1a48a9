using Quatania.CDGeometryMix;

namespace Quatania.CDLabels
{
	/// <summary>Where the labels are edited (the editor's ambienteAttivo), and the grid's paste states.</summary>
	public static class ICDLabels
	{
		/// <summary>Labels on an alignment (plan).</summary>
		public const int GERARCHIA_TRACCIATI = 1;
		/// <summary>Labels on a profile title block.</summary>
		public const int ALBERO_PROGETTO = 2;

		/// <summary>A plain cell edit is under way / it is over.</summary>
		public const int COLLALAST_KEY = 1;
		public const int COLLALAST_VALUE = 2;
	}

	/// <summary>Kinds of the labels' objects (CDLabelsFactory).</summary>
	public static class CdInterfaceTypesCDLABELS
	{
		public const int CDIT_GRUPPO_ETICHETTE = 29500;
		public const int CDIT_STILE_ETICHETTA = 29501;
		public const int CDIT_DATI_STILE_ETICHETTA = 29502;
		public const int CDIT_FORMATO_DATO = 29503;
		public const int CDIT_STILI = 29504;
		public const int CDIT_ETICHETTA_PROFILO = 29506;
		public const int CDIT_ETICHETTA_TRACCIATO = 29507;
	}

	public static class CDLabelsKeys
	{
		/// <summary>A group's number of records.</summary>
		public const int GP_COUNT = 1710;
		/// <summary>A polyline's description.</summary>
		public const int HRAC_DESCRIZIONE = (int)ICdGeometry2DSchema.DESCRIZIONE;
	}

	/// <summary>Codes of a group's data.</summary>
	public enum grtipo
	{
		QTA_MEMBRI = CDLabelsKeys.GP_COUNT
	}

	/// <summary>
	/// Codes of a style's data. A block slot's select button holds its drawing file's path, so the
	/// file path codes are the buttons' codes.
	/// </summary>
	public enum datitipo
	{
		STILE_NOME = 300,
		STILE_PATH = 302,
		STILE_SELEZIONA_QUOTA = 320,
		STILE_SELEZIONA_MTEXT = 321,
		STILE_SELEZIONA_SIMBOLO = 322,
		STILE_SELEZIONA_FAMILY = 323,
		QUOTA_STILE_FILEPATH = STILE_SELEZIONA_QUOTA,
		TESTO_STILE_FILEPATH = STILE_SELEZIONA_MTEXT,
		SIMBOLO_FILEPATH = STILE_SELEZIONA_SIMBOLO,
		FAMILY_STILE_FILEPATH = STILE_SELEZIONA_FAMILY,
		TESTO_STILE_NOME = 330
	}

	/// <summary>Codes of a style's data: its variables (the data dictionary), the requester of their sheet, the block names of the slots.</summary>
	public enum csdatitipo
	{
		STILE_VARIABILI = 305,
		STILE_ALTEZZA_RIGA_DATI = 306,
		STILE_QUOTA = 340,
		STILE_MTEXT = 341,
		STILE_SIMBOLO = 342,
		STILE_FAMILY = 343
	}

	/// <summary>
	/// Bits of a style's check (convalida), beside 4 a slot's file unusable, 16 not found, 32 without
	/// the expected attributes, 128 not readable, 512 no main block: the slot they are about.
	/// </summary>
	public enum Etype
	{
		ErrTestoPATH = 2048,
		ErrQuotaPATH = 4096,
		ErrSimboloPATH = 8192,
		ErrFamilyPATH = 16384
	}
}
