/*
 * Looks up field pdz5's first element in Slownik via DTVRead; result is true when both match as
 * integers.
 */
using QualaTro.Algor;
using QualaTro.Algor.P1;



namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR05V2BZ_pdz5 : AlgorBase
	{
		public void A02()
		{
			this.T = (object[])base.ReadField2("pdz5");
			this.s = this.DTVRead("Slownik", this.ToString(this.T[0]), 2);
			this.result = (this.ToInt(this.s) == this.ToInt(this.T[0]));
		}
	}
}
