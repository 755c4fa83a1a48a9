using System.Windows.Forms;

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

	/// <summary>
	/// The triangulator options dialog. Its own code is not among the sources: here is only what
	/// the other dialogs call on it, to disable its commands while they run.
	/// </summary>
	public class CTriangulatorForm : Form
	{
		public void ControlAbilitation(bool abilitation)
		{
			foreach (Control c in Controls)
				c.Enabled = abilitation;
		}
	}
}
