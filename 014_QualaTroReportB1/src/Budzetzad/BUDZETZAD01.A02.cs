/*
 * Prints a "p01" row from t7, then folds t7 into t6, using TablCopy while lp_6 is zero.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.Budzetzad
{
	public partial class BUDZETZAD01 : ReportBase

	{



		public  void A02()
		{
			// The last printed value is derived, t7[4] minus t7[6].
			DruY("p01", t7[21], t7[22], t7[4], t7[2],t7[6], t7[4] - t7[6]); 
			lp_7 = 0;
			if(lp_6 == 0)
				t6 = TablCopy(t7);

			else
				t6 = TablSum(t6,t7);

			// A nonzero lp_6 makes later calls use TablSum.
			lp_6 += 1;
		}
	}
}
