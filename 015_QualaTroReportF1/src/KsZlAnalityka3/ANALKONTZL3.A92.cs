/*
 * Prints the page's two sums, adds them into the running totals and resets them, then prints the
 * running totals under kon_rap.
 */
using QualaTro.Algor;
using QualaTro.Report.F1.KsZlAnalit;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class ANALKONTZL3 : ReportBase
    {
        public void A92()
        {
            this.DruP("p05", "razem strona", "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M", wn_b, ma_b);
            // Each page sum is added before it is zeroed, so the next page starts at zero and
            // nothing is lost: wn_k 100 plus wn_b 40 gives 140.
            wn_k += wn_b;
            wn_b = 0m;
            ma_k += ma_b;
            ma_b = 0m;
            this.DruP("p04", kon_rap, "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M", wn_k, ma_k);
        }
    }
}
