/*
 * A05 passes "PRS07SZUKAJ" and 7 to AlgorBase's RunAlgor, so any change to that call belongs in
 * the base class.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07W_aoczkox : AlgorBase
    {
        public void A05()
        {
            RunAlgor("PRS07SZUKAJ", 7);
        }
    }
}
