/*
 * Sets result by checking the first element of field pdz19 against what DTVRead returns for it
 * from Slownik1.
 */
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04V2BZ_pdz19 : AlgorBase
    {
        public void A02()
        {
            this.T = ((object[])ReadField2("pdz19"));

            s = DTVRead("Slownik1", ToString(T[0]), 2);
            // Both sides go through ToInt before comparing.
            result = (ToInt(s) == ToInt(T[0]));
        }
    }
}
