namespace Quatania.CDBIM_Classifications
{
	public partial class Classification
	{
		/// <summary>The source, edition and location of the classification system, written with an object's classification (014); the files keep none yet.</summary>
		public string Source { get; set; } = "";
		public string Edition { get; set; } = "";
		public string Location { get; set; } = "";
	}
}
