/*
 * Processes one row in t: counts it in lp, prints it with layout p01, and adds t[4] and t[6] to
 * running totals.
 */
#pragma warning disable

using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamFormularz
{
    public partial class ZAMFORMULARZV2 : ReportBase
    {

        public void A01()
        {
                            w = t[6];

                            lp = lp + 1;

                            DruY("p01", lp, t[1], t[2], t[3], t[4], t[5], t[8], t[9], w, t[10], t[11], t[12], t[13], t[14], t[15]);

                            ilosc = ilosc + t[4];

                            // Adds the same t[6] value that DruY received as w.
                            wartosc = wartosc + w;

        }
    }
}
