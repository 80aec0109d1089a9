/*
 * Compares the first value of field pdz23 with what DTVRead returns for it from Slownik1.
 */
using QualaTro.Algor.P1;


namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04BZ_pdz23 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2("pdz23");
            s = DTVRead("Slownik1", (ToString(T[0])), 2);
            // Result is true when both convert to the same integer.
            result = ((ToInt(s)) == (ToInt(T[0])));
        }
    }
}
