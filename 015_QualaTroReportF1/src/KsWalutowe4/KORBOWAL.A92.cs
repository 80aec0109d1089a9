/*
 * Prints tsb through DruP template p02, combines it into tsk with TablSum and prints tsk through
 * p04, then resets tsb.
 */
using System;

using System.Drawing.Printing;

using real = System.Decimal;

using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe4
{
    public partial class KORBOWAL : ReportBase
    {
        public void A92()
        {
            tsb[0] = "";
            tsb[1] = "";
            tsb[2] = "razem strona";
            DruP(this, "p02", tsb[0], "", "", tsb[1], "", tsb[2], "", "", "", "", "", "", "", "", "", "", "", "",
                tsb[4], tsb[5], tsb[6], tsb[7]);

            // TablSum runs before slots 0–2 are relabelled, so the label slots are overwritten
            // after combining.
            tsk = TablSum(tsk, tsb);
            tsk[0] = kon_rap;
            tsk[1] = "";
            tsk[2] = "razem narast.";
            DruP(this, "p04", tsk[0], "", "", tsk[1], "", tsk[2], "", "", "", "", "", "", "", "", "", "", "", "",
                tsk[4], tsk[5], tsk[6], tsk[7]);

            // The reset must follow TablSum, or tsb's amounts would never reach tsk.
            tsb = Tabl("", "", "", "", (real)0, (real)0, (real)0, (real)0);
        }
    }
}
