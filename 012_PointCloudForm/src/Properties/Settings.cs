using System.Configuration;
using System.Drawing;

namespace PointCloudForm.Properties
{
	/// <summary>The dialogs' user settings.</summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		public static Settings Default { get; } = (Settings)Synchronized(new Settings());

		[UserScopedSetting, DefaultSettingValue("")]
		public string last_folder { get => (string)this["last_folder"]; set => this["last_folder"] = value; }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool check_SaveBpcOnLoad { get => (bool)this["check_SaveBpcOnLoad"]; set => this["check_SaveBpcOnLoad"] = value; }

		[UserScopedSetting, DefaultSettingValue("694, 354")]
		public Size LoaderForm_WindowSize { get => (Size)this["LoaderForm_WindowSize"]; set => this["LoaderForm_WindowSize"] = value; }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool checkSaveRamDTMPCL { get => (bool)this["checkSaveRamDTMPCL"]; set => this["checkSaveRamDTMPCL"] = value; }
	}
}
