/*
 * Sets result true when field pdz2's first element and the value DTVRead returns for it from
 * Slownik2 are equal as integers.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR03_pdz2 : AlgorBase
	{
		public void A02()
		{
			this.T = (object[])this.ReadField2("pdz2");
			this.s = this.DTVRead("Slownik2", this.ToString(this.T[0]), 2);
			this.result = this.ToInt(this.s) == this.ToInt(this.T[0]) ? true : false;
		}
	}
}
