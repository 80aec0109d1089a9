/*
 * Prints row t as a p04 line when the first seven characters of t[1] change, otherwise as a p05
 * line, and adds t[20] to sum_poz.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA18 : ReportBase
    {
        public void A01()
        {
            dynamic fak_t = Substring(ToString(t[1]), 0, 7);
            if (ToInt(fak_t) != ToInt(fak_old))
            {
                fak_old = fak_t;
                DruT("p04", t);
            }
            else
            {
                // Twelve empty strings blank the leading fields, so a repeated row shows only
                // t[12] through t[21].
                DruP("p05", "", "", "", "", "", "", "", "", "", "", "", "",
                    t[12], t[13], t[14], t[15], t[16], t[17], t[18], t[19], t[20], t[21]);
            }
            // Runs in both branches, so every row counts toward the total.
            sum_poz = sum_poz + t[20];
        }
    }
}
