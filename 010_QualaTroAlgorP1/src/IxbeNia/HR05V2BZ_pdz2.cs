/*
 * Looks up the first pdz2 value in Slownik through DTVRead and checks that the lookup matches it.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05V2BZ_pdz2 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2("pdz2");

            s = DTVRead("Slownik", ToString(T[0]), 2);

            // Compared as integers, so the result is true only when both convert to the same
            // number.
            result = ToInt(s) == ToInt(T[0]);
        }
    }
}
