using System;

namespace Quatania.GenericDatoMgd
{
	/// <summary>
	/// The value carrier between the engines and the forms. As a request (setDato, new DatoMgd(code))
	/// tipo holds the data code; in a list of codes (getCodici) tipo holds the kind (ITipo) and
	/// intero the data code; getDato fills the field that fits the kind.
	/// </summary>
	[Serializable]
	public class DatoMgd
	{
		/// <summary>
		/// Bits of the value getDato/setDato return: 1 ok, then how a form shows and edits the value.
		/// </summary>
		[Flags]
		public enum RES
		{
			DATO_OK = 1,
			READ_ONLY = 2,
			RANGE = 4,
			SELEZIONE = 8,
			COMBO = SELEZIONE,
			RES_COMBO = SELEZIONE,
			LOGICO = 16,
			SLIDER = 32,
			SEMAFORO = 64,
			WINDOWTEXTBUTTON = 128,
			COLOR = 256,
			RES_CDOBJECT = 512,
			PER_DATO_VALIDO_CD = 1024,
			RES2 = 2048
		}

		public int tipo;
		public int intero;
		public double reale;
		public string stringa = "";
		public bool booleano;
		public Point3DMgd punto = new Point3DMgd();
		public object cdObj;
		public int cdBase;

		public DatoMgd() { }

		public DatoMgd(int tipo)
		{
			this.tipo = tipo;
		}
	}

	/// <summary>Kinds of value (DatoMgd.tipo in a list of codes) and the flags that go with them.</summary>
	public static class ITipo
	{
		public const int TIPO_BOOLEANO = 1;
		public const int TIPO_INTERO = 2;
		public const int TIPO_REALE = 3;
		public const int TIPO_STRINGA = 4;
		public const int TIPO_CODICE = 5;
		public const int TIPO_XREALENOSEP = 6;
		public const int TIPO_XDATA = 7;
		public const int TIPO_XCOMBO = 8;
		public const int TIPO_XIMAGE = 9;
		public const int TIPO_XPNGIMAGE = 10;
		public const int TIPO_ARRAY_BYTE = 11;

		public const int SDOItemHasButton = 1;
		public const string SDOStringaTRUE = "1";
		public const string SDOStringaFALSE = "0";

		public const int SDOPngImageOk = 0;
		public const int SDOPngImageWarning = 1;
		public const int SDOPngImageConta = 2;
		public const int SDOPngImageNoCheck = 3;
		public const int SDOPngImageOkAutomatiche = 4;
		public const int SDOPngImageNoData = 5;
	}

	/// <summary>Kinds of the entries of a dictionary (property sheet); same numbers as ITipo.</summary>
	public class ParDictionary
	{
		public enum TIPO
		{
			CD_INTERO = ITipo.TIPO_INTERO,
			CD_REALE = ITipo.TIPO_REALE,
			CD_STRING = ITipo.TIPO_STRINGA,
			CD_ENUM = 12,
			CD_DISEGNO = 13
		}
	}

	public static class CDBaseConst
	{
		public const int Bit = 1;
	}

	public enum TIPO_RISULTATO_SEMAFORO
	{
		NON_RICHIESTO,
		ERRORE,
		OK,
		IN_CORSO,
		IN_TIMEOUT,
		INFO_STAT
	}

	public interface IDatiComplex
	{
		int getDato(int tipo_dato, DatoMgd datoMgd);
		int setDato(DatoMgd dato);
	}

	/// <summary>What a table allows (isAllowed) and which of its columns are shown, in what order.</summary>
	public interface IParametri : IDatiComplex
	{
		int isAllowed(int enumallowed);
		int getCodici(System.Collections.ArrayList arrayCodici, out IParametri parametri);
		int getAllCodici(System.Collections.ArrayList arrayCodiciMgd, out IParametri parametri);
		int setDatoAt(int index, DatoMgd datoMgd);
	}
}
