/*
 * Validates field pdz22 against the Slownik2 dictionary.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR06PL4_pdz22 : AlgorBase
	{
		public void A02()
		{
			//SLOWNIKI
			T = (object[])ReadField2(new string[] { "pdz22" });
			s = DTVRead("Slownik2", ToString(T[0]), 2);
			// Both sides compare as integers, not strings.
			result = ToInt(s) == ToInt(T[0]);
		}
	}
}
