/*
 * Sets result to whether the "Slownik1" entry keyed by the first "pdz19" field value, read as a
 * number, equals that value.
 */
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04BZ_pdz19 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2("pdz19");
            this.s = DTVRead("Slownik1", ToString(this.T[0]), 2);
            result = ((ToInt(this.s) == ToInt(this.T[0])) 
                ? true 
                : false);
        }
    }
}
