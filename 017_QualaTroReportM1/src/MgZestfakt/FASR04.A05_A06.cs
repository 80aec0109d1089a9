/*
 * Prints a per-register total row from t5, adds t5 into the running grand total t6, then prints
 * t6's column 12 as the overall row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
    #region Class FASR04

    public partial class FASR04 : ReportBase
    {
        public void A05()
        {
            DruP("p05", t5[0], t5[1], "", "", "", "", "Razem rejestr", "", "", t5[9], "", "", t5[12]);

            lp_5 = 0;
            // lp_6 counts the registers added so far; at zero, t6 is set by copying t5, because
            // there is nothing yet to sum into.
            if (lp_6 == 0)
                t6 = TablCopy(t5);
            else
                t6 = TablSum(t6, t5);

            lp_6 = lp_6 + 1;
        }

        public void A06()
        {
            DruP("p06", "", "", "", "", "", "", "OGÓŁEM ", "", "", "", "", "", t6[12]);
        }
    }

    #endregion Class FASR04
}
