/*
 * Prints one p03 row from t, then adds to the running totals indobcy and waga.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaWz
{
    public partial class WZFAKTURA : ReportBase
    {
        public void A01()
        {
            // A positive t[12] replaces t[4] before it is printed and added to the totals.
            if (t[12] > 0)
            {
                t[4] = t[12];
            };
            DruY("p03", t[0], t[1], t[11], t[3], t[2], t[4], t[5], Round(t[4] * t[5], 2), t[8], t[9]);
            indobcy = indobcy + Length(t[11]);
            waga = waga + Round(t[4] * t[10], 2);
            if (ii == 0)
            {
                DTVAdd("FK", "Razem", t[4]);
            };
        }
    }
}
