using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05V2BZ_pdz26 : AlgorBase
    {
        public void A02()
        {
            // Field pdz26 holds a two-element array: the dictionary key first, the expected code
            // second.
            T = (object[])ReadField2("pdz26");
            s = (DTVRead("Slownik", ToString(T[0]), 2));

            result = ToInt(s) == ToInt(T[1]);
        }
    }
}
