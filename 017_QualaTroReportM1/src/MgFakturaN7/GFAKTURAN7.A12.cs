/*
 * Adds step A12 to the report class: LineMove first, then DruP.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaN7
{
	public partial class GFAKTURAN7:ReportBase
	{
		public void A12() {
			LineMove(-1, "e01");
			DruP("p12");
		}		
	}
}
