using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05V2BZ_pdz27 : AlgorBase
    {
        public void A02()
        {
            // Same check as pdz26: the field's one value is the key and the expected code.
            T = (object[])ReadField2("pdz27");
            s = (DTVRead("Slownik", ToString(T[0]), 2));

            result = ToInt(s) == ToInt(T[0]);
        }
    }
}
