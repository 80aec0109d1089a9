/*
 * Sets result to whether the Slownik1 entry found for pdz31's first value equals that value as
 * integers.
 */
using System.Dynamic;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04BZ_pdz31 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2("pdz31");

            s = DTVRead("Slownik1", ToString(T[0]), 2);

            result = (ToInt(s) == ToInt(T[0]));
        }

       
    }
}
