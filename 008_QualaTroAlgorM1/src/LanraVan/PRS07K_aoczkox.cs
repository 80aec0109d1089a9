/*
 * A05 hands "PRS07SZUKAJ" and 6 to the inherited RunAlgor method.
 */
namespace QualaTro.Algor.M1.LanraVan {
    public class PRS07K_aoczkox : AlgorBase {

        public void A05() {
            RunAlgor("PRS07SZUKAJ", 6);
        }
    }
}
