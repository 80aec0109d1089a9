/*
 * Sets result true when the DTVRead lookup of "Slownik" gives the same integer as the first pdz27
 * value.
 */
using QualaTro.Algor.P1.IxbeNia;
using System.Dynamic;
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR05BZ_pdz27: AlgorBase
	{
		public void A02()
		{
			T = (object[])ReadField2("pdz27");
			s = DTVRead("Slownik", ToString(T[0]), 2);
			result = ((bool) (ToInt(s) == ToInt(T[0])));
		}
	}
}
