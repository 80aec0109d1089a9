/*
 * Adds one to the report's lp field on each A02 call.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZleceniowka
{
	public partial class ZASWZLEC : ReportBase
	{ 
		public void A02()
		{
			lp = lp + 1;
		}
    }
}
