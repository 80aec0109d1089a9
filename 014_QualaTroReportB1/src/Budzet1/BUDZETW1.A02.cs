/*
 * Prints a "p01" row through DruY from t7, then folds t7 into t6, copying it on the first call and
 * summing afterwards.
 */
namespace QualaTro.Report.B1.Budzet1;

public partial class BUDZETW1 : QualaTro.Algor.ReportBase
{
    public void A02()
    {
        if (n0 == 2)
        {
            DruY("p01", t7[24], t7[25], t7[0], t7[1], t7[2], t7[3], t7[4], t7[5], t7[6], t7[7], t7[8], t7[9], t7[10]);
        }
        else
        {
            if (lp_7 > 1)
            {
                DruY("p01", t7[24], t7[25], "","", "","","","", "", "", "",t7[9],"");
            }
        }
        lp_7 = 0;
        // lp_6 counts calls, so zero marks the first call, where t6 starts as a copy of t7 instead
        // of a sum.
        if (lp_6 == 0)
        {
            t6 = TablCopy(t7);
        }
        else
        {
            t6 = TablSum(t6, t7);
        }
        lp_6 = lp_6 + 1;
    }
}
