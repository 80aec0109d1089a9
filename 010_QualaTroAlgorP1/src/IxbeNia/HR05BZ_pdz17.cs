
/*
 * Validates the first value of field pdz17 against its Slownik lookup.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05BZ_pdz17 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2("pdz17");

            s = DTVRead("Slownik", ToString(T[0]), 2);

            // Both values are compared as integers.
            result = (ToInt(s) == ToInt(T[0]));
        }
    }
}
