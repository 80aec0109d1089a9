/*
 * Closes out the t4 row set: when analysis is on and n0 is 5 it calls A20, prints a p01 row when
 * needed, resets lp_4, then adds t4 into the running t3 totals.
 */
using QualaTro.Algor;

//*****************************BUDZET02 (Analiza zobowiązań na przyszłe lata BUDŻET)********************************

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZET02 : ReportBase
    {
        public void A05()
        {
//---1
            if (b_analwyk && (n0 == 5)) // przygotowanie
            {
                a_keyT = t4[8];
                kw_mc= t4[2];
                A20();
            }
//---2
            if ((n0 == 5) || (lp_4 > 1))
                b = true;
            else b = false;
//---4
            if (b) // wstawanie DR
            {
                // The last argument is t4[4] minus t4[6]; for example, 100 and 30 give 70.
                DruY("p01",t4[15],t4[16],t4[4],t4[2],t4[6],t4[4]-t4[6]);
            }
//---5
            lp_4 = 0;
//---6
            if (lp_3 == 0) t3 = TablCopy(t4);
            else t3 = TablSum(t3,t4);
            // After the first pass, lp_3 is nonzero, so later calls sum t4 into t3 instead of
            // replacing it.
            lp_3 = lp_3 + 1;
        }
    }
}
