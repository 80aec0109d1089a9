/*
 * Closes one group: when n0 is 3 it runs optional passes keyed by t6[8], prints a p01 row, then
 * folds t6 into the running totals t5.
 */
using System.Data.SqlClient;

using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad {
    public partial class BUDZETZAD01 : ReportBase {
        public void A03() {

            if (b_analplan && n0 == 3) {
                a_keyT = t6[8];
                kw_nar = t6[4];
                A30();
            }


            if (b_analwyk && n0 == 3) {
                a_keyT = t6[8];
                kw_mc = t6[2];
                A20();
            }

            DruY("p01", t6[19], t6[20], t6[4], t6[2], t6[6], t6[4] - t6[6]);

            lp_6 = 0;

            // The first group copies t6 so t5 starts from it, and later groups add onto t5. lp_5
            // counts the groups folded in.
            if (lp_5 == 0) {
                t5 = TablCopy(t6);
            }
            else {
                t5 = TablSum(t5, t6);
            }

            lp_5=lp_5+1;
        }
    }
}
