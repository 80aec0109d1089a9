
/*
 * Checks the first pdz21 value against a Slownik lookup keyed by that value.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05V2BZ_pdz21: AlgorBase
    {
        public void A02()
        {
            T = ReadField2("pdz21");

            s = DTVRead("Slownik", ToString(T[0]), 2);
            // Any mismatch in integer conversions sets result false.
            result = (ToInt(s) == ToInt(T[0]));
        }
    }
}
