/*
 * Prints a p05 summary row of t5n minus t5z differences when lp_5 exceeds one.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
	public partial class KONTRROZFAK : ReportBase
	{
		public void A05()
		{
			if (lp_5 > 1)
			{
				// The last amount is the index-8 difference minus the index-9 difference.
				this.DruP("p05", "", "", "", "", "", "", "OGÓŁEM N-Z", "", t5n[8] - t5z[8], t5n[9] - t5z[9], t5n[8] - t5z[8] - t5n[9] + t5z[9]);
			}
		}
	}
}
