using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05V2BZ_pdz26 : AlgorBase
    {
        public void A02()
        {
            // Field pdz26's one value is both the dictionary key and the code it must match.
            T = (object[])ReadField2("pdz26");
            s = (DTVRead("Slownik", ToString(T[0]), 2));

            result = ToInt(s) == ToInt(T[0]);
        }
    }
}
