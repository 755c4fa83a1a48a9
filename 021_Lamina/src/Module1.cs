/// <summary>
/// The obfuscated build's constant table. The constants stay hidden: each accessor only compiles
/// and answers default(T).
/// </summary>
internal static class Module1
{
    internal static T op<T>(int key) { return default(T); }
    internal static T oq<T>(int key) { return default(T); }
    internal static T os<T>(int key) { return default(T); }
    internal static T ot<T>(int key) { return default(T); }
    internal static T ou<T>(int key) { return default(T); }
    internal static T GetString<T>(int key) { return default(T); }
}
