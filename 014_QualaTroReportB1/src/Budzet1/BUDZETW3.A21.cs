/*
 * A21 passes the tag "t03" and t2's first five entries to DruP.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
	public partial class BUDZETW3 : ReportBase
	{
		public void A21()
		{
			// t2 must provide indices 0 through 4.
			DruP("t03", t2[0], t2[1], t2[2], t2[3], t2[4]);
		}
	}
}
