/*
 * Sets result to whether the first pdz9 value, as an integer, equals the integer DTVRead returns
 * for it from Slownik.
 */
using QualaTro.Algor;
using System.Dynamic;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05V2BZ_pdz9 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2("pdz9");
            s = DTVRead("Slownik", T[0].ToString(), 2);
            dynamic s1 = ToInt(s);
            dynamic s2 = (s1 == ToInt(T[0]));
            result = s2;
        }
    }
}
