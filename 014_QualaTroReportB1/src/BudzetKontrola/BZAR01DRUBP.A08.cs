/*
 * When n0 is 8, copies t1 values into shared fields before calling A30 or A20, prints p03 with
 * t1[4] minus t1[6], can print a percentage, then adds t1 into t0.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBP : ReportBase
    {

        public void A08()
        {
            // Check if Analityka plan
            if (b_analplan && n0 == 8)
            {
                // Fetch data
                a_keyT = t1[8];
                kw_nar = t1[4];
                A30();
            }
            if (b_analwyk && n0 == 8)
            {
                // Fetch data
                a_keyT = t1[8];
                kw_mc = t1[2];
                A20();
            }
            DruY("p03", t1[9], t1[10], t1[4], t1[2], t1[6], t1[4] - t1[6]);
            if (b_proczaaw)
            {
                if (t1[4] != 0m)
                {
                    // For example, t1[6]=25 and t1[4]=200 gives 12.5; the zero check above
                    // prevents division by zero.
                    proc = Round(((t1[6] / t1[4]) * 100), 2);

                    // percentage
                    DruP("p05", "", "", "", "", "", ToString(proc) + " %");
                }
            }
            lp_1 = 0;
            // The first pass starts t0 as a copy of t1, and later passes add t1 to it.
            if (lp_0 == 0)
            {
                t0 = TablCopy(t1);
            }
            else
            {
                t0 = TablSum(t0, t1);
            }
            lp_0 = lp_0 + 1;
        }
    }
}
