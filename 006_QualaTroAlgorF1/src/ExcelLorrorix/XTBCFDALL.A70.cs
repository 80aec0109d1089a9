/*
 * Rebuilds dane_do_insertu from the eighteen values tab[0] through tab[17], each followed by a
 * comma.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.ExcelLorrorix {
    public partial class XTBCFDALL : AlgorBase {

        #region Phantom
        public void A70() {
            // Clearing first stops a repeated call from appending onto the previous result.
            dane_do_insertu = "";
            // The loop runs from 0 to 17 inclusive, so the last value also gets a trailing comma.
            for (int i = 0; i <= 17; ++i) {
                dane_do_insertu = dane_do_insertu + tab[i] + ",";
            }
        }
        #endregion

    }
}
