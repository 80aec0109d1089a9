/*
 * Passes the t4 row to A30 and/or A20 depending on the b_analplan, b_analwyk and n0 flags, prints
 * it through DruY, then adds it to the running total t3.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBZ : ReportBase
    {
        public void A05() //print C-порции / b_amal_l!=null, b_analwyk=false, b_analplan=false, kw_nar=5/
        {
            // && binds tighter than ||, so A30 runs if b_analplan is set, or if b_analwyk is clear
            // and n0 is 5.
            if (b_analplan || !b_analwyk && n0 == 5)
            {
                a_keyT = t4[8];
                kw_nar = t4[4];
                A30();

            }
            if (b_analwyk || !b_analplan && n0 == 5)
            {
                a_keyT = t4[8];
                kw_mc = t4[2];
                A20();
            }
            if (n0 == 5)
                lp_4 = 0; 

            b = lp_4 != 0 | lp_4 > 1;
            b = true;
            if (b)
            {
                // The last argument is t4[4] minus t4[6]; for example, 120 and 45 give 75.
                DruY("p01", t4[15], t4[16], t4[4], t4[2], t4[6], t4[4] - t4[6]);
            }
            lp_4 = 0;
            // When lp_3 is zero, t3 is empty, so it starts as a copy of t4 instead of a sum.
            if (lp_3 == 0)
                t3 = TablCopy(t4);
            else
                t3 = TablSum(t3, t4);
            lp_3++;
        }
    }
}
