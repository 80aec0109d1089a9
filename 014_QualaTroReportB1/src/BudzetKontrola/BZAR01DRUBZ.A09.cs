/*
 * Passes a Razem totals row built from t0 to DruP, then optionally a second row with t0[6] as a
 * percentage of t0[4].
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBZ : ReportBase
    {
        public void A09()
        {//podsumowanie
            DruP("p04", "", "Razem", t0[4], t0[2], t0[6], t0[4] - t0[6]);
            if (b_proczaaw)
            {
                // A zero t0[4] skips the percentage row, since decimal division by zero would
                // throw.
                if (t0[4] != 0m)
                {
                    proc = Round(t0[6] / t0[4] * 100, 2);
                    DruP("p05", "", "", "", "", "", ToString(proc) + " %");
                }
            }
        }
    }
}
