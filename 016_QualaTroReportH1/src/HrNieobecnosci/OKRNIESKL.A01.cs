/*
 * Prints one report row per call: layout p01 with counter p when lp becomes 1, otherwise layout
 * p02.
 */
namespace QualaTro.Report.H1.HrNieobecnosci
{
	public partial class OKRNIESKL : QualaTro.Algor.ReportBase
	{
		public void A01()
		{
			lp = lp + 1;
			if (lp == 1)
			{
				p = (p + 1);
				DruP("p01", p, t[0], t[1] + " " + t[2], t[3], t[4], t[5], t[6]);
			}
			else
			{
				// The leading columns stay blank, so only t[4] to t[6] are printed again.
				DruP("p02", "", "", "", "", t[4], t[5], t[6]);
			}
			t2 = TablSum(t2, t);
			DTVAdd("KUIDESUM", t[13], t[9], t[10], t[11], t[12], t[13], t[4]);
		}
	}
}
