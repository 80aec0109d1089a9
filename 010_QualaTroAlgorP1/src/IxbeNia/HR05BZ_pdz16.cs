
/*
 * Validates the first value of field pdz16 against its Slownik lookup.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05BZ_pdz16 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2("pdz16");

            s = DTVRead("Slownik", ToString(T[0]), 2);

            // Both values are compared as integers.
            result = (ToInt(s) == ToInt(T[0]));
        }
    }
}
