/*
 * Compares pdz17's first value against its Slownik lookup.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05V2BZ_pdz17 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2("pdz17");
            s = DTVRead("Slownik", ToString(T[0]), 2);
            // Compared numerically through ToInt, not as text.
            result = (ToInt(s) == ToInt(T[0]));
        }
    }
}
