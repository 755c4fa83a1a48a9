using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace Lamina
{
	public static class OOhyUtility
	{
		[DllImport("calcformula.dll", EntryPoint = "avvio")]
		static extern bool avvio(bool v);
		[DllImport("calcformula.dll", EntryPoint = "preAvvio")]
		static extern bool preAvvio(bool v);

		/// <summary>
		/// Stops the app when the native library file is missing, may relaunch elevated, and grants
		/// a folder access rule only when already running as administrator.
		/// </summary>
		public static void Analyze()
		{
			// Read once, before any relaunch, so the elevation branch and the access-rule step
			// both see the starting identity.
			bool isAdmin = new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole((WindowsBuiltInRole)Module1.os<int>(1687777137));

			if (!File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Module1.oq<string>(-531417957))))
			{
				MessageBox.Show(Module1.ou<string>(-608450176));
				Application.Exit();
			}
			else
			{
				// preAvvio runs before avvio; its result gates the elevated relaunch.
				bool ready = preAvvio(Module1.os<int>(-856476994) != 0);
				if (((isAdmin ? 1 : 0) == Module1.ot<int>(658159384) & ready)
					&& Environment.OSVersion.Version.Major >= Module1.oq<int>(-1810734478))
				{
					ProcessStartInfo info = new ProcessStartInfo();
					info.Verb = Module1.op<string>(1809897439);
					info.FileName = Application.ExecutablePath;
					// A declined or failed elevation prompt is swallowed; the current process
					// exits either way.
					try
					{
						Process.Start(info);
					}
					catch (Win32Exception)
					{
					}
					Application.Exit();
				}

				if (!avvio(Module1.oq<int>(1943859111) != 0))
				{
					Application.Exit();
				}
			}

			// Changing the folder's ACL needs administrator rights, hence the guard.
			if (isAdmin)
			{
				DirectoryInfo folder = new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath));
				DirectorySecurity security = folder.GetAccessControl();
				security.AddAccessRule(new FileSystemAccessRule(Module1.ou<string>(1386340423), (FileSystemRights)Module1.os<int>(-1301763566), (AccessControlType)Module1.ou<int>(906525532)));
				folder.SetAccessControl(security);
			}
		}
	}
}
