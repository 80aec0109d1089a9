/*
 * Clears the archive flag on the correspondence rows selected in the grid, unless a permission row
 * for the current record blocks editing, then refreshes the SEK02 grid.
 */
using System.Collections.Generic; using System; using System.Linq;
namespace QualaTro.Algor.A1.Sekretariat {
	
    public class BSEK02A : AlgorBase { 
		public void A00() {
			T = ReadField( "id");
            _id = T[0];
            if(IsEmpty(_id)){ return;}
            SqlSetCommand(" SELECT coalesce(operacja,'') FROM se_uprawnienia WHERE id_se_korespondencja=:_id::int8 AND (osoba=:osoba or osoba='.')");
            SqlAddParameter("_id",_id);
            SqlOpenQuery();
            S=ReadSelect();
            if(IsSelect){
               // Only the first permission row returned is checked; coalesce turns a null
               // operation into an empty string, which never matches P.
               if(S[0]=="P") {
                       ShowM("Edycja zablokowana w uprawnieniach", "Komunikat");
                       result=false; return;
               }
            }
            st=GridSelRow();

            if(!IsEmpty(st)){
                // The selection goes in as one text parameter, split on commas and cast to int8[],
                // so every selected row updates in one statement.
                s1=" UPDATE se_korespondencja SET archiwum=false WHERE id = ANY(string_to_array(:ids::text, ',')::int8[])";
                SqlSetCommand(s1);
                SqlAddParameter("ids",st);
                SqlOpenDml();
            }

            GridRefresh("SEK02");
        }
 		
	}			
}
