/*
 * Accumulates table t into t2 across repeated calls, with lp_2 counting calls so that the first
 * call starts t2 from t.
 */
using System.Linq.Expressions;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.RozPln
{
    public partial class ROZFAKTURY : QualaTro.Algor.ReportBase
    {
        public void A11()
        {
            if (lp_2 == 0)
            {
                t2 = TablCopy(t);
            }
            else
            {
                t2 = TablSum(t2, t);
            }
            // lp_2 must start at zero, or the first call combines t into whatever t2 already
            // holds.
            lp_2 = lp_2 + 1;
        }
    }
}
