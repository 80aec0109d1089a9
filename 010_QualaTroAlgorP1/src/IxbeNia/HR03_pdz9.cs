/*
 * Sets result to true when the integer DTVRead returns from Slownik2 for pdz9's first value equals
 * that value.
 */
using QualaTro.Algor;
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz9 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2("pdz9");
            s = DTVRead("Slownik2", T[0].ToString(), 2);
            result = ToInt(s) == ToInt(T[0]);
        }
    }
}
