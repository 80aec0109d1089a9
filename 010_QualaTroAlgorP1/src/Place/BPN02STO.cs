/*
 * Calls place.korekta_przepisz with the master row id as the new id, the current row id as the old
 * id and two zero arguments, then refreshes three grids.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
  public class BPN02STO:AlgorBase
	{
		public void A00(){
			//root id               
			T = ReadFieldMaster( "id") ;
			//przeg id
			L =ReadField( "id");
		    SqlSetCommand(" SELECT place.korekta_przepisz(:id_now::bigint,:id_old::bigint,0::bigint,0::bigint) ",0);
            SqlAddParameter("id_now",T[0]);
            SqlAddParameter("id_old",L[0]);
            SqlOpenDml();
            GridRefresh("PN02S");
            GridRefresh("PN02");
            GridRefresh("PN01SF1");            
        
		}
	}
}
