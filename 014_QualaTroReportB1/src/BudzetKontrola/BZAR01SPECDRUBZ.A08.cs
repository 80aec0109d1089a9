/*
 * Prints a p03 row from the t1 values, optionally followed by a percentage row, then adds t1 into
 * the running t0 totals.
 */
namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBZ : QualaTro.Algor.ReportBase
    {
        public void A08()
        {
            if (b_analplan && n0 == 8)
            {
                a_keyT = t1[8];
                kw_nar = t1[4];
                A30();
            }

            if (b_analwyk && n0 == 8)
            {
                a_keyT = t1[8];
                kw_mc = t1[2];
                A20();
            }

            //p03
            DruY("p03", t1[9], t1[10], t1[4], t1[2], t1[6], t1[4] - t1[6]);

            if (b_proczaaw)
            {
                if (t1[4] != 0m)
                {
                    // The check above prevents division by zero; for example, t1[6]=25 and
                    // t1[4]=200 gives 12.5.
                    proc = Round(t1[6] / t1[4] * 100, 2);
                    DruP("p05", "", "", "", "", "", ToString(proc) + " %");
                }
            }

            lp_1 = 0;
            // The first call copies t1, and later calls add t1 into t0.
            if (lp_0 == 0) t0 = TablCopy(t1);
            else t0 = TablSum(t0, t1);
            lp_0 = lp_0 + 1;
        }
    }
}
