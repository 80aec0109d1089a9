/*
 * Same check as pdz15, applied to the first value of field pdz16.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR04V2BZ_pdz16 : AlgorBase
	{
		public void A02()
		{
			T= ReadField2 ("pdz16");
			s = DTVRead("Slownik1", ToString(T[0]), 2);
			result = (ToInt(s) == ToInt(T[0]));
		}
	}
}
