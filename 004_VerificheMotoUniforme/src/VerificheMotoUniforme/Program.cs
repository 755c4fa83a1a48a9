/*
 * Loads configuration and version data, then runs the main form only if the configuration reports
 * the application enabled; otherwise Start returns without any window.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace VerificheMotoUniforme
{
	public class Program
	{
		public static void Start()
		{
			CDConfigMgd.loadCDConfig();
			CDVersionMgd.caricaCDVersionMgd();
			bool flag = !CDConfigMgd.isApplicazioneAbilitata();
			if (!flag)
			{
				Application.EnableVisualStyles();
				Application.Run(new FormVerificheMotoUniforme());
			}
		}
	}
}
