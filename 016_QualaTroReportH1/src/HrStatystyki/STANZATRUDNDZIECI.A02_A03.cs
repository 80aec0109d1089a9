/*
 * A02 closes a group by optionally printing a p04 subtotal, passing t2 into t3 and resetting
 * lp_sum, while A03 prints the final RAZEM line with lp.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class STANZATRUDNDZIECI : ReportBase
    {
        public void A02()
        {
            srt = Substring(t2[8], 0, 6);

            // The name column is filled only when sorting by M.
            naz = (sort == "M") ? t2[9] : "";
            if ((podsumowanie) && ( (sort == "M") || (sort == "D") ))
            {
                DruP("p04", "", ToString(srt), naz, "", "", lp_sum, "", "");
            }
            t3 = TablSum(t3, t2);
            t2 = SqlZerujT(t2);
            lp_sum = 0;
        }
        public void A03()
        {
            DruP("p05", "", "", "", "RAZEM", "", lp, "", "");
        }
    }
}
