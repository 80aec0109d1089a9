/*
 * Prints a report from records passed in t, one per call: the first call prints a header and keeps
 * two keys, and each record with positive t[18] prints a row and adds to totals.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.W1.Wp01
{
    /// <summary>
    /// Generacja raportu
    /// </summary>
    public partial class WP02 : ReportBase
    {

        public void A01()
        {
            lp = lp + 1;
            t2 = TablCopy(t);
            // lp counts calls, so this runs only for the first record.
            if (lp == 1)
            {
                DruP("p01", t[1], t[16], t[17], "", "", "", "");

                _osoba = t[16];
                in2 = t[1];
            }
            if (t[18] > 0)
            {
                // For example, t[13] = 2.5 and t[18] = 3 give 7.5.
                wartosc = Round(t[13] * t[18], 2);
                if (t[21] > 0)
                {
                    data = t[22];
                }
                else
                {
                    data = "";
                }
                DruP("r01", t[3], t[5], t[6], t[13], t[18], wartosc, data);
                // Both totals use keys kept from the first record, even for later records.
                DTVAdd("razem_os", _osoba, t[18], wartosc);
                DTVAdd("razem", in2, t[18], wartosc);
            }
        }
    }
}
