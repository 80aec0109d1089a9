/*
 * Prints one DruY row from t2, then folds t2 into t1 and counts the fold in lp_1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1 {
    public partial class BUDZETW1 : ReportBase {

        public void A07() {

            // When n0 is 7 the row takes t2 columns 14 and 15, then columns 0 through 10.
            if (n0 == 7) {

                var L01 = (nn == 2) ? "p01" : "p02";
                var L02 = t2[14];
                var L03 = t2[15];
                var L04 = t2[0];
                var L05 = t2[1];
                var L06 = t2[2];
                var L07 = t2[3];
                var L08 = t2[4];
                var L09 = t2[5];
                var L10 = t2[6];
                var L11 = t2[7];
                var L12 = t2[8];
                var L13 = t2[9];
                DruY(L01, L02, L03, L04, L05, L06, L07, L08, L09, L10, L11, L12, L13, t2[10]);
            }
            else if (lp_2 > 0) {

                // The short row keeps column 9 in the same slot as the full row and blanks the
                // rest.
                DruY((nn == 2) ? "p01" : "p02", t2[14], t2[15], "", "", "", "", "", "", "", "", "", t2[9], "");
            }

            // Cleared on every call, so the short row prints again only if lp_2 is raised before
            // the next call.
            lp_2 = 0;

            // With lp_1 at 0, t1 starts from t2; later calls add t2 into it.
            if (lp_1 == 0) {

                t1 = TablCopy(t2);
            }
            else {

                t1 = TablSum(t1, t2);
            }

            lp_1 = lp_1 + 1;
        }
    }
}
