/*
 * Sets result to whether the DTVRead lookup in Slownik2, keyed by pdz17's first value, returns
 * that same integer.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz17 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2("pdz17");

            s = DTVRead("Slownik2", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]);
        }    
    }
}
