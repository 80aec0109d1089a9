/*
 * Sets result when the Slownik2 lookup of pdz7's first element equals that element, compared as
 * integers.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR06PL4_pdz7: AlgorBase
	{
		public void A02()
		{
			this.T = (object[])ReadField2("pdz7");
			this.s = DTVRead("Slownik2", ToString(this.T[0]), 2);
			this.result = ToInt(this.s) == ToInt(this.T[0]);
		}
	}
}
