/*
 * Its only member, A05, calls RunAlgor from AlgorBase with "PRS07SZUKAJ" and 7 and adds no logic
 * of its own.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07W_anosny : AlgorBase
    {
        public void A05()
        {
            RunAlgor("PRS07SZUKAJ", 7);
        }
    }
}
