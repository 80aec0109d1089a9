/*
 * Same check on field "pdz4": result is true when DTVRead on "Slownik1" returns the integer of its
 * first element.
 */
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04V2BZ_pdz4 : AlgorBase
    {
		public void A02()
		{
			T = (object[])ReadField2("pdz4");
			s = DTVRead("Slownik1", ToString(T[0]), 2);
			result = ToInt(s) == ToInt(T[0]);
		}
	}
}
