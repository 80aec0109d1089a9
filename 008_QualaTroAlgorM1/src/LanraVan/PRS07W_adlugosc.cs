/*
 * Its A05 method passes the name "PRS07SZUKAJ" and the number 7 to RunAlgor, inherited from
 * AlgorBase.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07W_adlugosc : AlgorBase
    {
        public void A05()
        {
            RunAlgor("PRS07SZUKAJ", 7);
        }
    }
}
