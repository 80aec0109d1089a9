/*
 * Prints a p01 row from t3, either full or with only t3[9] filled, then folds t3 into t2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad {
	public partial class BUDZETZADW1 : ReportBase {
		public void A06() {
			if (n0 == 6) {//06			B0			 POZYCJE
				DruY("p01", t3[16], t3[17], t3[0], t3[1], t3[2], t3[3], t3[4], t3[5], t3[6], t3[7], t3[8], t3[9],
						t3[10]);
			} else {
				if (lp_3 > 1) {
					DruY("p01", t3[16], t3[17], "", "", "", "", "", "", "", "", "", t3[9], "");
				}
			}
			lp_3 = 0;
			// lp_2 counts calls, so the first call starts t2 from t3 rather than combining with
			// it.
			if (lp_2 == 0) {
				t2 = TablCopy(t3);
			} else {
				t2 = TablSum(t2, t3);
			}
			lp_2++;
		}
	}
}
