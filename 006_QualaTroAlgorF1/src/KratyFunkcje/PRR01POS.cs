/*
 * Shows the parameters of the specification row selected in panel PRR01SPEC in up to 30 slots of
 * panel PRR01POS, putting general parameters in the left column and the other types in the right
 * one, each under a heading; A09 runs the PRR01POSZAP algorithm and refreshes.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.F1.KratyFunkcje {
    public class PRR01POS : AlgorBase { 
        public void A01() {            
            Edytuj(true);
            font = Tabl("Courier New", 14, 1);
            color = "255;0;0";
            T = ReadFieldPanel("PRR01SPEC", "id");       
              
            // Hides every slot first, so slots filled for a previously selected row do not stay
            // visible.
            for (int i = 1 ; i <= 30 ; i++) {
                // Pads the number to two digits, giving object names T01 to T30.
                if (i < 10) ob = 'T' + "0" + ToString(i);
                else ob = "T" + ToString(i);
                ObjectVisible("PRR01POS", ob, false);
            }

            s1 = @"
            		SELECT id,
              			   typ,
            			   grupa,
            			   lporz,
            			   nazwa_pola,
              			   display,
            		  	   wartosc,
            		  	   case when typ = 'OG' then 'Parametry ogólne'
            				    when typ = 'KW' then 'Krata wciskana'
            				    when typ = 'KZ' then 'Krata zgrzewana'
            				    when typ = 'SW' then 'Stopień wciskany'
            				    when typ = 'SZ' then 'Stopień zgrzewany'
            			   else '' end as opis
             	 	FROM kraty.kro_zlec_parametry
            		WHERE id_kro_zlec_spec = :_idd
            		ORDER BY case when typ = 'OG' then 1
            			      	else 2
            			 	end, grupa, lporz
            		";
            SqlSetCommand(s1);
            // Binds the first field read from PRR01SPEC as the specification id.
            SqlAddParameterT<long>("_idd", T[0]);
            
            SqlOpenQuery(2);
            i = 0;
            typ_old = "OG";
            
            dynamic r;
            while (SqlRead(2, out r)) {
                // A type change jumps to slot 16: with three OG rows, the fourth row of type KW
                // gives 3+1+(15-3) = 16; a first row not of type OG also starts at 16.
                i = i + 1 + (typ_old != r[1] ? 15 - i : 0);
                if (i == 1) {
                    DrawStringPanel("PRR01POS", r[7], "font", color, 10, 10, 0, 0);
                }                
                if (i == 16) {
                    DrawStringPanel("PRR01POS", r[7], "font", color, 260, 10, 0, 0);
                }
                if (i < 10) {
                    ob = "T0" + ToString(i);
                }
                else {
                    ob = "T" + ToString(i);
                }
                typ_old = r[1];
                ObjectVisible("PRR01POS", ob, true);
                // Column 5 is the label shown for the slot and column 6 its current value.
                ObjectText("PRR01POS", ob, r[5], "decimal", 6, 2);
                SetValue("PRR01POS", ob, ToString(r[6]));
            }
            RefreshPcBox();
        }
       
        public void A09() {
            RunAlgor("PRR01POSZAP", 0);
            RefreshPcBox();
        }
    }
}
