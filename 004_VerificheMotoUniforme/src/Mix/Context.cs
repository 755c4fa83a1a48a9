// The CAD session's context: outside the CAD program there is no main window, so the handle is zero.
namespace Mix
{
    internal static class Context
    {
        public static System.IntPtr GetMixAcadHWND() { return System.IntPtr.Zero; }
    }
}
