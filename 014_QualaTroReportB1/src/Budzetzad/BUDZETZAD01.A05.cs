/*
 * Closes a group: when n0 is 5, t4's totals go to A30 and A20 under b_analplan and b_analwyk, line
 * p01 is printed with t4[4] minus t4[6] last, and t4 is folded into t3.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
    public partial class BUDZETZAD01 : ReportBase
    {
        public void A05()
        {
            if (b_analplan == true)
            {
                if (n0 == 5)
                {
                    a_keyT = t4[8]; 
                    kw_nar = t4[4];
                    A30();            
                }
            }

            if ((b_analwyk == true) && (n0 == 5))
            {
                a_keyT = t4[8];
                kw_mc = t4[2];
                A20();
            }

            b = (n0 == 5 || (lp_4 > 1));
            b = true;
            if (b) { DruY("p01", t4[15], t4[16], t4[4], t4[2], t4[6], (t4[4] - t4[6])); };

            lp_4 = 0;

            // lp_3 counts groups folded into t3, so the first group's t4 is copied and each later
            // one is summed onto it.
            if (lp_3 == 0)
            {
                t3 = TablCopy(t4);
            }
            else
            {
                t3 = TablSum(t3, t4);
            }
            
            lp_3 = lp_3 + 1;  
        }

    }
}
