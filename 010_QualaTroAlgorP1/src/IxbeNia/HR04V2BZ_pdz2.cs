/*
 * Performs the same Slownik1 check on the first element of field pdz2.
 */
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04V2BZ_pdz2 : AlgorBase
    {
        public void A02()
        {
            T = ((object[])ReadField2("pdz2"));
            this.s = DTVRead("Slownik1", ToString(this.T[0]), 2);
            // result is true only when ToInt yields equal values for both.
            this.result = ToInt(this.s) == ToInt(this.T[0]);
        }
    }
}
