/*
 * A05 calls the inherited RunAlgor with "PRS07SZUKAJ" and 7, the same arguments as the other
 * PRS07W classes.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07W_alaczacy : AlgorBase
    {
        public void A05()
        {
            RunAlgor("PRS07SZUKAJ", 7);
        }
    }
}
