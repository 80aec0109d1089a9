/*
 * Sets result by comparing field pdz29's first value with its Slownik1 lookup.
 */
using System.Dynamic;
using IKR = QualaTro.Algor;
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR04V2BZ_pdz29 : AlgorBase
	{
		public void A02()
		{
			this.T = this.ReadField2("pdz29");
			this.s = this.DTVRead("Slownik1", this.ToString(this.T[0]), 2);
			// Both sides are compared only after ToInt conversion.
			this.result = this.ToInt(this.s) == this.ToInt(this.T[0]);
		}
	}
}
