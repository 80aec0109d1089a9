/*
 * Sends the signed PIT 11 declarations for the year chosen on the PA09A toolbar, after the user
 * confirms, then refreshes the PA09A grid and reports completion.
 */
using System.Linq;
using Microsoft.Win32;
using Microsoft.CSharp;


namespace QualaTro.Algor.P1.PlPit112010 {
    public class WYSLIJPIT11PROD : AlgorBase {
        public void A00() {
            
            this.il=this.RecCount();
            if(il>0){
            _rok=ToInt(GetToolStripValue("PA09A","PA09A_rok"));
            k=ShowM("Czy chcesz wysłać deklaracje PIT 11 ?","Płace",4,1);
            // Any answer other than 6 stops here, before any query runs.
            if(k!=6)return;
            // A null status counts as 0, so rows with no status, status below 200 or above 399, or
            // exactly 300 are sent; for example, 250 is skipped and 300 is sent again.
            this.SqlSetCommand(" select id from pl_pit11_2010 where rok=:_rok and kod_deklaracji='PIT1117' and podpis=true and ( (not coalesce(status,0) between 200 and 399) or status=300)");
	    SqlAddParameter("_rok",this._rok);
            this.SqlOpenQuery();
            dynamic id;

            while(SqlRead(out id)){
                DeklSend(id[0]);
                }
            GridRefresh("PA09A");
            ShowM("Wysłanie deklaracji zostało zakończone.","Płace");
            }
        }

        
        }
}
