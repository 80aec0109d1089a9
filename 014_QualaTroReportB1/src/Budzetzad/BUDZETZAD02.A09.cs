/*
 * Prints the "Razem" totals row and, when b_proczaaw is set, a row giving t0[6] as a percentage of
 * t0[4].
 */
using System.Runtime.CompilerServices;
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
    public partial class BUDZETZAD02 : ReportBase
    {
        public void A09()
        {
            DruP(this, "p04", "", "Razem", t0[4], t0[2], t0[6], t0[4] - t0[6]);
            if (b_proczaaw)
            {
                // A zero t0[4] skips the percentage row, which avoids dividing by zero.
                if (t0[4] != 0m)
                {
                    // For example, t0[6]=25 and t0[4]=200 give proc 12.5.
                    proc = Round((t0[6] / t0[4]) * 100, 2);
                    DruP(this, "p05", "", "", "", "", "", ToString(proc) + " %");
                }
            }
        }
    }
}
