/*
 * Passes selected t2 values to DruY, then folds t2 into the running total t1 and counts the calls
 * in lp_1.
 */
namespace QualaTro.Report.B1.Budzet1 {
	using QualaTro.Algor;
	public partial class BUDZET02 : ReportBase
	{
		public void A07()
		{
			if (b_analwyk && n0 == 7)
			{
				a_keyT = t2[8];
				kw_mc = t2[2];
				A20();
			}
			DruY(
				nn == 2 ? "p02" : "p03"
				, t2[11], t2[12], t2[4], t2[2], t2[6]
				, t2[4] - t2[6]
			);
			lp_2 = 0;
			// The first call copies t2 so that t1 starts fresh, and later calls add onto it.
			if (lp_1 == 0)
				t1 = TablCopy(t2);
			else
				t1 = TablSum(t1, t2);
			lp_1 = lp_1 + 1;
		}
	}
}
