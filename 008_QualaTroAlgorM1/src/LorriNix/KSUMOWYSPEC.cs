/*
 * A02 reloads the "KSUMOWY" grid through the inherited GridRefresh.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix {
    public class KSUMOWYSPEC:AlgorBase {

        public void A02() {
			GridRefresh("KSUMOWY");
		}
    }
}
