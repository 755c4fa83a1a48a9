/// <summary>
/// Four text alignment choices stored as int; Left is zero and so the default value.
/// </summary>
internal enum AlignMode : int
{
    Left = 0,
    Center = 1,
    Right = 2,
    Justify = 3,
}
