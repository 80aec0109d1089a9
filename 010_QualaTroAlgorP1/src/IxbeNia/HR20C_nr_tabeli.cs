/*
 * Recalculates the rate when the table number changes: A01 stores currency, date and table number
 * in K, and A02 compares, calls iksys.kurs_walut and saves any non-empty result to kurs.
 */
using System;

using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR20C_nr_tabeli : AlgorBase
	{
		public void A01()
		{
			K = ReadField("id_ks_waluta","data_kurs","nr_tabeli");
		}
		
		public void A02()
		{
			T = ReadField("id_ks_waluta","data_kurs","nr_tabeli","kurs");
			// K must be filled by A01 first, and an unchanged table number skips the query.
			if (!Equals(T[2], K[2])){
				SqlSetCommand(" SELECT iksys.kurs_walut(:_id::int8,:_data::date,:_nr_tab::int2,:_kurs::numeric)", 0);
				SqlAddParameterT<long>("_id", T[0]);
				SqlAddParameterT<DateTime>("_data", T[1]);
				SqlAddParameterT<short>("_nr_tab", T[2]);
				SqlAddParameterT<decimal>("_kurs", T[3]);
				
				SqlOpenQuery(0, null);
				R = ReadSelect(0);
				
				// An empty result keeps the existing kurs.
				if (!IsEmpty(R[0])) {
					SaveField("kurs",R[0]);
				}
			}
		}
	}
}
