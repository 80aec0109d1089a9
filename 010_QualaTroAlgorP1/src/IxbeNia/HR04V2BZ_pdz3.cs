/*
 * Checks the first element of field pdz3 against what DTVRead returns for that element from
 * Slownik1.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR04V2BZ_pdz3 : AlgorBase
	{
		public void A02()
		{
			this.T = (object[])this.ReadField2("pdz3");
			string application = "Slownik1";
			this.s = this.DTVRead(application, this.ToString(this.T[0]), 2);
			// The result is true only when both values are equal as integers.
			this.result = this.ToInt(this.s) == this.ToInt(this.T[0]) ? true : false;
		}
	}
}
