using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvSprzedaz {
    public class SR01POZ_cena2w : AlgorBase {
        /// <summary>
        /// algorytm asocjowany z polem cena2w w tabeli SR01POZ
        ///
        /// Polu cena2w przypisana jest wartość wyliczona z cena1w pomniejszonej
        /// o pr_rabatu, a gdy rabatu brak - wartość cena1w.
        /// </summary>
        public void A03() {

            TCen = ReadField2("cena1w", "pr_rabatu");
            if (TCen[1] != 0m) {
                // The discount amount is rounded to two decimals before subtracting, e.g. 19.99 at
                // 15% gives 2.9985, rounded to 3.00, so cena2w is 16.99.
                cw = TCen[0] - Round(TCen[0]*TCen[1]/100m, 2);
                SaveField("cena2w", cw);
            } else {
                // With no discount, cena2w copies cena1w unchanged.
                SaveField("cena2w", TCen[0]);
            }
        }
    }
}
