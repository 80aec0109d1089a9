/*
 * Sends row p01 of t6 to DruY, with t6[4] minus t6[6] as its last value, then resets lp_6 and
 * merges t6 into t5.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
    public partial class BUDZETZAD02 : ReportBase
    {
        #region Ispis
        public void A03()
        {
            DruY("p01", t6[19], t6[20], t6[4], t6[2], t6[6], t6[4] - t6[6]);
            lp_6 = 0;
            // lp_5 counts calls, so only the first call uses TablCopy; later calls use TablSum.
            if (lp_5 == 0)
            {
                t5 = TablCopy(t6);
            }
            else
            {
                t5 = TablSum(t5, t6);
            }
            lp_5 = lp_5 + 1;
        }
        #endregion
    }
}
