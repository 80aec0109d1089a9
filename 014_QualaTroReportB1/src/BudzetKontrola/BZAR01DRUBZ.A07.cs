/*
 * Hands t2 values to DruY, optionally adds a ratio line via DruP, then folds t2 into t1 and counts
 * the call in lp_1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBZ: ReportBase {
        public void A07()
        {
            if (b_analplan && n0 == 7)
            {
                a_keyT = t2[8];
                kw_nar = t2[4];
                A30();
            }

            if (b_analwyk && n0 == 7)
            {
                a_keyT = t2[8];
                kw_mc = t2[2];
                A20();
            }

            DruY(nn == 2 ? "p02" : "p03", t2[11], t2[12], t2[4], t2[2], t2[6],
                t2[4] - t2[6]);

            if (b_proczaaw)
            {
                // Skips the ratio when t2[4] is zero; e.g. 25 of 200 gives 12.5 %.
                if (t2[4] != 0m)
                {
                    proc = Round(t2[6] / t2[4] * 100, 2);
                    DruP("p05", "", "", "", "", "", ToString(proc) + " %");
                }
            }

            lp_2 = 0;

            // The first call copies t2, so stale t1 contents are ignored.
            if (lp_1 == 0)
                t1 = TablCopy(t2);
            else
                t1 = TablSum(t1, t2);

            lp_1 = lp_1 + 1;
        }
    }
}
