/*
 * Prints one p01 row from fields of t, advances lp, and adds field 19 and its rounded product with
 * field 21 into both t1 and t2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStacjaPaliw {
	public partial class MGSTACJA02 : ReportBase {
		public void A01() {
			DruY("p01", lp, (this.t)[0], (this.t)[16], (this.t)[17], (this.t)[23], (this.t)[5], (this.t)[19], (this.t)[27], (this.t)[20], (this.t)[22], (this.t)[21], Round((t)[19] * (t)[21], 2));
			lp = lp + 1;
			(this.t1)[0] = (this.t1)[0] + (t)[19];
			(this.t1)[1] = (this.t1)[1] + Round((t)[19] * (t)[21], 2);
			(this.t2)[0] = (this.t2)[0] + (t)[19];
			(this.t2)[1] = (this.t2)[1] + Round((t)[19] * (t)[21], 2);
			nazw_kontr = (t)[28] + " " + (t)[29];
		}
	}
}
