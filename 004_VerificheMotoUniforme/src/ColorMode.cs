/// <summary>
/// Ten colour schemes numbered 0 to 9; Default is zero and so the default value.
/// </summary>
internal enum ColorMode : int
{
    Default = 0,
    Light = 1,
    Dark = 2,
    Sepia = 3,
    HighContrast = 4,
    Grayscale = 5,
    Inverted = 6,
    Vivid = 7,
    Soft = 8,
    Custom = 9,
}
