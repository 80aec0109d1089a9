/*
 * Handles one row t: counts it in lp, prints it as p01, keeps typ and rej, and adds t[10] to t[12]
 * into two sets of totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt {
	public partial class FASF03: ReportBase {
		public void A01() {
			lp += 1;
			DruP("p01", t[0], t[1], t[2], t[3], ToInt(t[4]), t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12]);
			typ = t[0];
			rej = t[1];
			// Summieren
			br = br + t[10];
			// Each value goes into both its plain total and the matching r_ total, so both sums
			// grow by the same amount per row.
			r_br = r_br + t[10];
			wn = wn + t[11];
			r_wn = r_wn + t[11];
			ma = ma + t[12];
			r_ma = r_ma + t[12];
		}
	}
}
