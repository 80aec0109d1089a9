
/*
 * Checks the first pdz13 value: result is true when its Slownik lookup, read as an integer, equals
 * it.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR05BZ_pdz13 : AlgorBase
	{

        public void A02()
        {
            T = ReadField2("pdz13");


            s = DTVRead("Slownik", ToString(T[0]), 2);
            result = (ToInt(s) == ToInt(T[0]));

        }
	}
}
