/*
 * Prints one detail row from t, first writing a contractor header and a period header when their
 * counters are zero, then picks a column layout by n_uklad and adds the row into four separate
 * sets of totals.
 */
namespace QualaTro.Report.M1.MgZestfakt
{
    using QualaTro.Algor;
    
    public partial class FASK02 : ReportBase
    {
        public void A11()
        {
            // The counter is zero only until the increment below runs, so the header appears once
            // before the first counted row.
            if (lp_k == 0) {
                nip = t[8]; 
                naz_kon = t[12];
                DruP("p04", "Kontrahent : " + nip + "  " + naz_kon);
            }
            if (lp_m == 0) {
                var rok = ToString(t[9]);
                mcxxx = ToString(t[10]);
                DruP("p04", "   Okres " + mcxxx + "." + rok);
            }
            lp_k += 1;
            lp_m += 1;
            naz = t[1];
            if (n_uklad == 1) {
                // The unit price is t[5] divided by t[3], rounded to two places, so 10 over 3
                // gives 3.33; a zero quantity yields 0 instead of dividing.
                cena1 = t[3] != 0 ? Round(t[5] / t[3], 2) : 0d;
                DruP("p01", t[0], naz, t[2], t[3], cena1, t[5], t[6]);
            }
            else if (n_uklad == 2) {
                // The last column is the difference t[6] minus t[5].
                DruP("p01", t[0], naz, t[2], t[3], t[5], t[6], t[6] - t[5]);
            }
            else if (n_uklad == 3) {
                cena2n = t[3] != 0 ? Round(t[6] / t[3], 2) : 0d;
                DruP("p01", t[0], naz, t[2], t[3], cena2n, t[5], t[6]);
            }
            else if (n_uklad == 4) {
                DruP("p01", t[0], naz, t[2], t[3], t[4], t[6], t[6] - t[4]);
            }
            r_3 += t[3];
            r_4 += t[4];
            r_5 += t[5];
            r_6 += t[6];
            r_7 += t[7];
            r_3m += t[3];
            r_4m += t[4];
            r_5m += t[5];
            r_6m += t[6];
            r_7m += t[7];
            r_3k += t[3];
            r_4k += t[4];
            r_5k += t[5];
            r_6k += t[6];
            r_7k += t[7];
            // ind keeps only the first n_indek2 characters of t[0].
            ind = Substring(t[0], 0, n_indek2);
            jm = t[2];
            ra_3 += t[3];
            ra_4 += t[4];
            ra_5 += t[5];
            ra_6 += t[6];
            ra_7 += t[7];
            lp_a += 1;
        }
    }
}
