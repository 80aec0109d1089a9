/*
 * Passes t7 values to DruY, then sets t6 to a copy of t7 when lp_6 is zero, otherwise to TablSum
 * of t6 and t7.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBZ : ReportBase
    {
        public void A02()
        {
            {
                var str = "p01";
                DruY(str, t7[21], t7[22], t7[4], t7[2], t7[6], t7[4] - t7[6]);
                lp_7 = 0;
                if (lp_6 == 0)
                {
                    t6 = TablCopy(t7);
                }
                else
                {
                    t6 = TablSum(t6, t7);
                }

                // Incrementing after t6 is set means the next call takes the TablSum branch.
                lp_6 = lp_6 + 1;
            }
        }
    }
}
