/*
 * Fills in a record's document dates and calendar period. A03 reads eight fields into DN by
 * position and takes today's date from the database. For a new record it asks iksys.faz_daty for a
 * proposed date of each kind W, F, T and V, and writes that date only into a field for which Days
 * against today returns zero. Then, when the register row in ks_rejestry has i8dks 4, it fills an
 * empty rok_kal and mc_kal from term_p.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.CvZakup
{
	public class ZR01_d_sprzedazy : AlgorBase
	{
		
	public void A03()
	{
		// The index checks below depend on this order: 0 is the register id, 1 to 5 are the five
		// dates, 6 is the year and 7 is the month.
		DN = ReadField (new string[]{"id_ks_rejestry", "d_wplywu", "d_dowodu", "term_p", "d_sprzedazy", "d_vat", "rok_kal", "mc_kal"});
		SqlSetCommand (" Select now()::date ");
		SqlOpenQuery();
		DataNow = ReadSelect();
		d1 = ToString (DataNow [0]);
		
	r = IsNewRecord ();
	if (r)
	{	
		// The four queries pass the same five date fields and differ only in the first argument.
		// d_sprzedazy (DN[4]) is passed but never rewritten.
		SqlSetCommand (" Select iksys.faz_daty('W'::varchar,:id_rej,(':ZR01.d_wplywu')::text,(':ZR01.d_dowodu')::text,(':ZR01.term_p')::text,(':ZR01.d_sprzedazy')::text,(':ZR01.d_vat')::text)");
		SqlAddParameterT<Int64>("id_rej",  DN [0]); 
		SqlOpenQuery();
		var result = ReadSelect();
		if (!IsEmpty (DN [1]))
		{	sp = Days (DataNow [0], DN [1]);
			if (sp == 0)
				SaveField("d_wplywu", result [0]);
		}
		
		SqlSetCommand (" Select iksys.faz_daty('F'::varchar,:id_rej,(':ZR01.d_wplywu')::text,(':ZR01.d_dowodu')::text,(':ZR01.term_p')::text,(':ZR01.d_sprzedazy')::text,(':ZR01.d_vat')::text)");
		SqlAddParameterT<Int64>("id_rej",  DN [0]); 
		SqlOpenQuery();
		result = ReadSelect();
		if (!IsEmpty (DN [2]))
		{	sp = Days (DataNow [0], DN [2]);
			if (sp == 0)
				SaveField("d_dowodu", result [0]);
		}
		
		SqlSetCommand (" Select iksys.faz_daty('T'::varchar,:id_rej,(':ZR01.d_wplywu')::text,(':ZR01.d_dowodu')::text,(':ZR01.term_p')::text,(':ZR01.d_sprzedazy')::text,(':ZR01.d_vat')::text)");
		SqlAddParameterT<Int64>("id_rej",  DN [0]); 
		SqlOpenQuery();
		result = ReadSelect();
		if (!IsEmpty (DN [3]))
		{	sp = Days (DataNow [0], DN [3]);
			if (sp == 0)
				SaveField("term_p", result [0]);
		}

		SqlSetCommand (" Select iksys.faz_daty('V'::varchar,:id_rej,(':ZR01.d_wplywu')::text,(':ZR01.d_dowodu')::text,(':ZR01.term_p')::text,(':ZR01.d_sprzedazy')::text,(':ZR01.d_vat')::text)");
		SqlAddParameterT<Int64>("id_rej",  DN [0]); 
		SqlOpenQuery();
		result = ReadSelect();
		if (!IsEmpty (DN [5]))
		{	sp = Days (DataNow [0], DN [5]);
			if (sp == 0)
				SaveField("d_vat", result [0]);
		}
	}
	
	if (!IsEmpty (DN [0]))
	{
		// A null i8dks counts as 1, so year and month are derived only for a register explicitly
		// set to 4.
		SqlSetCommand (" Select coalesce(i8dks,1) from ks_rejestry where id=:_id");
		SqlAddParameter(":_id",  DN [0]); 
		SqlOpenQuery();
		TKs = ReadSelect();
		if (IsEmpty (DN [6]))
		{	if (TKs[0] == 4)
			{	SqlSetCommand (" Select extract ( year from :term_p::date)::int2 ");
				SqlAddParameterT<DateTime>("term_p", DN [3]); 
				SqlOpenQuery();
				T = ReadSelect();
				SaveField ("rok_kal", T [0]);
			}
		}
		if (IsEmpty (DN [7]))
		{	if (TKs[0] == 4)
			{	SqlSetCommand (" Select extract ( month from :term_p::date)::int2 ");
				SqlAddParameterT<DateTime>("term_p", DN [3]); 
				SqlOpenQuery();
				T1 = ReadSelect();
				SaveField ("mc_kal", T1 [0]);
			}
		}
	}
}

	}
}
