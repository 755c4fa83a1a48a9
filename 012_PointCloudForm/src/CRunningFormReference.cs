namespace PointCloudForm
{
	/// <summary>
	/// The point-cloud dialogs open now: each registers itself when loaded and clears its slot when
	/// closed, so that the others can disable and re-enable their commands meanwhile.
	/// </summary>
	public static class CRunningFormReference
	{
		public static CLoaderForm loaderForm;
		public static CLoaderThreadForm loaderThreadForm;
		public static CTriangulatorForm triangulatorForm;
		public static CTriangulatorThreadForm triangulatorThreadForm;
		public static CIsoThreadForm isocurveThreadForm;
	}

	/// <summary>The cloud file formats (the extensions listed under &lt;format&gt; in pcloud.ini).</summary>
	public enum FormatType
	{
		none, xyz, ply, zfs, fls, las, laz, e57, asc, tif
	}
}
