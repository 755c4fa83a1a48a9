/*
 * Carries the result totals for one record, keyed by Id, as plain settable properties with no
 * logic.
 */
namespace SwmmEngine
{
    public class SW_SubcResult
    {
        /// <summary>
        /// Id starts as an empty string rather than null; each total starts at 0 until it is
        /// assigned.
        /// </summary>
        public string Id { get; set; } = "";
        public double TotalPrec { get; set; }
        public double TotalRunon { get; set; }
        public double TotalEvap { get; set; }
        public double TotalInfil { get; set; }
        public double ImpervRunoff { get; set; }
        public double PervRunoff { get; set; }
        public double TotalRunoff { get; set; }
        public double TotalVolRunoff { get; set; }
        public double PeakRunoff { get; set; }
        public double RunoffCoef { get; set; }

    }
}
