/*
 * Sums kwota_01 to kwota_12, saving the sum as kwota_fak and the shortfall below kwota_razem as
 * kwota_do_wykonania.
 */
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.CvMagazyn {
    public class MR04_kwota_01 : AlgorBase {

        public void A03() {
              T1 = (object[])ReadField2("kwota_razem");
              T = (object[])ReadField2("kwota_01","kwota_02","kwota_03",
                  "kwota_04","kwota_05","kwota_06","kwota_07","kwota_08","kwota_09",
                  "kwota_10","kwota_11","kwota_12");

              suma = T[0] + T[1] + T[2] + T[3] + T[4] + T[5] + T[6] + T[7] + T[8] + T[9] + T[10] + T[11];

            // Shortfall never goes negative: total 100 with sum 70 gives 30, with sum 120 gives 0.
            if (suma < T1[0]) {
                suma1 = T1[0] - suma;
            } else {
                suma1 = 0;
            }

            SaveField("kwota_fak", suma, "kwota_do_wykonania", suma1);
        }
    }
}
