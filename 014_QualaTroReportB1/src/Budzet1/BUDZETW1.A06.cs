/*
 * Emits a "p01" line through DruY, then folds t3 into t2, counting those folds in lp_2.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.Budzet1
{
	/// <summary>
	///  (B1.Budzet1 - BUDZETW1)
	/// </summary>
	public partial class BUDZETW1 : ReportBase
	{
		public void A06()
		{
            if (n0 == 6)
            {
                DruY("p01",
                    t3[16], t3[17], t3[0], t3[1], t3[2],
                    t3[3], t3[4], t3[5], t3[6], t3[7],
                    t3[8], t3[9], t3[10]);
            }
            else
            {
                // When n0 is not 6, a line goes out only if lp_3 exceeds 1, with just t3 entries
                // 16, 17 and 9 and the other slots blank.
                if (lp_3 > 1)
                {
                    DruY("p01",
                         t3[16], t3[17], "", "", "",
                         "", "", "", "", "", "",
                         t3[9], "");
                }
            }
            // lp_3 is zeroed on every call, whether or not a line went out.
            lp_3 = 0;
            // When lp_2 is 0, t2 is set by TablCopy, and later calls go through TablSum, so lp_2
            // must be zero before the first call.
            if(lp_2==0)
                t2=TablCopy(t3);
            else
                t2=TablSum(t2,t3);
            lp_2=lp_2+1;

        }
	}
}
