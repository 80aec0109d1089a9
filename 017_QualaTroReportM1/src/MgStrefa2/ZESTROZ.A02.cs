/*
 * Passes a "SUMA" row built from t2[2] to t2[5] to DruP, then a "SALDO" row from t2[4] and t2[5].
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa2
{
    public partial class ZESTROZ : ReportBase
    {
        public void A02()
        {
            DruP(this, "p02", "", "", "SUMA", t2[2], t2[3], t2[4], t2[5], "");
            // Only one of p1 and p2 is nonzero: t2[4]=10, t2[5]=3 gives p1=7, p2=0, and swapped
            // values give p1=0, p2=7.
            p1 = (t2[4]-t2[5]>0 ? t2[4]-t2[5]:0);
            p2 = (t2[4]-t2[5]>0 ? 0:t2[5]-t2[4]);
            DruP(this, "p03", "", "", "", "", "SALDO", p1, p2, "");
        }



    }
}
