/*
 * Looks up the first pdz19 value in Slownik through DTVRead and checks that the lookup matches it.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05V2BZ_pdz19 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2("pdz19");

            s = DTVRead("Slownik", ToString(T[0]), 2);

            // True only when both values convert to the same integer.
            result = ToInt(s) == ToInt(T[0]);
        }
    }
}
