/*
 * Passes a "p01" row built from t6 values to DruY, clears lp_6, then folds t6 into t5.
 */
namespace QualaTro.Report.B1.Budzet1
{
    using QualaTro;
    using QualaTro.Algor;
    using r1 = QualaTro.Report;

    public partial class BUDZET01 : QualaTro.Algor.ReportBase
    {
        public void A03()
        {
            DruY("p01", (t6[19]), t6[20], t6[4], t6[2], t6[6], (t6[4] - t6[6]), t6[20]);
            lp_6 = 0;
            // lp_5 counts these passes; the first pass starts t5 with TablCopy(t6), and later
            // passes combine t5 and t6 through TablSum.
            if (lp_5 == 0) t5 = TablCopy(t6); else t5 = TablSum(t5, t6);
            lp_5 = lp_5 + 1;
        }
    }
}
