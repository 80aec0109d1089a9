/*
 * Prints one record from t as a detail row and adds its columns t[10] to t[13] and t[14] to the
 * running totals l1 to l5. It stores t[19] and a copy of t for the next call.
 */
using System.Windows.Forms;
using QualaTro.Algor;




namespace QualaTro.Report.M1.MgKosztorys {
    public partial class BMR02DRU2 : ReportBase {
        public void A01() {
            lp = lp + 1;
            opis_kosztorysu = "Nr: " + t[2] + " symbol:" + t[3];
            if (!sort) {
                // Prints the "p07" header only when t[19] differs from the previous call's value,
                // so consecutive records with the same t[19] share one header.
                if (kosztorys != t[19]) {
                    DruP("p07", opis_kosztorysu, "", "", "", "", "", "", "", "", "");
                }
            }

            brak = t[14];
            linia = "p03";
            // A negative t[14] prints the row as "p04" instead of "p03".
            if (brak < 0) {
                linia = "p04";
            }

            dynamic pole = t[5];
            if (sort) {
                pole = t[2];
            }
            DruP(linia, pole, t[6], t[7], t[8], t[9], t[10], t[11], t[12], t[13], brak);

            l1 = l1 + t[10];
            l2 = l2 + t[11];
            l3 = l3 + t[12];
            l4 = l4 + t[13];
            l5 = l5 + brak;

            // Kept for the header comparison on the next call.
            kosztorys = t[19];
            t1 = TablCopy(t);
        }
    }
}
