/*
 * A02 calls RefreshCounters with the key ZS08 and nothing else.
 */
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.AvZakup
{
    public class ZS08OB : AlgorBase
    {
        public void A02()
        {
            RefreshCounters("ZS08");
        }
    }
}
