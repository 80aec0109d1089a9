/*
 * Resets licznik to 1 and razem to 0 on the shared DEKREFAZ instance.
 */
using System.Windows.Forms;

using QualaTro.Algor;
using System.Security.Policy;




namespace QualaTro.Algor.F1.DekretacjZak {
    public partial class DEKREFAZ : AlgorBase {
        public void A02() {
            licznik = 1;
            razem = 0;
        }
    }
}
