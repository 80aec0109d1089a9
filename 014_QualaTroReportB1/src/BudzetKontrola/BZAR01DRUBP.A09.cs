/*
 * Prints a "Razem" totals row from t0, then optionally a row giving t0[6] as a percentage of
 * t0[4].
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBP : ReportBase
    {

        public void A09()
        {
            DruP("p04", "", "Razem", t0[4], t0[2], t0[6], t0[4] - t0[6]);
            // Skipped when t0[4] is zero to avoid dividing by zero; for example, 50 of 200 prints
            // "25 %".
            if (b_proczaaw) {if (t0[4] != 0m) {proc = Round(t0[6] / t0[4] * 100, 2); DruP("p05", "", "", "", "", "", ToString(proc) + " %");}}
        }
    }
}
