namespace Quatania.CDBIM_Classifications
{
	public partial class Classification
	{
		/// <summary>The edition of the classification system (007's IDS check and 014 show it); the files keep none yet.</summary>
		public string EditionDate { get; set; } = "";
	}
}
