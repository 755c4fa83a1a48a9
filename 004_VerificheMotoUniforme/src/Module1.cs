// The build's hidden constants. They are not recovered: every accessor answers default(T).
internal static class Module1
{
    public static T qf<T>(int key) { return default(T); }
    public static T qg<T>(int key) { return default(T); }
    public static T qh<T>(int key) { return default(T); }
    public static T qi<T>(int key) { return default(T); }
    public static T qj<T>(int key) { return default(T); }
    public static T ValueF<T>(int key) { return default(T); }
    public static T ValueG<T>(int key) { return default(T); }
    public static T ValueH<T>(int key) { return default(T); }
    public static T ValueI<T>(int key) { return default(T); }
    public static T ValueJ<T>(int key) { return default(T); }
    public static T GetText<T>(int key) { return default(T); }
}
