/*
 * Sets result true when DTVRead on Slownik2 returns the same integer as the first pdz7 value.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz7 : AlgorBase 
	{

		public void A02()
        {
            T = ReadField2("pdz7");
            s = DTVRead("Slownik2", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]) ? true : false;
        }
	}
}
