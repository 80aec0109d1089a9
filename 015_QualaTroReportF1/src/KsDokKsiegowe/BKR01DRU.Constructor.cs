/*
 * Declares part of a report class with one text field and an empty constructor.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR01DRU : ReportBase
    {
        /// <summary>
        /// Starts as empty text rather than null.
        /// </summary>
        string lp_dz = "";
        public BKR01DRU() { }
    }
}
