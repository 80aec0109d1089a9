/*
 * Looks up an exchange rate for a currency, date and table number through the database function
 * kurs_walut and stores it in the record. When a rate is found, the foreign amount and foreign VAT
 * are converted by two more database functions and stored as kwota and k_vat.
 */
using System;
using System.Data.Common;
using QualaTro.Algor;

namespace QualaTro.Algor.A1.CvSekretariat
{
	public class SEZR01_nr_tabeli : AlgorBase
	{
		#region implstart
		public void A03()
		{
			// Later lines rely on this field order: T[0] currency id, T[1] date, T[2] table
			// number, T[3] rate, T[4] foreign amount, T[5] foreign VAT.
			T = ReadField("id_ks_waluta","data_kurs","nr_tabeli","kurs","kwotaw","k_vatw");
			SqlSetCommand(" SELECT iksys.kurs_walut(:id::int8,:data::date,:nr_tab::int2,:kurs::numeric)");
			SqlAddParameterT<long>("id",	T[0]);
			SqlAddParameterT<DateTime>("data",	T[1]);
			SqlAddParameterT<short>("nr_tab",	T[2]);
			SqlAddParameterT<decimal>("kurs",	T[3]);
			SqlOpenQuery();
			R = ReadSelect();
			if(!IsEmpty(R[0])){
				SaveField("kurs", R[0]);
			}else{
				// With no rate found, the foreign amounts are zeroed too, and the conversions
				// below are skipped.
				SaveField("kurs",0d, "kwotaw",0d, "k_vatw",0d);
			}
			
			if(!IsEmpty(R[0])){
				SqlSetCommand(" SELECT iksys.kurs_walut_kwota(:kwotaw::numeric,:nr_tab::numeric,:data::date,:id::int8)");
				SqlAddParameterT<long>("id",	T[0]);
				SqlAddParameterT<DateTime>("data",	T[1]);
				SqlAddParameterT<short>("nr_tab",	T[2]);
				SqlAddParameterT<decimal>("kurs",	T[3]);
				SqlAddParameterT<decimal>("kwotaw",	T[4]);
				SqlOpenQuery();
				RK = ReadSelect();
				SqlSetCommand(" SELECT iksys.kurs_walut_k_vatw(:k_vatw::numeric,:nr_tab::numeric,:data::date,:id::int8)");
				SqlAddParameterT<long>("id",	T[0]);
				SqlAddParameterT<DateTime>("data",	T[1]);
				SqlAddParameterT<short>("nr_tab",	T[2]);
				SqlAddParameterT<decimal>("kurs",	T[3]);
				SqlAddParameterT<decimal>("k_vatw",	T[5]);
				SqlOpenQuery();
				RV = ReadSelect();
				
				// An empty conversion result leaves the existing kwota or k_vat unchanged.
				if(!IsEmpty(RK[0])){
					SaveField("kwota", RK[0]);
				}
				
				if(!IsEmpty(RV[0])){
					SaveField("k_vat", RV[0]);
				}
				
				}
		}	
		#endregion implstart
	}
}
