namespace Utility
{
    internal static class StringExtensions
    {
        public static double ToDouble(this string text) { return double.Parse(text); }
    }
}
