/*
 * Passes t8 entries with "p01" to DruY, resets lp_8, then folds t8 into t7.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
	public partial class BUDZETW1 : ReportBase
	{
		public void A01()
		{
			DruY("p01", t8[26], t8[27], t8[0], t8[1], t8[2], t8[3], t8[4], t8[5], t8[6], t8[7], t8[8], t8[9], t8[10]);
			lp_8 = 0;
			// While lp_7 is still 0, t7 starts from TablCopy(t8); later calls combine them through
			// TablSum.
			t7 = (lp_7 == 0) ? TablCopy(t8) : TablSum(t7, t8);
			lp_7++;
		}
	}
  
}
