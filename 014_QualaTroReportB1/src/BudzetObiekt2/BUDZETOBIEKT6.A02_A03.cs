/*
 * Closes object and department groups: A02 and A03 pass the monthly and cumulative totals to DruP,
 * then zero their own accumulators so the next group starts from zero.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.BudzetObiekt2
{
    public partial class BUDZETOBIEKT6 : QualaTro.Algor.ReportBase
    {
        public void A02()
        {
            // With il at zero nothing is passed to DruP, yet the object totals below are still
            // cleared.
            if (il > 0)
            {
                DruP("p01", obiekt, "", "   mc", "", "", "", "", k3m, k4m);
                DruP("p02", obiekt, "", "razem", "", "", "", "", k3, k4);
                il = 0;
            }
            k3 = 0M;
            k4 = 0M;
            k3m = 0M;
            k4m = 0M;
        }
        public void A03()
        {
            // Unlike A02, runs with no il check.
            DruP("p31", dzial, "", "   Mc", "", "", "", "", d3m, d4m);
            DruP("p32", dzial, "", "Razem", "", "", "", "", d3, d4);
            d3 = 0M;
            d4 = 0M;
            d3m = 0M;
            d4m = 0M;
        }
    }
}
