/*
 * Refreshes the KP06DEK grid when handler A01 runs.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP06DEK : AlgorBase
    {
        public void A01()
        {
            GridRefresh("KP06DEK");
        }
    }
}
