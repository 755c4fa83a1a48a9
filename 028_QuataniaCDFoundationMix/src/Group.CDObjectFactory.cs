namespace Quatania.CDFoundationMix.Group
{
	public partial interface IGroup
	{
		/// <summary>The factory that makes the objects of new records (the grid's new rows).</summary>
		ICDFactory CDObjectFactory { get; set; }
	}

	public partial class CDGroup
	{
		public ICDFactory CDObjectFactory { get => Factory; set => Factory = value; }
	}
}
