/*
 * Validates field pdz6 against the Slownik lookup of its first value.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05BZ_pdz6:AlgorBase
    {
        public void A02()
        {
 
            T = ReadField2("pdz6");

            s = DTVRead("Slownik", ToString(T[0]), 2);
            // Passes only when lookup and field agree as integers.
            result = ToInt(s) == ToInt(T[0]);
        }
    }
}
