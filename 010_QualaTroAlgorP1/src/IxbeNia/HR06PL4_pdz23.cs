/*
 * Checks field pdz23 against dictionary Slownik2.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR06PL4_pdz23 : AlgorBase
	{
		public void A02()
		{
			//SLOWNIKI
			T = (object[])ReadField2(new string[] { "pdz23" });
			s = DTVRead("Slownik2", ToString(T[0]), 2);
			// Passes when lookup and field are equal as integers.
			result = ToInt(s) == ToInt(T[0]);
		}
	}
}
