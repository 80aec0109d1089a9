/*
 * A05 calls RunAlgor from AlgorBase with "PRS07SZUKAJ" and 7, with no other code in the method.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07W_aszerokosc : AlgorBase
    {
        public void A05()
        {
            RunAlgor("PRS07SZUKAJ", 7);
        }
    }
}
