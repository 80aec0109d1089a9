/*
 * Handles one row t: unless syntet is set, prints a p03 line when t[0] changes and then a p01
 * line, and adds the row to running totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITOPERATOR2 : ReportBase
    {
        public void A01()
        {
            if (syntet == false)
            {
                // nr_prac holds the previous row's t[0], so p03 is printed only when t[0] changes.
                if (nr_prac != t[0])
                {
                    DruP("p03", t[0], t[1], "", "", "", "", "", "", "", "", "", "");
                }

                DruP("p01", t[0], t[2], t[3], t[4], t[5], t[6], t[11], t[12], t[8], t[9]);

            }
            nr_prac = t[0];
            nazwisko = t[1];
            // The totals grow even when syntet suppresses printing.
            s_ilosc1 += t[7];
            s_ilosc2 += t[7];
            s_wart1 += t[9];
            s_wart2 += t[9];
        }
    }
}
