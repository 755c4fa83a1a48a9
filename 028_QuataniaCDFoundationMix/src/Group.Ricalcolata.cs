namespace Quatania.CDFoundationMix.Group
{
	public partial class CDGroup
	{
		/// <summary>The whole table was computed anew: its date of change, and RecordChanged with no record.</summary>
		public void Ricalcolata() => modificato(RecordChanged, null, null);
	}
}
