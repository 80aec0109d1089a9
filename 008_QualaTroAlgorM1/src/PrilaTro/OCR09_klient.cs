/*
 * Runs the OCR09_szukaj algorithm with argument 5 whenever A05 is called.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.PrilaTro {
    public class OCR09_klient: AlgorBase {
        public void A05() {
            RunAlgor("OCR09_szukaj", 5);
        }
    }
}
