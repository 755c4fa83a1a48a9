/// <summary>
/// Three priorities numbered 1 to 3; zero, the default value of this enum, names none of them.
/// </summary>
internal enum PriorityLevel : int
{
    Low = 1,
    Normal = 2,
    High = 3,
}
