/*
 * Adds method A02 to the ROZLISTYRANK report, which sends one row labelled Razem to DruP.
 */
using QualaTro.Algor;
using QualaTro.Report.F1.RozRankingi;

namespace QualaTro.Report.F1.RozRankingi
{
    public partial class ROZLISTYRANK : ReportBase
    {
        // wiersz 2
        public void A02()
        {
            // Passes t2 elements 2 through 5 in index order.
            DruP(
                "p02",
                "",
                "Razem",
                t2[2],
                t2[3],
                t2[4],
                t2[5]);
        }
    }
}
