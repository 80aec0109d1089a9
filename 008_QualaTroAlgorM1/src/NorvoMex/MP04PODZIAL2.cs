/*
 * Makes the ilosc values of the two temppz_podziel rows add up to the MP04PODZIAL1 stan, then
 * refreshes MP04PODZIAL2.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1.NorvoMex
{
	public class MP04PODZIAL2 : AlgorBase
	{
		public void A10()
		{
			this.T1 = this.ReadFieldPanel("MP04PODZIAL1", "stan");
			this.T = this.ReadField("lporz", "ilosc");
			this.il = this.T1[0] - this.T[1];
			// Example: with stan 10 and the current row at lporz 1 and ilosc 4, lporz 2 is set to
			// 6. Any lporz other than 1 updates lporz 1.
			if (this.T[0] == 1)
			{
				this.s1 = "update temppz_podziel set ilosc=:il::decimal where lporz=2";
			}
			else
			{
				this.s1 = "update temppz_podziel set ilosc=:il::decimal where lporz=1";
			}
			this.SqlSetCommand(this.s1);
			this.SqlAddParameterT<decimal>("il", this.il);
			this.SqlOpenDml();
			this.GridRefresh("MP04PODZIAL2");
		}
	}
}
