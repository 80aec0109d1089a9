/*
 * Passes a "p01" row built from t5 to DruY, with every column when n0 is 4 and only some when lp_5
 * exceeds 1, then resets lp_5 and folds t5 into t4.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
    public partial class BUDZETZADW1 : ReportBase
    {
        public void A04()
        {
            if (n0 == 4)
            {
                DruY("p01",t5[20],t5[21],t5[0],t5[1],t5[2],t5[3],t5[4],t5[5],t5[6],t5[7],t5[8],t5[9],t5[10]);
            }
            else
            {
                if (lp_5 > 1)
                {
                    // Only t5[20], t5[21] and t5[9] are passed here; the other slots get empty
                    // strings.
                    DruY("p01",t5[20],t5[21],"","","","","","","","","",t5[9],"");
                }
            }
            lp_5 = 0;
            // While lp_4 is zero, t4 starts from TablCopy(t5); later calls combine t4 and t5
            // through TablSum.
            if (lp_4 == 0)
            {
                t4 = TablCopy(t5);
            }
            else
            {
                t4 = TablSum(t4, t5);
            }
            lp_4 += 1;
        }
    }
}
