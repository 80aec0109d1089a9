/*
 * Prints one row of the report. When n0 is 7, it may first pass the plan and execution values from
 * t2 to A30 and A20. It then prints the row with the difference t2[4] minus t2[6], may add a
 * percentage line, and adds t2 into the running total t1.
 */
using QualaTro.Report;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBZ : ReportBase
    {
        public void A07()
        {
            if (b_analplan && n0 == 7)
            {
                a_keyT = t2[08];
                kw_nar = t2[04];
                A30(); // Plan Narastajacy
            }
            if (b_analwyk && n0 == 7)
            {
                a_keyT = t2[08];
                kw_mc = t2[02];
                A20();// Wykonanie Miesieczne
            }

            string pl_n;

            if (nn == 2)
            {
                pl_n = "p02";
            }
            else
            {
                pl_n = "p03";
            }

            DruY(this, pl_n, t2[11], t2[12], t2[04], t2[02], t2[06], t2[4] - t2[6]);



            if (b_proczaaw)
            {
                // Skipping zero avoids division by zero. For example, t2[6]=50 and t2[4]=200 print
                // 25 %.
                if (t2[4] != 0m)
                {
                    proc = Round((t2[06] / t2[4]) * 100, 2);
                    DruP(this, "p05", "", "", "", "", "", ToString(proc) + " %");
                }
            }


            lp_2 = 0;
            // While lp_1 is 0, t1 becomes a copy of t2. Later calls add t2 into t1.
            if (lp_1 == 0)   //tyl'ko na poczatku
                t1 = TablCopy(t2);
            else
                t1 = TablSum(t1, t2);
            lp_1 = lp_1 + 1;
        }

    }
}
