/*
 * Checks the first value of field pdz29 against what DTVRead returns for it from Slownik.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05BZ_pdz29 : AlgorBase
    {
        public void A02()
        {
            this.T = (object[])ReadField2("pdz29");
            this.s = DTVRead("Slownik", ToString(this.T[0]), 2);
            // Both sides are compared as integers.
            this.result = ((ToInt(this.s) == ToInt(this.T[0])));
        }
    }
}
