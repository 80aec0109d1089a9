/*
 * Prints one entry as two DruP lines from t, then sets t2 to TablSum of t2 and t.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpInw
{
    public partial class WPROZNICE : QualaTro.Algor.ReportBase
    {
        public void A01()
        {
            // lp is incremented before the call, so each entry gets the next number.
            DruP("p03", lp += 1, t[0], t[1], t[3], t[4], t[5], t[6], t[8], t[10], t[12]);
            DruP("p04", "", "", "", "", "", "Wartość=", t[7], t[9], t[11], t[13]);
            t2 = TablSum(t2, t);
        }
    }
}
