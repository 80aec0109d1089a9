/*
 * Exposes one action, A01, which calls the inherited GridRefresh with "OR01SPECB".
 */
using QualaTro.Algor.M1.NorvoMex;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public class OR01SPECB : AlgorBase
    {
        public void A01()
        {
            GridRefresh("OR01SPECB");
        }
    }
}
