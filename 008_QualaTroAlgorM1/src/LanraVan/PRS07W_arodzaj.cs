/*
 * The single method, A05, calls the inherited RunAlgor with the fixed arguments "PRS07SZUKAJ" and
 * 7.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07W_arodzaj : AlgorBase
    {
        public void A05()
        {
            RunAlgor("PRS07SZUKAJ", 7);
        }
    }
}
