namespace SWMMEngine
{
    /// <summary>Column names of the host-side data tables.</summary>
    public static class SwmmDataTable
    {
        public enum Label { Nimp, Nperv, Simp, Sperv, PctZero, RouteTO, PctRoute }
    }
}
