namespace SwmmEngine
{
	/// <summary>
	/// Transect (or natural) cross section class
	/// </summary>
	public class SwmmTransect
	{
		/// <summary>
		/// Only wraps the transect so it can be listed by its Id.
		/// </summary>
		private CurveTransects _t;

		public SwmmTransect(CurveTransects t)
		{
			_t = t;
		}

		public CurveTransects TRANSECT
		{
			get { return _t; }
			set { _t = value; }
		}

		public string Name
		{
			// Throws if the wrapped transect is null.
			get { return _t.Id; }
		}
	}
}
