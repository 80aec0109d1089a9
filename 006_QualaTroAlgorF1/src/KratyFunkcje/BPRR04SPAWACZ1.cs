/*
 * A00 calls CloseTab for "PRR04SPAWACZ" and then OpenTab for "PRL01".
 */
namespace QualaTro.Algor.F1.KratyFunkcje {
    public class BPRR04SPAWACZ1 : AlgorBase {

        public void A00() {
            CloseTab("PRR04SPAWACZ");
            OpenTab("PRL01");
        }
    }
}
