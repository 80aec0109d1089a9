/*
 * Writes three rows from the t4p and t4d tables, then adds both into the running t5p and t5d
 * totals, counted by lp_5.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgStany
{
    public partial class MGEWID : ReportBase
    {

        public void A04()
        {

            DruP("p14", t1[0], "", "", "             ", "", "", "P", t4p[0], t4p[1], t4p[2], t4p[3], t4p[0] - t4p[2], t4p[1] - t4p[3]);

            // The last two values run on from the P row: t4p {10,8,4,3} and t4d {5,2,1,1} give
            // 6+4=10 and 5+1=6.
            DruP("p14", t1[0], "", "", "             ", "", "", "D", t4d[0], t4d[1], t4d[2], t4d[3],
                t4p[0] - t4p[2] + t4d[0] - t4d[2], t4p[1] - t4p[3] + t4d[1] - t4d[3]);

            DruP("p04", t1[0], "", "", "Razem magazyn", "", "", "N", t4p[0] + t4d[0], t4p[1] + t4d[1], t4p[2] + t4d[2], t4p[3] + t4d[3],
                t4p[0] - t4p[2] + t4d[0] - t4d[2], t4p[1] - t4p[3] + t4d[1] - t4d[3]);

            lp_4 = 0;
            //=== SUMUJĘ

            if (lp_5 == 0)
            {
                // With lp_5 at 0 the totals start as copies instead of sums.
                t5p = TablCopy(t4p);
                t5d = TablCopy(t4d);
            }
            else
            {
                t5p = TablSum(t5p, t4p);
                t5d = TablSum(t5d, t4d);
            }
            lp_5 = lp_5 + 1;

            return;
        }
       
    }
}
