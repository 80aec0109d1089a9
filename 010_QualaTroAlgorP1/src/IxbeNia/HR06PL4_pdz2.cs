/*
 * Validates field pdz2: result is true when the Slownik2 lookup keyed by its first value converts
 * to that same integer.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR06PL4_pdz2 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2("pdz2");
            s = DTVRead("Slownik2", ToString(T[0]), 2);
            result = (ToInt(s) == ToInt(T[0]));
        }
    }
}
