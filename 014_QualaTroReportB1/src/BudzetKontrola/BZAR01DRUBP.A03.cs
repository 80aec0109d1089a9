/*
 * Prints one "p01" row from t6, then folds t6 into the running total t5, copying it on the first
 * call and summing on later ones.
 */
using System.Dynamic;

using QualaTro.Algor;
using ReportBaseClass = QualaTro.Algor.ReportBase;

namespace QualaTro.Report.B1.BudzetKontrola {
    /// <summary>
    /// KontrolaBudžeta
    /// </summary>
    public partial class BZAR01DRUBP : ReportBaseClass {
        public void A03() {
            // The last value is t6[4] minus t6[6], e.g. 100 - 30 = 70.
            DruY("p01", t6[19], t6[20], t6[4], t6[2], t6[6], t6[4] - t6[6]);
            lp_6 = 0;
            // lp_5 counts calls, so zero means t5 holds no total yet.
            if (this.lp_5 == 0)
                t5 = TablCopy(t6);
            else
                t5 = TablSum(t5, t6);
            lp_5 = lp_5 + 1;
        }
    }
}
