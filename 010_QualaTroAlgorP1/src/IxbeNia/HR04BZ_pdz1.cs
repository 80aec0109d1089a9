/*
 * Sets result to true only when the integer DTVRead returns from Slownik1 for pdz1's first value
 * equals that value itself; Slownik1 is filled by HR04_okr_zatr.A07.
 */
using QualaTro.Algor;
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04BZ_pdz1 : AlgorBase
    {
        public void A02()
        {

            T = (object[])ReadField2("pdz1");
            s = DTVRead("Slownik1", T[0].ToString(), 2);
            if (ToInt(s) == ToInt(T[0]))
                result = true;
            else
                result = false;

        }
    }
}
