/*
 * Closes one group of report rows: based on nz, it prints either a summary row or an empty row to
 * p03 from the t3 table, then adds that table into the matching t4 running table. The group
 * counter lp_3 is reset and lp_4 is incremented, so calls must come once per finished group.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
    public partial class KONTRROZFAK : ReportBase
    {
        public void A13()
        {
            if (nz == "N")
            {
                // A "Razem" row is printed only when lp_3 exceeds 1; with t3n[8]=100 and
                // t3n[9]=40, the last column shows 60.
                if (lp_3 > 1)
                {
                    DruP("p03", t3n[0],
                      "", "", "", "", "", "",
                      "Razem", t3n[8], t3n[9],
                      t3n[8] - t3n[9]);
                }
                else
                {
                    LineMove(-1, "p03");
                    DruP("p03", "", "", "",
                    "", "", "", "",
                    "", "", "", "",
                    "", "");
                }
                // For the first group (lp_4 == 0), t4n is copied from t3n; later groups are added
                // into t4n with TablSum.
                if (lp_4 == 0)
                {
                    t4n = TablCopy(t3n);
                }
                else
                {
                    t4n = TablSum(t4n, t3n);
                }
            }

            if (nz == "Z")
            {
                // Same steps as the N branch, using the t3z and t4z tables.
                if (lp_3 > 1)
                {
                    DruP("p03", t3z[0],
                      "", "", "", "", "", "",
                      "Razem", t3z[8], t3z[9],
                      t3z[8] - t3z[9]);

                }
                else
                {
                    LineMove(-1, "p03");
                    DruP("p03", "", "", "",
                        "", "", "", "",
                        "", "", "", "",
                        "", "");
                }
                if (lp_4 == 0)
                {
                    t4z = TablCopy(t3z);
                }
                else
                {
                    t4z = TablSum(t4z, t3z);
                }
            }
            // Because lp_4 is now above zero, the next call sums into t4 instead of copying.
            lp_3 = 0;
            lp_4 += 1;
        }
    }
}
