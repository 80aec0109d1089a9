/*
 * Prints one numbered detail row from record t, then adds its figures to a per-group SUM and an
 * overall SUMF total.
 */
using QualaTro.Algor;


namespace QualaTro.Report.H1.Hr01
{
    public partial class SKLWYNWYDZ : ReportBase
    {
        public void A01()
        {
            // Nothing is printed or counted when TablCount(t) is below 1.
            if (TablCount(t) < 1) return;
               p += 1;

                // razem adds five of t's columns; t[13] is printed on p03 but left out of it.
                razem = t[9] + t[11] + t[12] + t[14] + t[17];

                DruP("p03", p, t[0], t[1] + "  " + t[2], t[3], t[9], t[12], t[11], t[17], t[14], t[13], razem);
                DruP("p04", "", "", t[8], "", "", "", "", "", "", "");
                DruP("p05", "", "", t[7], "", "", "", "", "", "", "");

              DTVAdd("SUM", "Wydział:" + t[5], "Suma", t[3], t[9], t[12], t[11], t[17], t[14], razem);

              DTVAdd("SUMF", "", "Łącznie", t[3], t[9], t[12], t[11], t[17], t[14], razem);

            // keyv ends up holding the same group label passed to SUM.
            keyv =  "Wydział:" + t[5];
        }
    }
}
