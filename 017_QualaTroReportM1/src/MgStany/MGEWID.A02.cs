/*
 * Prints summary rows when is_dok is set and checks t2d against t2m, then resets lp_2 and
 * color_dok and folds t2p and t2d into the t3 tables.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGEWID:ReportBase
    {
        public void A02()
        {
            if (is_dok)
            {
                DruP("p12", "", t1[4], "", "", "", "", "D", t2d[0], t2d[1], t2d[2], t2d[3],
                 t2p[0] - t2p[2] + t2d[0] - t2d[2], t2p[1] - t2p[3] + t2d[1] - t2d[3]);

                // b is 1 only if all four t2d entries equal their t2m entries, and a single
                // difference makes the product 0.
                b = (t2d[0] == t2m[0] ? 1 : 0) * (t2d[1] == t2m[1] ? 1 : 0) * (t2d[2] == t2m[2] ? 1 : 0) * (t2d[3] == t2m[3] ? 1 : 0);
                if (b == 0)
                {
                    DruP("p12", "", "", "", "", "!!!!!", "", "M", t2m[0], t2m[1], t2m[2], t2m[3],
                     t2p[0] - t2p[2] + t2m[0] - t2m[2], t2p[1] - t2p[3] + t2m[1] - t2m[3]);
                    // Each mismatch prints an extra M row and is counted here.
                    lp_blad++;
                }

                DruP("p02", t1[0], t1[1], t1[2], t1[3], ujemne, "", "N", t2p[0] + t2d[0], t2p[1] + t2d[1], t2p[2] + t2d[2], t2p[3] + t2d[3],
                 t2p[0] - t2p[2] + t2d[0] - t2d[2], t2p[1] - t2p[3] + t2d[1] - t2d[3]);
            }
            lp_2 = 0;
            color_dok = false;

            // At lp_3 of zero the tables are copied, and later they are summed, so lp_3 must be
            // zeroed to start a fresh total.
            if (lp_3 == 0)
            {
                t3p = TablCopy(t2p);
                t3d = TablCopy(t2d);
            }
            else
            {
                t3p = TablSum(t3p, t2p);
                t3d = TablSum(t3d, t2d);
            }

            lp_3++;
        }
    }
}
