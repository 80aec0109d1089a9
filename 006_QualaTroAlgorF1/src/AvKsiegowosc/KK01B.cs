/*
 * An AlgorBase subclass whose two public methods, A12 and A13, each only call RefreshCounters.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KK01B: AlgorBase
    {
        public void A12()
        {
            RefreshCounters();
        }
        public void A13()
        {
            RefreshCounters();
        }
    }
}
