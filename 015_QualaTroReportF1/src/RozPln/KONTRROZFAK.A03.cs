/*
 * Closes a group: prints its "Razem" total row or a blank row, adds its totals into the outer
 * totals for the N or Z set, then resets the group counter.
 */
namespace QualaTro.Report.F1.RozPln
{
	public partial class KONTRROZFAK : Algor.ReportBase
	{

		public void A03()
		{
			if (nz == "N")
			{
				// The total row prints only when the group held more than one line.
				if (lp_3 > 1)
				{
					DruP("p03", t3n[0], "", "", "", "", "", "", "Razem", t3n[8], t3n[9], t3n[8] - t3n[9]);
				}
				else
				{
					LineMove(-1, "p03");
					DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "");
				}
				// The first group (lp_4 = 0) copies its totals; later groups add to them.
				if (lp_4 == 0)
				{
					t4n = TablCopy(t3n);
				}
				else
				{
					t4n = TablSum(t4n, t3n);
				}
			}
			if (nz == "Z")
			{
				if (lp_3 > 1)
				{
					DruP("p03", t3z[0], "", "", "", "", "", "", "Razem", t3z[8], t3z[9], t3z[8] - t3z[9]);
				}
				else
				{
					LineMove(-1, "p03");
					DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "");
				}
				if (lp_4 == 0)
				{
					t4z = TablCopy(t3z);
				}
				else
				{
					t4z = TablSum(t4z, t3z);
				}
			}
			lp_3 = 0;
			lp_4 = lp_4 + 1;
		}

	}
}
