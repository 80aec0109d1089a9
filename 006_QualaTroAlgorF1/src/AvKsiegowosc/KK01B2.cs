/*
 * A12 and A13 have identical bodies: each only calls the inherited RefreshCounters.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KK01B2: AlgorBase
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
