/*
 * Prints the page subtotal row, adds the page amounts into the running totals, resets the page
 * accumulator for the next page, then prints the cumulative row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalit
{
    public partial class ANALKONTZL : ReportBase
    {
        public void A92()
        {
            // 92
            tsb[0] = "";
            tsb[1] = "razem strona";
            DruP("p05", tsb[0], "", "", "", "",
                tsb[1], "", "", "", "",
                "", "", "", "", "",
                tsb[3], tsb[4]);

            // Must run before tsb is replaced below, or this page's amounts would never reach the
            // running totals.
            tsk = TablSum(tsk, tsb);
            tsb = Tabl("", "", "", decimal.Zero, decimal.Zero);
            tsk[0] = kon_rap;
            tsk[1] = "razem narast.";
            DruP("p04", tsk[0], "", "", "", "",
               tsk[1], "", "", "", "",
               "", "", "", "", "",
               tsk[3], tsk[4]);
        }
    }
}
