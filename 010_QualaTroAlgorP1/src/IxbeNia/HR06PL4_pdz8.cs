/*
 * Sets result when the first value of field pdz8 and its Slownik2 lookup are equal as integers.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR06PL4_pdz8 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2("pdz8");
            s = DTVRead("Slownik2", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]);
        }
    }
}
