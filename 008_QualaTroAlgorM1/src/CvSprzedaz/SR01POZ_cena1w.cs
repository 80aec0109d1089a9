/*
 * Converts the line's foreign-currency price to cena1 with a database function, then stores that
 * price minus its percentage discount as cena2w.
 */
using System;
using IKK=QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
	public class SR01POZ_cena1w : IKK.AlgorBase {
		public void A03() {
			TCen=ReadField2("cena1w","pr_rabatu");
			TKurs=ReadFieldMaster2("kurs","nr_tabeli", "data_kurs","id_ks_waluta");
			// The conversion takes the master row's table number, rate date and currency id.
			SqlSetCommand(
	" SELECT iksys.kurs_walut_kwota(:k::numeric,:t::numeric,:d::date,:_id::bigint)");
			SqlAddParameterT<decimal>("k",TCen[0]);
			SqlAddParameterT<short>("t",TKurs[1]);
			SqlAddParameterT<DateTime>("d",TKurs[2]);
			SqlAddParameterT<short>("_id",TKurs[3]);
			SqlOpenQuery();
			KWOTA=ReadSelect();
			SaveField("cena1",KWOTA[0]);
			if(TCen[1]!=0m)
			{
				// The discount is rounded to two decimals before subtracting, so 100 at 15 percent
				// gives 85.00.
				cw=TCen[0]-Round(TCen[0]*TCen[1]/100m,2);
				SaveField("cena2w",cw);
			}
			else
			{
				SaveField("cena2w",TCen[0]);
			}
		}
	}
}
