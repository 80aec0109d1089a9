/*
 * Sets result true when the first value of field pdz11 equals what DTVRead returns for it from
 * Slownik1.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04V2BZ_pdz11 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2("pdz11");
            // T[0] is both the lookup key and the expected value, so an empty array throws
            // IndexOutOfRangeException here.
            s = DTVRead("Slownik1", ToString(T[0]), 2);
            result = (ToInt(s) == ToInt(T[0])) ? true : false;
        }
    }
}
