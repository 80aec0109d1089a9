/*
 * Checks whether the first pdz31 value matches its own Slownik2 lookup.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR03_pdz31 : QualaTro.Algor.AlgorBase
	{
		public void A02()
		{

			T = (object[])ReadField2("pdz31");
			s = DTVRead("Slownik2", ToString(T[0]), 2);
			// The two values are compared as integers.
			result = ToInt(s) == ToInt(T[0]);
		}

	}
}
