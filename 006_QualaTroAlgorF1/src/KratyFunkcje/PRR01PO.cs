/*
 * Fills a grid of up to thirty labelled value boxes, T01 to T30, with the parameters of the order
 * selected in the PRR01 panel. A01 hides every box, then queries the parameters whose type starts
 * with the same letter as the toolbar combo value, further narrowed by the spec id when the master
 * panel is PRR01SPEC. It places the rows in consecutive boxes and opens a second column at T16
 * when the type changes. A09 hands saving to PRR01POZAP and redraws.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    // kratyfunkcje.prr01po
    public class PRR01PO : AlgorBase
    {
        public void A01()
        {
            Edytuj(true);
		
    	    font = Tabl("Courier New", 14,1);
    	    color = "255;0;0";

            // The combo value both filters the query by its first letter and seeds typ_old before
            // the loop.
            CBBPRR01 = GetToolStripValue("PRR01PO", "PRR01PO_CBPRR01PO");		
    	    panel = MasterPanelName();
    	    T = ReadFieldPanel("PRR01", "id");		
		
		    // Every box is hidden first, so boxes a shorter result leaves unused stay hidden.
		    for (int n = 1; n <= 30; n++)
		    {
			    if (n < 10)
			        {ob = "T0" + ToString(n);}
				else
			    	{ob = "T" + ToString(n);}
			    	
			    ObjectVisible(ob, false);
		    }
		
    	    s1 = "" 
    		    + " "
    		    + "	"
    		    + "		SELECT id,"
    		    + "              		   typ,"
    		    + "            		   grupa,"
    		    + "            		   lporz,"
    		    + "            		   nazwa_pola,"
    		    + "              		   display,"
    		    + "            		   wartosc,"
    		    + "            		   case when typ = 'OG' then 'Parametry ogólne'"
    		    + "            				   when typ = 'KW' then 'Krata wciskana'"
    		    + "            				   when typ = 'KZ' then 'Krata zgrzewana'"
    		    + "            				   when typ = 'SW' then 'Stopień wciskany'"
    		    + "            				   when typ = 'SZ' then 'Stopień zgrzewany'"
    		    + "            			   end as opis"
    		    + "             	FROM kraty.kro_zlec_parametry"
    		    + "		WHERE id_kro_zlec = :_idd and substring(typ,1,1) = substring(:_typ,1,1) and 1=1"
    		    + "		ORDER BY case when typ = 'OG' then 1"
    		    + "		      	  when typ = 'KW' then 2"
    		    + "		     	  when typ = 'SW' then 3"
    		    + "		     	  when typ = 'KZ' then 4"
    		    + "		     	  when typ = 'SZ' then 5"
    		    + "		 	end, grupa, lporz"
    		    + "		";  		
		
    	    // The 1=1 placeholder is replaced: a spec panel limits rows to its spec id, any other
    	    // panel takes only rows without a spec.
    	    if (panel == "PRR01SPEC")
    	    {
    		    TS = ReadFieldPanel("PRR01SPEC", "id");
    		    s1 = Replace(s1, "1=1", " id_kro_zlec_spec = :_ids");
    	    }
    	    else
    	    {
    		    s1 = Replace(s1, "1=1", " id_kro_zlec_spec is null");
    	    }

		    SqlSetCommand(s1);
    	    SqlAddParameterT<Int64>("_idd", T[0]);
    	    SqlAddParameter("_typ", CBBPRR01);			
    	    if (panel == "PRR01SPEC")
    	    {
    		    SqlAddParameterT<Int64>("_ids", TS[0]);
    	    }
		
		    // The result is opened on cursor 2, which SqlRead reads below.
		    SqlOpenQuery(2);
		
		    // The first row always lands at T01, whatever the combo value is; the type change is
		    // checked only from the second row on.
		    typ_old = CBBPRR01;
		    i = 0;
		
		    dynamic row;
		    while (SqlRead(2, out row))
		    {
			    // On a type change after the first row the index jumps to 16, e.g. i=3 gives
			    // 3+1+(15-3)=16.
			    i = i + 1 + (i > 0 && typ_old != row[1] ? 15 - i : 0);
            	
    		    if (i == 1)
    		    {
    			    // Column 7 is the type description, drawn as the first column's heading at
    			    // x=50.
    			    DrawString(row[7], "font", color, 50, 10);
    			    
    			    if (row[7] == "")
    			    {
    				    DrawString(row[7], "font", color, 440, 10);
    			    }
                }

    		    // The second column gets its heading at x=440.
    		    if (i == 16)
    		    {
    			    DrawString(row[7], "font", color, 440, 10);
    		    }
            		
        	    if (i < 10)
        	        ob = "T0" + ToString(i);
        		else
        			ob = "T" + ToString(i);
        				
			    typ_old = row[1];
            
			    ObjectVisible(ob, true);
			    // The display column becomes the box caption and wartosc its value.
			    ObjectText(ob, row[5], "decimal", 6, 2);
			    SetValue(ob, ToString(row[6]));
    		}
    		RefreshPcBox();
    	}
	

	    public void A09()
	    {
            // Saving is left to PRR01POZAP, and the box is redrawn afterwards.
            RunAlgor("PRR01POZAP", 0);
            RefreshPcBox();
    	}
    }
}
