/*
 * Sends one "p04" row labelled "Razem:" to DruP, built from t2 values.
 */
using System.Dynamic;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgG01
{
    public partial class MGZESWIND : QualaTro.Algor.ReportBase
    {
        public void A03()
        {
            // Pairs go even index first; both final sums add three entries, subtract two, then add
            // t2[12].
            DruP("p04", "", "Razem:", t2[2], "", t2[1], t2[4], "", t2[3], t2[6], "", t2[5], t2[8], "", t2[7], t2[10], "", t2[9]
                , t2[2] + t2[4] + t2[6] - t2[8] - t2[10] + t2[12], ""
                , t2[1] + t2[3] + t2[5] - t2[7] - t2[9] + t2[12]);
        }
    }
}
