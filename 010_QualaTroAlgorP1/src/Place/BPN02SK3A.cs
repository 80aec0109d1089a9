/*
 * Adds the chosen contract rows from place.v_umowy to the list whose id comes from panel PN02.
 * Each new row copies that list's three flags and the calendar year and month, and grid PN02S is
 * then refreshed.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
  public class BPN02SK3A:AlgorBase
	{
		public void A00(){
			T1 = ReadField( "id") ;
			T = ReadFieldPanel("PN02", "id") ;
		    
		    // With no grid selection, only the current row's id is used, so st always holds a
		    // comma-separated id string for string_to_array.
		    st=GridSelRow();
			if (IsEmpty(st)) 
				st = ToString(T1[ 0]) ;
	
			// The not exists clause skips contracts already on this list, so repeating the action
			// with the same ids adds no duplicates.
			s1= @"
            		insert into pl_listy_spec (id_pl_listy,id_ka_umowy,nazwisko,imie,rok,mc,is_bryg,is_kuzysk,is_pdulga)
            		select :id::bigint, id,nazwisko,imie,:r::int2,:m::int2,
            			(select is_bryg from pl_listy where id=:id ),
            			(select is_kuzysk from pl_listy where id=:id ),
            			(select is_pdulga from pl_listy where id=:id )
            			from place.v_umowy
            
            			where not exists (select 1 from pl_listy_spec where id_pl_listy=:id and id_ka_umowy=place.v_umowy.id )
            			 and id = any(string_to_array(:ids, ',')::bigint[]) order  by nazwisko
            
            		";SqlSetCommand(s1);
			SqlAddParameterT<Int64>("id",T[ 0]);
			SqlAddParameter("ids",st);
			SqlAddParameterT<Int16>("r",rokKal);
            SqlAddParameterT<Int16>("m",mcKal);


            SqlOpenDml() ;
            GridRefresh("PN02S") ;
   }
	}
}
