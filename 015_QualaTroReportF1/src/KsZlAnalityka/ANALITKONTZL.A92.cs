/*
 * Prints the page totals, adds them to the running totals, zeroes the page totals, then prints the
 * running totals.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.KsZlAnalityka
{
    public partial class ANALITKONTZL : ReportBase
    {
        public void A92()
        {
            DruP("p05", "razem strona", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "P+B", wn_b, ma_b);
            // Add before zeroing, or this page's sums never reach wn_k and ma_k.
            wn_k += wn_b;
            wn_b = 0m;
            ma_k += ma_b;
            ma_b = 0m;
            DruP("p04", kon_rap, "", "", "", "", "", "", "", "", "", "", "", "", "", "P+B",  wn_k, ma_k );
        }
  }
}
