/*
 * Prints a summary row from the t1 totals and, optionally, a percentage row, then rolls t1 into
 * the t0 totals.
 */
using System.Drawing.Imaging;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBP : QualaTro.Algor.ReportBase
    {
        public void A08() {
            if (b_analplan && 8 == n0) {
                a_keyT = t1[8]; kw_nar = t1[4];
                A30();
            }    
            if (b_analwyk && 8 == n0) {
                a_keyT = t1[8]; kw_mc = t1[2];
                A20();
            }    
            DruY("p03", t1[9], t1[10], t1[4], t1[2], t1[6], t1[4] - t1[6]);
            // Skipped when t1[4] is zero to avoid dividing by zero; for example, 50 over 200
            // prints 25 %.
            if (b_proczaaw) if (t1[4] != 0m) {
                proc = Round(t1[6] / t1[4] * 100, 2);
                DruP("p05", "", "", "", "", "", ToString(proc) + " %");
            }
            lp_1 = 0;
            // While lp_0 is zero, t1 is copied into t0; after that, t1 is added to t0.
            if (0 == lp_0) t0 = TablCopy(t1); else t0 = TablSum(t0, t1); lp_0 += 1;
        }
    }
}
