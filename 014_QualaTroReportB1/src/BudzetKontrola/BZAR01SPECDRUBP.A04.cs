/*
 * Prints one p01 line from t5 through DruY, ending with column 4 minus column 6, then adds t5 into
 * the running t4 totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
	public partial class BZAR01SPECDRUBP : ReportBase
	{

		// ====================
		// --- PROGRAM START  ---
		// ====================

		public void A04()
		{
			if (b_analplan && n0 == 4)
			{
				a_keyT = t5[8];
				kw_nar = t5[4];
				A30(); // Nar
			}
			if (b_analwyk && n0 == 4)
			{
				a_keyT = t5[8];
				kw_mc = t5[2];
				A20(); // Miesiac
			}
			DruY("p01", t5[17], t5[18], t5[4], t5[2], t5[6], t5[4] - t5[6]);
			lp_5 = 0;
			// lp_4 counts the tables added into t4, so the first one is copied rather than summed
			// onto t4's earlier contents.
			if (lp_4 == 0)
			{
				t4 = TablCopy(t5);
			}
			else
			{
				t4 = TablSum(t4, t5);
			}
			lp_4 = lp_4 + 1;
		}

		// --- PROGRAM END  ---
		// ====================

#pragma warning restore 109

	}
}
