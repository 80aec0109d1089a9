/*
 * Checks that pdz29's first value equals, as an integer, what DTVRead returns for it from
 * Slownik1.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR04BZ_pdz29:AlgorBase
	{
		public void A02()
		{
			
			T= ReadField2("pdz29");
			s = DTVRead("Slownik1", ToString(T[0]) , 2);
			result = ( ToInt(s) == ToInt(T[0]));
		}

	}
}
