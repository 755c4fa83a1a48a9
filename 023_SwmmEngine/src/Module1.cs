namespace SwmmEngine
{
    /// <summary>Accessors of the build's hidden constants. Decoded by nothing here: each answers default(T).</summary>
    internal static class Module1
    {
        internal static T aab<T>(int key) => default(T);
        internal static T aac<T>(int key) => default(T);
        internal static T aad<T>(int key) => default(T);
        internal static T aae<T>(int key) => default(T);
        internal static T aaf<T>(int key) => default(T);
        internal static T aam<T>(int key) => default(T);
        internal static T aan<T>(int key) => default(T);
    }
}
