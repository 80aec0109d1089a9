/*
 * Sets up the PRR02SPEC form for the current record. It reads the record's rodzaj value, hides a
 * column set chosen for that value, and fills four item combo lists with one of two SQL queries.
 * Only rodzaj "RK" gets the narrower query.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
	public partial class PRR02SPEC: AlgorBase
	{
	        public void A03()
	        {
	 
	            GridFirstRec("PRR02SPECDP");
	            RefreshCounters("PRR02SPEC");
	            // TN follows the order of the name array, so TN[0] is rodzaj and TN[1] is id.
	            TN = ReadField(new string[] { "rodzaj", "id" });
	            // A value that IsEmpty reports as empty becomes "", which matches none of the
	            // codes below and so falls through to BT_XX.
	            if (IsEmpty(TN[0]))
	            {                                          
	               TN[0] = "";
	            }
	            
	            // Each known rodzaj code hides its own column set in NameT. Any other value uses
	            // BT_XX.
	            if (TN[0] == "KW")
	            {	
	            HideColumnET(NameT, BT_KW);	            	
	            }
	            else if (TN[0] == "KZ")
	            {	
	            HideColumnET(NameT, BT_KZ);	            	
	            }
	            else if (TN[0] == "SW")
	            {	
	            HideColumnET(NameT, BT_SW);	            	
	            }
	            else if (TN[0] == "SZ")
	            {	
	            HideColumnET(NameT, BT_SZ);	            	
	            }
	            else if (TN[0] == "RK")
	            {	
	            HideColumnET(NameT, BT_RK);	            	
	            }
	            else
	            {	
	            HideColumnET(NameT, BT_XX);	            	
	            }
	            
	            // Lists only items in group KT with magazyn '02'. Each row gives the id as v and
	            // indek plus nazwa as k.
	            sel_rk = @"select sl.id as v, indek||' '||sl.nazwa as k
            		from mg_slin sl
            		join mg_magazyny m on m.id_mg_aslin  = sl.id_mg_aslin
            		join mg_grupy g on g.id = sl.id_mg_grupy
            		where id_mg_grupy in (Select id from mg_grupy where kods = 'KT') and magazyn='02'
            		order by (Select kods from mg_grupy where id = id_mg_grupy) desc,sl.nazwa
            			";
            			
            	// PN items need a magazyn starting with 01 or 11, and KT/ZT items need magazyn
            	// '02'. When the CASE yields null, the row is dropped. Sorting by group code
            	// descending lists ZT, then PN, then KT.
            	sel=
            		  @"  select sl.id as v,
            			  indek||' '||sl.nazwa as k
            		from mg_slin sl
            		join mg_magazyny m on m.id_mg_aslin  = sl.id_mg_aslin
            		join mg_grupy g on g.id = sl.id_mg_grupy
            		where id_mg_grupy in (Select id from mg_grupy where kods = 'PN' or kods = 'KT' or kods = 'ZT') and ( case when g.kods = 'PN' then magazyn~'^(01|11)' when g.kods ~ '^KT|ZT' then magazyn='02' end)
            		order by (Select kods from mg_grupy where id = id_mg_grupy) desc,sl.nazwa
            			";
				// All four frame combos get the same query, picked by rodzaj.
				if (TN[0] == "RK")
	            {	
	                GridSetComboSelect("id_mg_slin_obram_gora", sel_rk);
	                GridSetComboSelect("id_mg_slin_obram_dol", sel_rk);
	                GridSetComboSelect("id_mg_slin_obram_lewa", sel_rk);
	                GridSetComboSelect("id_mg_slin_obram_prawa", sel_rk);
	            }
	            else
	             {	
	                GridSetComboSelect("id_mg_slin_obram_gora", sel);
	                GridSetComboSelect("id_mg_slin_obram_dol", sel);
	                GridSetComboSelect("id_mg_slin_obram_lewa", sel);
	                GridSetComboSelect("id_mg_slin_obram_prawa", sel);
	            }

	        }
	}
}
