/*
 * Each call to A02 adds one to the report's lp field, which persists between calls.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
	public partial class SKIERBADFALCK : ReportBase
	{
		public void A02()
		{
			lp += 1;
		}
	}
}
