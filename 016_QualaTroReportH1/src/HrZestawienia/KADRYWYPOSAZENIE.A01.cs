/*
 * Picks one of three DruP layouts by call count, always passing t[4] through t[7].
 */
using QualaTro.Algor;
using System.Drawing.Imaging;


namespace QualaTro.Report.H1.HrZestawienia {
	public partial class KADRYWYPOSAZENIE : ReportBase {
//################################################ PAGE 1 ################################################
		public void A01 () {
			this.lp += 1;
			// Only the first call increments p and passes p, t[1], t[2], t[3] and t[8]; later
			// calls blank those slots.
			if (this.lp == 1) {
				this.p++;
DruP ( "p03",	p, t[1], t[2], t[3], t[8], t[4], t[5], t[6], t[7]);
			} else if (this.lp == 2) {
DruP ( "p05",	"", "	", "", "", "", t[4], t[5], t[6], t[7]);
			} else {
DruP ( "p04",	"", "", "", "", "", t[4], t[5], t[6], t[7]);
			}
		}

	}
}
