/*
 * A03 hands off to RunAlgor, passing the name "PRR02D_dlugosc" and the value 3.
 */
namespace QualaTro.Algor.M1.LanraVan {
    using System.Windows.Forms;

    public class PRR01D_dlugosc: AlgorBase {
        public void A03() {
            RunAlgor("PRR02D_dlugosc", 3);
        }
    }
}
