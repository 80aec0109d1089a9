/*
 * Sets result by checking the first value of field pdz5 against what DTVRead returns for it from
 * Slownik2.
 */
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR06PL4_pdz5 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2(@"pdz5");
            s = DTVRead(@"Slownik2", ToString(T[0]), 2);
            // Both sides pass through ToInt before the comparison.
            result = (ToInt(s) == ToInt(T[0])) ? true : false;
        }
    }
}
