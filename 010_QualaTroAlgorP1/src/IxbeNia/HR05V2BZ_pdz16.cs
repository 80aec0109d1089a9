
/*
 * Sets result true when DTVRead of "Slownik", keyed by field pdz16's first element, returns that
 * same integer.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05V2BZ_pdz16 : AlgorBase
    {
        public void A02()
        {
            this.T = (object[])ReadField2("pdz16");
            this.s = DTVRead("Slownik", T[0].ToString(), 2);
            this.result = ToInt(s) == ToInt(T[0]);
        }
    }
}
