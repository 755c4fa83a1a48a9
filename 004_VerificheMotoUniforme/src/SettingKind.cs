/// <summary>
/// Eight setting kinds numbered 0 to 7, where Unset is zero and so the default value.
/// </summary>
internal enum SettingKind : int
{
    Unset = 0,
    Small = 1,
    Medium = 2,
    Large = 3,
    ExtraLarge = 4,
    Custom = 5,
    Auto = 6,
    Legacy = 7,
}
