/*
 * Handlers A01 and A13 both refresh the ZR08POD counters in the same way.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class ZR08POD : AlgorBase
    {
        public void A01()
        {
            RefreshCounters("ZR08POD");
        }

        public void A13()
        {
            RefreshCounters("ZR08POD");
        }
    }
}
