/*
 * A05 passes PRS07SZUKAJ and 8 to the inherited RunAlgor.
 */
namespace QualaTro.Algor.M1.LanraVan {
    using Microsoft.CSharp.RuntimeBinder;

    public class PRS07KW_aszerokosc : AlgorBase {

        public void A05() {
            this.RunAlgor("PRS07SZUKAJ", 8);
        }

    }
}
