/*
 * Passes DruP one row of t5n-minus-t5z differences, only when lp_5 exceeds one.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozFinan
{
	public partial class ROZFAKTURYTP:ReportBase
	{
		public void A55()
		{
			// The last value is the first difference minus the second, e.g. 10 and 4 give 6.
			if (this.lp_5>1)this.DruP("p05","","","","","","","OGÓŁEM N-Z","",this.t5n[8]-this.t5z[8],this.t5n[9]-this.t5z[9],this.t5n[8]-this.t5z[8]-this.t5n[9]+this.t5z[9]);		}

	}
}
