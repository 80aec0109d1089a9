/*
 * Writes the page-total row from tb, folds tb into the running total tk, and writes that row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe2
{
    public partial class ZOISWAL : ReportBase
    {
        public void A92() // 0x92 суммы по странице и нарастающим итогом (страница) 
        {
            tb[0] = "";
            tb[1] = "razem strona";
            DruT("p25", tb);
            tk = TablSum(tk, tb);
            tk[0] = kon_rap; tk[1] = "razem narast.";
            DruT("p26", tk);
            // Reset only after tb is added into tk, so the next page sums from zero.
            tb = Tabl(new object[] { "", "", "", 0, 0, 0, 0, 0, 0, 0, 0 });
        }
    }
}
