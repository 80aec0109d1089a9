/*
 * Closes one group: when is_dok is set it prints the group's p12 and p02 lines and flags
 * mismatches, then resets group state and folds the t2 tables into t3.
 */
namespace QualaTro.Report.M1.MgStany3 {
    using QualaTro.Algor;
    using Microsoft.CSharp.RuntimeBinder;

    public partial class MGEWID3 : ReportBase {

        public void A02() {
            if (is_dok) {
                DruP("p12", "", t1[4], "", "", "", "", "D", t2d[0], t2d[1], t2d[2], t2d[3], t2p[0] - t2p[2] + t2d[0] - t2d[2], t2p[1] - t2p[3] + t2d[1] - t2d[3]);
                // b is 1 only when all four t2d entries equal t2m. Any single difference makes the
                // product 0 and adds an error row.
                b = (t2d[0] == t2m[0] ? 1 : 0) * (t2d[1] == t2m[1] ? 1 : 0) * (t2d[2] == t2m[2] ? 1 : 0) * (t2d[3] == t2m[3] ? 1 : 0);
                if (b == 0) {
                    DruP("p12", "", "", "", "", "!!!!!", "", "M", t2m[0], t2m[1], t2m[2], t2m[3], t2p[0] - t2p[2] + t2m[0] - t2m[2], t2p[1] - t2p[3] + t2m[1] - t2m[3]);
                    lp_blad = lp_blad + 1;
                }
                DruP("p02", t1[0], t1[1], t1[2], t1[3], ujemne, "", "N", t2p[0] + t2d[0], t2p[1] + t2d[1], t2p[2] + t2d[2], t2p[3] + t2d[3], t2p[0] - t2p[2] + t2d[0] - t2d[2], t2p[1] - t2p[3] + t2d[1] - t2d[3]);
            }
            lp_2 = 0;
            color_dok = false;
            // lp_3 counts merged groups, so the first group seeds t3 through TablCopy and later
            // ones add through TablSum.
            if (lp_3 == 0) {
                t3p = TablCopy(t2p);
                t3d = TablCopy(t2d);
            } else {
                t3p = TablSum(t3p, t2p);
                t3d = TablSum(t3d, t2d);
            }
            lp_3+=1;
        }
    }
}
