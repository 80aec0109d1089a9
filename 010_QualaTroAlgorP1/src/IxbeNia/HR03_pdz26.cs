/*
 * Sets result when the first value of field pdz26 equals its Slownik2 lookup, compared as
 * integers.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz26 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2("pdz26");
            s = DTVRead("Slownik2", T[0].ToString(), 2);
            result = ToInt(s) == ToInt(T[0]);
        }
    }
}
