/*
 * Validates field pdz24 against its lookup in Slownik2.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR06PL4_pdz24 : AlgorBase
	{
		public void A02()
		{
            this.T = this.ReadField2(new string[] { "pdz24" });
            this.s = this.DTVRead("Slownik2", this.ToString(this.T[0]), 2);
			// Both sides are compared as integers, not strings.
			this.result = this.ToInt(this.s) == this.ToInt(this.T[0]);
		}
	}
}
