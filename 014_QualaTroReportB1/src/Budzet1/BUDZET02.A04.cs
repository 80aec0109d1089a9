/*
 * Passes selected t5 values to DruY under "p01", then folds t5 into the running total t4.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZET02 : ReportBase
    {
        public void A04()
        {
            if (b_analwyk && n0 == 4)
            {
                a_keyT = t5[8]; 
                kw_mc = t5[2];
                A20(); 
            }
            // The last argument is derived: t5[4]=10 and t5[6]=3 give 7.
            DruY("p01", t5[17], t5[18], t5[4], t5[2], t5[6], t5[4]-t5[6]);

            // The first call (lp_4 == 0) copies t5 into t4; each later call adds t5 into t4.
            lp_5 = 0; if (lp_4 == 0) { t4 = TablCopy(t5); } else { t4 = TablSum(t4, t5); } lp_4++;
        }     
    } 
}
