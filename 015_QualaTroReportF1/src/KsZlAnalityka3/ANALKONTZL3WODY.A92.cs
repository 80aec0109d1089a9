/*
 * Prints the page totals, adds them into the running totals, zeroes the page totals, then prints
 * the running totals.
 */
#pragma warning disable 1591

namespace QualaTro.Report.F1.KsZlAnalityka3
{
    using QualaTro.Algor;
    
    
    public partial class ANALKONTZL3WODY : ReportBase
    {
        public void A92()
        {
            this.DruP("p05", "razem strona", "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M", base.wn_b, base.ma_b);
            base.wn_k = base.wn_k + base.wn_b;
            // Zeroing only after the add lets the next page start from zero, while the running
            // totals keep this page.
            base.wn_b = 0m;
            base.ma_k = base.ma_k + base.ma_b;
            base.ma_b = 0m;
            this.DruP("p04", base.kon_rap, "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M", base.wn_k, base.ma_k);
        }
    }
}
