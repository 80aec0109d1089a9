/*
 * Blocks saving with a warning when 'stawg' has u_eks set while 'wyn_godz' has u_uw, u_pl or u_ek
 * set.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.A1.AvAdministracja
{
	public class AP03 : AlgorBase
	{

		public void A10()
		{
			// The join on true pairs each stawg row with each wyn_godz row, and WHERE keeps only
			// the conflicting pairs, so any returned row means a conflict.
			this.s1 = @"
            		select s1.u_eks,s2.u_uw,s2.u_pl,s2.u_ek
            		from pl_skladniki s1
            		left join pl_skladniki s2 on true
            		where s1.kodskl='stawg' and s2.kodskl='wyn_godz' and s1.u_eks and (s2.u_uw or s2.u_pl or s2.u_ek)
           		";
			this.SqlSetCommand(this.s1);
			this.SqlOpenQuery(0);
			this.S = ((object[]) (this.ReadSelect(0)));
			if ((this.IsSelect))
			{
				this.ShowM("Parametr \'stały do ekwiwalenu\' nie moze być zaznaczony na kodzie \'stawg\' \n w przypadku gdy skladnik \'wyn_godz\' jest skladnikiem zmiennym do urlopu lub ekwiwalentu \n ZMIEŃ PARAMERTY !!!", "Płace", 0, 3);
				this.result = false;
			}
		}

	}
}
