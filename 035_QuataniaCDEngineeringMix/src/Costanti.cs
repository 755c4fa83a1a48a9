namespace Quatania.CDEngineeringMix.Sezione
{
	/// <summary>Codes of the sections' data, of their records' events and of the kinds of value.</summary>
	public enum CDEngineeringMixCostanti
	{
		CD_STRINGA = 4,
		NOME = 4000,
		PARZIALE = 4001,
		PROGRESSIVA = 4002,
		X = 4004,
		Y = 4005,
		LARGHEZZA_SX = 4007,
		LARGHEZZA_DX = 4008,
		ANGOLO = 4014,
		ELEMENTO = 4016,
		SELEZIONATA = 4020,
		PIATTAFORMA_SX = 4023,
		PIATTAFORMA_DX = 4024,
		QUOTA_TERRENO = 4025,
		QUOTA_PROGETTO = 4026,
		/// <summary>The elevation series of the profile sections: 4100 ground, 4101 project, then the user's.</summary>
		SERIE_QUOTE = 4100,
		LAYER = 4201,
		DUPLICA = 4202,
		REC_DELETED = 4203,
		REC_ADDED = 4204,
		Sezione = 2534,
		Sezioni = 2535
	}
}

namespace Quatania.CDEngineeringMix.GestOggetto
{
	/// <summary>The profile being worked on, as the commands' activation argument gives it.</summary>
	public enum CDCreateProfileType
	{
		CREATE_TYPE_PLINE = 0,
		CREATE_TYPE_PROJECT = 1,
		CREATE_TYPE_GROUND = 2
	}
}

namespace Quatania.CDEngineeringMix.Tracciato
{
	/// <summary>General data codes of an alignment.</summary>
	public static class CDTracciatoIDDatiGen
	{
		/// <summary>The name the alignment's sections carry (their XData item 2).</summary>
		public const int CDTRACCIATO_IDDATIGEN_TIPOFUNTR = 22410;
	}
}
