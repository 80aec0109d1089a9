/*
 * Closes a report page by printing the page-total row from tsb, combining it into tsk with
 * TablSum, printing the running-total row, then zeroing tsb for the next page.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe3
{
    public partial class ANALWAL : ReportBase
    {
        public void A92()
        {
            tsb[0] = ""; tsb[1] = "";  tsb[2] = "razem strona";
            DruP("p05", tsb[0], "", "", tsb[1], "#99ccff", tsb[2],
                 "", "", "", "", "", "", "", "", "", "", "", "",
                 tsb[4], tsb[5], tsb[6], tsb[7]); 
            // TablSum must run after the page row prints and before tsb is reset, or this page's
            // amounts never reach the running total.
            tsk = TablSum(tsk, tsb) ; tsk[0] = kon_rap ;
             tsk[1] = ""; tsk[2] = "razem narast.";
             DruP("p04", tsk[0], "", "", tsk[1],
                 "#99ccff", tsk[2], "", "", "", "", "", "", "", "",
                 "", "", "", "", tsk[4], tsk[5], tsk[6], tsk[7]);
             // Zeroes the four amount slots so the next page's subtotal starts from nothing.
             tsb = Tabl("", "", "", "", 0.0m, 0.0m, 0.0m, 0.0m);
        }
    }
}
