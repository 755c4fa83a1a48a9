namespace Quatania.CDEngineeringMix.Tracciato
{
	/// <summary>Codes of an alignment's data (the mesh step of the zoom sampling: the alignment keeps none).</summary>
	public enum TracciatoDati { CODICE_TRACCIATO_SCALAMAGLIATURA = 22157 }
}
