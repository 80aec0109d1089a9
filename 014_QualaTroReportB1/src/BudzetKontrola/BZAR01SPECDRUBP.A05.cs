/*
 * Folds each t4 row into running total t3 after optional A30/A20 calls and a DruY "p01" row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
	public partial class BZAR01SPECDRUBP : ReportBase
	{
		public void A05()		{
			if (b_analplan && (n0 == 5))
			{
				kw_nar = t4[4];
				a_keyT = t4[8];
				A30();
			}
			if (b_analwyk && (n0 == 5))
			{
				kw_mc = t4[2];
				a_keyT = t4[8];
				A20();
			}
			// The row prints at level 5, or when lp_4 exceeds 1.
			b = ((n0 == 5) || (lp_4 > 1)) ? true : false;
			if (b)
			{
				// The last argument is t4[4] minus t4[6]; for example, 100 and 80 give 20.
				DruY("p01", t4[15], t4[16], t4[4], t4[2], t4[6], t4[4] - t4[6]);
			}
			lp_4 = (0);
			// The first pass copies t4 so t3 starts from its values; later passes add t4 onto t3.
			if ((lp_3 == 0))
			{
				t3 = TablCopy(t4);
			}
			else
			{
				t3 = TablSum(t3, t4);
			}
			lp_3 = lp_3 + 1;
		}
    }
}
