/*
 * Validates field pdz25 against the value Slownik2 returns for it.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR06PL4_pdz25 : AlgorBase
	{
		public void A02()
		{
            this.T = this.ReadField2(new string[] { "pdz25" });
			this.s = this.DTVRead("Slownik2", this.ToString(this.T[0]), 2);
			// The lookup result must equal the field's own integer value.
			this.result = this.ToInt(this.s) == this.ToInt(this.T[0]);
		}
	}
}
