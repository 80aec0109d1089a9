/*
 * Prints one line of t1 values, including the difference t1[4] minus t1[6], with an optional
 * percentage line, then adds t1 into the running t0.
 */
namespace QualaTro.Report.B1.Budzetzad
{
    using Algor;
    using System.Security;

    public partial class BUDZETZAD01 : ReportBase
    {
        public void A08()
        {
            if ((b_analplan) &&
                (n0 == 8))
            {
                a_keyT = t1[8];
                kw_nar = t1[4];
                A30();
            }

            if ((b_analwyk) &&
                (n0 == 8))
            {
                a_keyT = t1[8];
                kw_mc = t1[2];
                A20();
            }

            DruY("p03", t1[9], t1[10], t1[4], t1[2], t1[6], t1[4] - t1[6]);

            if ((b_proczaaw) &&
                (t1[4] != 0m))
            {
                // The guard above prevents division by zero; for example, t1[6] = 45 and t1[4] =
                // 60 give 75.00.
                proc = Round(t1[6] / t1[4] * 100, 2);
                DruP("p05", "", "", "", "", "", ToString(proc) + " %");
            };

            lp_1 = 0;
            // The first pass (lp_0 = 0) copies t1; later passes add it into t0.
            if (lp_0 == 0)
                t0 = TablCopy(t1);
            else
                t0 = TablSum(t0, t1);
            lp_0 = lp_0 + 1;
        }
    }
}
