/*
 * Prints the page's debit and credit totals, adds them to the running totals and resets them, then
 * prints the running totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka2
{
    public partial class ANALKONTZL2 : ReportBase
    {
        public void A92()
        {
            DruP("p05", "razem strona", "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M", wn_b, ma_b);
            // Page totals are added before being zeroed, so no amount is lost.
            wn_k += wn_b;
            wn_b = 0m;
            ma_k += ma_b;
            ma_b = 0m;
            DruP("p04", kon_rap, "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M", wn_k, ma_k);
        }
    }
}
