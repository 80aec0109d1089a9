/*
 * Checks the first value of field pdz17 against what DTVRead returns for it from Slownik1.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04BZ_pdz17 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2("pdz17");
            s = DTVRead("Slownik1", ToString(T[0]), 2);
            // True only when both convert to equal integers.
            result = ToInt(s) == ToInt(T[0]);
        }
    }
}
