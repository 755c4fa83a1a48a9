using System;
using System.Windows.Forms;

namespace ReportVolumiViewer
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Runs the message loop until the report window closes.
			Application.Run(new ReportWindow());
		}
	}
}
