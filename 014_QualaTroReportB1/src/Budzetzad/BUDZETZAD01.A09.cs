/*
 * Prints a "Razem" totals row from t0, then optionally a percentage row of t0[6] against t0[4].
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
    public partial class BUDZETZAD01 : ReportBase
    {
        public void A09()
        {
            DruP("p04", "", "Razem",t0[4],t0[2],t0[6],t0[4]-t0[6]);
            // A zero t0[4] skips the percentage row, avoiding division by zero.
            if (b_proczaaw 
                && t0[4] != 0)
            {
                // For example, 50 of 200 gives 25.
                proc = Round(t0[6] / t0[4] * 100, 2);
                DruP("p05", "", "", "", "", "", ToString(proc)+" %");
            }
        }
    }
}
