/*
 * Sets result when DTVRead on Slownik1 gives back the same integer as the first value of field
 * pdz15.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04V2BZ_pdz15 : AlgorBase
    {
		public void A02()
		{
			T= ReadField2 ("pdz15");
			s = DTVRead("Slownik1", ToString(T[0]), 2);
			result = (ToInt(s) == ToInt(T[0]));
		}
    }
}
