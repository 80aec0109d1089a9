/*
 * Passes control to the KS12A algorithm through RunAlgor with argument 0.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KS12A_inspektorat : AlgorBase
    {
        public void A07()
        {
            RunAlgor("KS12A", 0);
        }

    }
}
