/*
 * Prints a totals row from t0, then optionally the t0[6] share of t0[4] as a percentage.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBZ : ReportBase
    {
		public void A09()
		{
			DruP("p04", "", "Razem", t0[4], t0[2], t0[6], t0[4] - t0[6]);
			if (b_proczaaw)
			{
				// Skipping zero avoids dividing by zero.
				if (t0[4] != 0m)
				{
					// For example, 25 of 200 gives 12.5.
					proc = Round(t0[6] / t0[4] * 100, 2);
					DruP("p05", "", "", "", "", "", ToString(proc) + " %");
				}
			}
		 }
    }
}
