/*
 * Passes three rows, p03 to p05, built from entries of t to DruP, then folds t into t1 and t2,
 * copying it on the first pass and summing it in afterwards.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace QualaTro.Report.M1.MgG01
{
    public partial class MGG01 : ReportBase
    {
        public void A01()
        {
            LineMin(3, "p03");
            
            DruP("p03", t[0], t[1], t[3], "", "", "", t[2], "", "", "", "", "", "");
            // The last argument is t[4]+t[12]+t[22]-t[20]; row p05 repeats the pattern with the
            // next odd index.
            DruP("p04", "", "", "W:", t[4], t[6], t[8], t[10], t[12], t[14],
                t[16]+t[22], t[18], t[20], t[4]+t[12]+t[22]-t[20]);
            DruP("p05", "", "", "I:", t[5], t[7], t[9], t[11], t[13], t[15],
                t[17] + t[23], t[19], t[21], (t[5] + t[13] + t[23] - t[21]));

            // The first pass, when lp_2 is zero, seeds t1 and t2 from t instead of summing.
            if (lp_2 == 0)
            {
                t1= TablCopy(t);
                t2 = TablCopy(t);
            }
            else
            {
                t1 = TablSum(t1,t);
                t2 = TablSum(t2,t);
            }
            lp_2 = lp_2+1;
        }
    }
}
