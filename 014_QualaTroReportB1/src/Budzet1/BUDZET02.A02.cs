/*
 * Passes t7 values for row "p01" to DruY, then folds t7 into the running total t6.
 */
#pragma warning disable 1591

namespace QualaTro.Report.B1.Budzet1
{
	public partial class BUDZET02 : QualaTro.Algor.ReportBase
	{
		public void  A02()
		{
			// The last argument is t7[4] minus t7[6], computed here rather than read from t7.
			DruY("p01", t7[21], t7[22], t7[4], t7[2], t7[6], t7[4] - t7[6]);
            lp_7 = 0;

			// An lp_6 of zero means t6 holds no totals yet, so it starts as a copy of t7 instead
			// of a sum.
			if (lp_6 == 0) { t6 = TablCopy(t7); }
			else {t6 = TablSum(t6, t7); }
            lp_6 = lp_6 + 1;
		}
	}
}

#pragma warning restore 1591
