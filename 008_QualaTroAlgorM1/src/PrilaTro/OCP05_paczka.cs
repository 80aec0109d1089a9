/*
 * Runs the OCP05_szukaj algorithm with argument 5 whenever A05 is called.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.PrilaTro {
    public class OCP05_paczka: AlgorBase {
        public void A05() {
            RunAlgor("OCP05_szukaj", 5);
        }
    }
}
