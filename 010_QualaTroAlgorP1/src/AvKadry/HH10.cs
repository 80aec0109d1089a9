/*
 * Reads one boolean from a query combining iksys.uprawnienia_aktualizacje('pla') with a null
 * upraw_kat for current_user, then hides three columns when it is false.
 */
using System.Linq;

using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry {
	public class HH10 : AlgorBase {
	 public void A00() {
            SqlSetCommand(" select iksys.uprawnienia_aktualizacje('pla'::text) and (select upraw_kat is null from iksys.users where user_name=current_user) ", 0);
            SqlOpenQuery(0, null);
            PAR = ReadSelect(0);
        
         // Only PAR[0] matters here, so wynagr, zasilek and stawka stay visible when the query
         // returns true.
         if(PAR[0] == false) {
             HideColumn("wynagr",true);
                 HideColumn("zasilek",true);
                 HideColumn("stawka",true);
         } } }
}
