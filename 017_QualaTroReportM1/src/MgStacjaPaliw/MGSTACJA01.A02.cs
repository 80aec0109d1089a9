/*
 * Part of MGSTACJA01 that hands the two t1 values to DruP under "p02".
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStacjaPaliw {
	public partial class MGSTACJA01 : ReportBase {

		public void A02 () {
			// t1[0] is the seventh argument and t1[1] the eleventh; the rest are empty strings.
			DruP ("p02", "", "Razem", "", "", "", t1[0], "", "", "", t1[1]);
		}

	}
}
