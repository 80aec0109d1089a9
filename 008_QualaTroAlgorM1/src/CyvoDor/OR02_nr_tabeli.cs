/*
 * Recomputes the rate field when the table number changes, passing the currency id, date, table
 * number and current rate to a database function.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
	{
	public class OR02_nr_tabeli : AlgorBase
		{
		public void A02() {
			T = (object[])ReadField("id_ks_waluta","data_kurs","nr_tabeli","kurs");
			K = ReadFieldOld("id_ks_waluta","data_kurs","nr_tabeli");
			if (!Equals(T[2],K[2])) {
				SqlSetCommand("select iksys.kurs_walut(:id::int8,:data::date,:nr_tab::int2,:kurs::numeric)");
				SqlAddParameterT<long>("id",T[0]);
				SqlAddParameterT<DateTime>("data",T[1]);
				SqlAddParameterT<short>("nr_tab",T[2]);
				SqlAddParameterT<decimal>("kurs",T[3]);
				SqlOpenQuery();
				R = (object[])ReadSelect();
				// An empty first column in the query result stores zero instead of the returned
				// rate.
				if (!IsEmpty(R[0])) SaveField("kurs",R[0]);
				else SaveField("kurs",0.0);
				}
			}
		}
	}
