/*
 * Runs the same Slownik1 check for field pdz30 that the pdz3 class runs for its own field.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR04V2BZ_pdz30 : AlgorBase
	{
		public void A02()
		{
			this.T = (object[])this.ReadField2("pdz30");
			string application = "Slownik1";
			this.s = this.DTVRead(application, this.ToString(this.T[0]), 2);
			// A DTVRead value that differs as an integer from the first element leaves result
			// false.
			this.result = this.ToInt(this.s) == this.ToInt(this.T[0]) ? true : false;
		}
	}
}
