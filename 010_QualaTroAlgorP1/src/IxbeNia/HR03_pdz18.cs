/*
 * For field pdz18, result is true when the Slownik2 lookup keyed by T[0] equals T[0] as an
 * integer.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz18 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2("pdz18");

            s = DTVRead("Slownik2", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]);
        }
        
    }
}
