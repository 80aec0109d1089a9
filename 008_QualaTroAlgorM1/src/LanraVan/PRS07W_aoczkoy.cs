/*
 * A05 runs RunAlgor from AlgorBase with the name "PRS07SZUKAJ" and the number 7, without checks or
 * other steps.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07W_aoczkoy : AlgorBase
    {
        public void A05()
        {
            RunAlgor("PRS07SZUKAJ", 7);
        }
    }
}
