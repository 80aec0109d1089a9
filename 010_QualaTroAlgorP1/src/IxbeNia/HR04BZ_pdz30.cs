/*
 * Checks field pdz30 by comparing its first value, as an integer, with DTVRead's Slownik1 lookup
 * keyed by it.
 */
using System.Dynamic;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04BZ_pdz30 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2("pdz30");

            s = DTVRead("Slownik1", ToString(T[0]), 2);

            result = (ToInt(s) == ToInt(T[0]));

        }

        
    }
}
