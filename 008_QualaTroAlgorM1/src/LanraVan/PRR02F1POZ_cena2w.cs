/*
 * Converts the cena2w value through the database function iksys.kurs_walut_kwota, using rate
 * details read from the master record, and saves the result.
 */
using System;
using DM = System.Data;
using Eg = QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR02F1POZ_cena2w : Eg.AlgorBase
	{
		public void A03()
		{
			TCen = ReadField2("cena2w");
			TKurs = ReadFieldMaster2("kurs", "nr_tabeli", "data_kurs", "id_ks_waluta");
			// When the master rate fields are empty, no query runs and nothing is saved.
			if (!IsEmpty(TKurs))
			{
				SqlSetCommand(
					" SELECT iksys.kurs_walut_kwota(:k::numeric,:t::numeric,:d::date,:_id::bigint) "
					+ ""
				, 0);
				SqlAddParameterT<decimal>("k", TCen[0]);
				SqlAddParameterT<short>("t", TKurs[1]);
				SqlAddParameterT<DateTime>("d", TKurs[2]);
				SqlAddParameterT<short>("_id", TKurs[3]);
				SqlOpenQuery(0, null);
				KWOTA = ReadSelect(0);
				// cena1w keeps the unconverted cena2w value, while cena1 and cena2 both get the
				// converted amount.
				SaveField("cena1w", TCen[0], "cena1", KWOTA[0], "cena2", KWOTA[0]);

			};
		}
	}
}
