namespace SwmmEngine.Properties
{
    using System.Configuration;

    /// <summary>User settings: which result series the charts show.</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        private bool Get(string name) => (bool)this[name];

        [UserScopedSetting, DefaultSettingValue("True")] public bool gn_depth { get => Get(nameof(gn_depth)); set => this[nameof(gn_depth)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gn_head { get => Get(nameof(gn_head)); set => this[nameof(gn_head)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gn_volume { get => Get(nameof(gn_volume)); set => this[nameof(gn_volume)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gn_latflow { get => Get(nameof(gn_latflow)); set => this[nameof(gn_latflow)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gn_totflow { get => Get(nameof(gn_totflow)); set => this[nameof(gn_totflow)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gn_flooding { get => Get(nameof(gn_flooding)); set => this[nameof(gn_flooding)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gl_flow { get => Get(nameof(gl_flow)); set => this[nameof(gl_flow)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gl_depth { get => Get(nameof(gl_depth)); set => this[nameof(gl_depth)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gl_velocity { get => Get(nameof(gl_velocity)); set => this[nameof(gl_velocity)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gl_volume { get => Get(nameof(gl_volume)); set => this[nameof(gl_volume)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gl_capacity { get => Get(nameof(gl_capacity)); set => this[nameof(gl_capacity)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gs_rainfall { get => Get(nameof(gs_rainfall)); set => this[nameof(gs_rainfall)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gs_infil { get => Get(nameof(gs_infil)); set => this[nameof(gs_infil)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gs_evap { get => Get(nameof(gs_evap)); set => this[nameof(gs_evap)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gs_runoff { get => Get(nameof(gs_runoff)); set => this[nameof(gs_runoff)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gs_snow { get => Get(nameof(gs_snow)); set => this[nameof(gs_snow)] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool gs_gwtable { get => Get(nameof(gs_gwtable)); set => this[nameof(gs_gwtable)] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool ShowSubcatchGroundwaterFlow { get => Get(nameof(ShowSubcatchGroundwaterFlow)); set => this[nameof(ShowSubcatchGroundwaterFlow)] = value; }
    }
}
