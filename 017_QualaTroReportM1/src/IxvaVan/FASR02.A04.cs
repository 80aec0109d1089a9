/*
 * Passes t4 to DruP as a p04 row, resets lp_4, then folds t4 into the accumulated t5.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASR02:ReportBase
    {
        public void A04()
        {
            DruP("p04", t4[0], t4[1], t4[2], "", "", "", "Razem magazyn", "", "", t4[9], t4[10], t4[11], "", t4[13], "", t4[15]);
            lp_4 = 0;
            // When lp_5 is zero, t5 starts from t4 rather than being combined with its earlier
            // contents.
            if (lp_5 == 0)
            {
                t5 = TablCopy(t4);
            }
            else
            {
                t5 = TablSum(t5, t4);
            }
            lp_5 = lp_5+1;
        }
    }
}
