/*
 * Closes a group in section p03: for nz "N" or "Z" it prints a "Razem" row or a blank one, then
 * folds the group's t3 table into the t4 table and resets the group counter.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
    public partial class ROZFAKTURY : ReportBase
    {
        public void A03()
        {
            if (nz == "N")
            {
                // Totals print only when lp_3 exceeds 1, giving columns 8, 9 and their difference;
                // for example, 100 and 40 give 60.
                if (lp_3 > 1)
                {
                    DruY(p03, "", "", "", "", "", "", "", "Razem", t3n[8], t3n[9], t3n[8] - t3n[9]);
                }
                else
                {
                    LineMove(-1, "p03");
                    DruP(p03, "", "", "", "", "", "", "", "", "", "", "", "",
                    "");
                }

                // lp_4 is zero until a group has closed, so the first group seeds t4n and later
                // groups are summed into it.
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
                if (lp_3 > 1)
                {
                    DruY(p03, "", "", "", "", "", "", "", "Razem", t3z[8], t3z[9], t3z[8] - t3z[9]);
                }
                else
                {
                    LineMove(-1, "p03");
                    DruP(p03, "", "", "", "", "", "", "", "", "", "", "", "",
                    "");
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

            lp_3 = 0;
            // lp_4 is raised only after the checks above, so only the first call takes the
            // TablCopy branch.
            lp_4 = lp_4 + 1;
        }
    }
}
