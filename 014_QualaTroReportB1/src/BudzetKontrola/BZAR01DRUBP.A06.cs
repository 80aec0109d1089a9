/*
 * Closes one group of report rows: when n0 is 6 it feeds analysis, prints a row from the t3
 * totals, and then adds t3 into the running t2 totals.
 */
using System.Dynamic;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBP : ReportBase
    {
        public void A06()
        {
            if (b_analplan && n0 == 6)
            {
                a_keyT = (t3[8]);
                kw_nar = (t3[4]);
                A30();
            }
            if (b_analwyk && n0 == 6)
            {
                a_keyT = (t3[8]);
                kw_mc = (t3[2]);
                A20();
            }
            DruY("p02", (t3[13]), (t3[14]), (t3[4]), (t3[2]), (t3[6]), (t3[4] - t3[6]));
            if (b_proczaaw)
            {
                // The zero guard avoids division by zero. For example, t3[6]=50 and t3[4]=200 give
                // 25.00 %.
                if (t3[4] != 0m)
                {
                    proc = Round(t3[6] / t3[4] * 100, 2);
                    DruP("p05", "", "", "", "", "", ToString(proc) + " %");
                }
            }
            lp_3 = 0;
            // The first group copies t3 into t2, and later groups sum into it.
            if (lp_2 == 0)
            {
                t2 = TablCopy(t3);
            }
            else
            {
                t2 = TablSum(t2, t3);
            }
            lp_2 = lp_2 + 1;
        }
    }
}
