/*
 * Adds a method to the partial report class that sets x to 1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RejVatS
{
    public partial class REJVATSPRZEDAZ : ReportBase
    {
		public void A92()
		{
			x = 1;
		}
	}
}
