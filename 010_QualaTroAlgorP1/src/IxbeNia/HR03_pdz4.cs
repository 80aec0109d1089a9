/*
 * Checks whether the first pdz4 value matches its own Slownik2 lookup.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR03_pdz4 : QualaTro.Algor.AlgorBase
	{
		public void A02()
		{

			T = (object[])ReadField2("pdz4");
			s = DTVRead("Slownik2", ToString(T[0]), 2);
			// The two values are compared as integers.
			result = ToInt(s) == ToInt(T[0]);
		}

	}
}
