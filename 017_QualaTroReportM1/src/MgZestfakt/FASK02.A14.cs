/*
 * Prints the closing block of a group: a separator, then a "Razem" total row whose columns depend
 * on the layout in n_uklad. It then clears the group accumulators so the next group starts from
 * zero.
 */
namespace QualaTro.Report.M1.MgZestfakt {
    using QualaTro.Algor;
	
    public partial class FASK02 : ReportBase {
        public void A14() {
            // Podsumowanie grupy
            Pozycja("============================================= ------------ ------------ ------------ ------------ ------------ ------------");
            if (n_uklad == 1) {
                if (r_3k != 0) {
                    // Unit price is sum over quantity, guarded against a zero quantity; for
                    // example r_5k 100 and r_3k 8 give 12.5.
                    cena1 = Round(r_5k / r_3k, 2);
                }
                else {
                    cena1 = 0d;
                }
                DruP("p03", "Razem   " + naz_kon, "", "", r_3k, cena1, r_5k, r_6k);
            }
            else if (n_uklad == 2) {
                // The last column is r_6k minus r_5k.
                DruP("p03", "Razem   " + naz_kon, "", "", r_3k, r_5k, r_6k, (r_6k - r_5k));
            }
            else if (n_uklad == 3) {
                if (r_3k != 0)
                {
                    cena2n = Round(r_6k / r_3k, 2);
                }
                else
                {
                    cena2n = 0d;
                }
                DruP("p03", "Razem   " + naz_kon, "", "", r_3k, cena2n, r_5k, r_6k);
            }
            else if (n_uklad == 4) {
                DruP("p03", "Razem   " + naz_kon, "", "", r_3k, r_4k, r_6k, (r_6k - r_4k));
            }
            // zerowanie sum     
            lp_k = 0;
            r_3k = 0m;
            r_4k = 0m;
            r_5k = 0m;
            r_6k = 0m;
            r_7k = 0m;
        }
    }
}
