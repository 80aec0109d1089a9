/*
 * Sets result true when the Slownik1 value read for the first element of field pdz11 equals that
 * element, compared as integers.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04BZ_pdz11 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2("pdz11");
            s = DTVRead("Slownik1", ToString(T[0]), 2);

            result = ToInt(s) == ToInt(T[0]);
        }
    }
}
