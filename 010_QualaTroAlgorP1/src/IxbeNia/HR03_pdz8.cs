/*
 * Runs the same Slownik2 lookup and integer comparison, but on the first value of field pdz8.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz8 : AlgorBase 
	{

		public void A02()
        {
			T = (this.ReadField2("pdz8"));
			s = DTVRead("Slownik2", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]) ? true : false;
        }
	}
}
