/*
 * For a new record with a register id, fills in default dates. When that register's i8dks is 2, an
 * empty rok_kal and mc_kal take the year and month of d_dowodu. Then d_wplywu, term_p, d_sprzedazy
 * and d_vat are each replaced by what iksys.faz_daty returns for its letter, but only where Days
 * gives zero against today's date.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.CvZakup
{
    public class ZR01_d_dowodu:AlgorBase
        {
            public void A03()
            {
		DN=ReadField(new string[]{@"id_ks_rejestry",@"d_wplywu",@"d_dowodu",@"term_p",@"d_sprzedazy",@"d_vat",@"rok_kal",@"mc_kal"});
		TKs=Tabl(0);
		TKs[0]=1;
		r=IsNewRecord();
	  	if ( r) {
			if (!IsEmpty(DN[0]) ) {
				// coalesce makes a register with a null i8dks act as 1, so rok_kal and mc_kal are
				// then left alone.
				SqlSetCommand(@" Select coalesce(i8dks,1) from ks_rejestry where id=:_id");
				SqlAddParameter(@":_id",DN[0]);
				SqlOpenQuery();
				TKs= ReadSelect() ;
				// Only an empty rok_kal is filled, so a year already entered is kept; mc_kal below
				// works the same way.
				if (IsEmpty(DN[6]) )
				if (TKs[0]==2 ) {
				SqlSetCommand(@" Select extract ( year from :d_dowodu::date)::int2 ");
				SqlAddParameter(@"d_dowodu", DN[2]);
				SqlOpenQuery();
				T= ReadSelect() ;
				SaveField(@"rok_kal",T[0]); 
				}
				if (IsEmpty(DN[7]) )
				if (TKs[0]==2 ) {
				SqlSetCommand(@" Select extract ( month from :d_dowodu::date)::int2 ");
				SqlAddParameter(@"d_dowodu", DN[2]);
				SqlOpenQuery();
				T1= ReadSelect() ;
				SaveField(@"mc_kal",T1[0]);
			    }  
			    // The database's current date is the reference that each of the four date fields
			    // is compared with below.
			    SqlSetCommand(@" Select now()::date ");
			    SqlOpenQuery();
			    DataNow=ReadSelect();
		  	    // The result for letter W goes to d_wplywu; the T, S and V queries below feed
		  	    // term_p, d_sprzedazy and d_vat in the same way.
		  	    SqlSetCommand(@" Select iksys.faz_daty('W'::varchar,:id_rej,(':ZR01.d_wplywu')::text,(':ZR01.d_dowodu')::text,(':ZR01.term_p')::text,(':ZR01.d_sprzedazy')::text,(':ZR01.d_vat')::text)");
			    SqlAddParameterT<long>(@"id_rej",DN[0]);
			    SqlOpenQuery();
			    DWplywu=ReadSelect();
			    if (!IsEmpty(DN[1]) ) {
					// An empty field is never filled, and a date for which Days gives anything but
					// zero is kept as it is.
					sp=this.Days(DataNow[0],DN[1]);
					if (sp==0 ) {SaveField(@"d_wplywu",DWplywu[0]);}
			        }
		  	    SqlSetCommand(@" Select iksys.faz_daty('T'::varchar,:id_rej,(':ZR01.d_wplywu')::text,(':ZR01.d_dowodu')::text,(':ZR01.term_p')::text,(':ZR01.d_sprzedazy')::text,(':ZR01.d_vat')::text)");
			    SqlAddParameterT<long>(@"id_rej",DN[0]);
			    SqlOpenQuery();
			    DWplywu=ReadSelect();
			    if (!IsEmpty(DN[3]) ) {
					sp=this.Days(DataNow[0],DN[3]);
					if (sp==0 ) {SaveField(@"term_p",DWplywu[0]);}
			        }
		  	    SqlSetCommand(@" Select iksys.faz_daty('S'::varchar,:id_rej,(':ZR01.d_wplywu')::text,(':ZR01.d_dowodu')::text,(':ZR01.term_p')::text,(':ZR01.d_sprzedazy')::text,(':ZR01.d_vat')::text)");
			    SqlAddParameterT<long>(@"id_rej",DN[0]);
			    SqlOpenQuery();
			    DWplywu=ReadSelect();
			    if (!IsEmpty(DN[4]) ) {
					sp=this.Days(DataNow[0],DN[4]);
					if (sp==0 ) {SaveField(@"d_sprzedazy",DWplywu[0]);}
			        }
		  	    SqlSetCommand(@" Select iksys.faz_daty('V'::varchar,:id_rej,(':ZR01.d_wplywu')::text,(':ZR01.d_dowodu')::text,(':ZR01.term_p')::text,(':ZR01.d_sprzedazy')::text,(':ZR01.d_vat')::text)");
			    SqlAddParameterT<long>(@"id_rej",DN[0]);
			    SqlOpenQuery();
			    DWplywu=ReadSelect();
			    if (!IsEmpty(DN[5]) ) {
					sp=this.Days(DataNow[0],DN[5]);
					if (sp==0 ) {SaveField(@"d_vat",DWplywu[0]);}
			        }
			}
		    }
	}
    }
}
