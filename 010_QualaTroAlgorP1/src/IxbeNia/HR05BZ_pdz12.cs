
/*
 * Checks the first pdz12 value against its Slownik lookup, comparing both as integers.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR05BZ_pdz12 : AlgorBase
	{

		public void A02()
		{
        T = ReadField2("pdz12");


        s = DTVRead("Slownik", ToString(T[0]), 2);
        result = (ToInt(s) == ToInt(T[0]));
		}
	}
}
