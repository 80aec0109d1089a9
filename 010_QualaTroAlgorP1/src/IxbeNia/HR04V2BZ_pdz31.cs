/*
 * Result is true when DTVRead on "Slownik1", given the first element of field "pdz31" as text,
 * returns that same integer.
 */
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04V2BZ_pdz31 : AlgorBase
    {
		public void A02()
		{
			T = (object[])ReadField2("pdz31");
			s = DTVRead("Slownik1", ToString(T[0]), 2);
			result = ToInt(s) == ToInt(T[0]);
		}
	}
}
