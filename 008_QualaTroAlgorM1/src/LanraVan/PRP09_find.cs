/*
 * Reads a year, a register id and a search text through GetToolStripValue, builds a PostgreSQL
 * regex filter from them, and loads matching rows of kraty.procesy_wykonanie into the grid through
 * GridSelect.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
public class PRP09_find:AlgorBase{

    public void A05()
    {
	   rr = GetToolStripValue("PRP09", "PRP09_rok_kal");
	   zz = GetToolStripValue("PRP09", "PRP09_id_kr_rejestry_zlec");
	   find = GetToolStripValue("PRP09", "PRP09_find");

       // Stops before querying when the search text is empty or a lone regex metacharacter.
       if (this.find == "+" || this.find == "*" || this.find == "(" || this.find == ")" || this.find == "") { return; }

       wh = " ( matous~'M' ) and "+
                                    " not (etap=3 and typ_km<3) and "+
                                    " not (etap=3 and typ_km=5) and "+
        						    " rok_kal::text ~':r' and "+
						            "id_kr_rejestry_zlec=':z'"; 
			
        // Single quotes are doubled so each value stays inside its SQL string literal.
        wh =Replace(wh, ":r", Replace(ToString(rr), "'", "''") );
        wh =Replace(wh, ":z", Replace(ToString(zz), "'", "''") );

        // A typed "123.4" becomes "123_4", matching the "_" that joins nr_zlec and nr_podzlec
        // below.
        find =Replace(find,".","_");         
        find =Replace(find,"'","''");

        if ( Length(find) > 0)
        {
		 // The "^" anchor makes this a prefix match on the joined order number.
		 wh = wh + " and (nr_zlec::text||'_'||nr_podzlec)::text~'^(" + find + ")'";
        }
                          GridSelect( "*", " kraty.procesy_wykonanie ", wh, "", "", "", "rok_kal,rejestr, nr_zlec,nr_podzlec,paczkanr,lista_prod,etap");

    }
}}
