/*
 * Runs a yearly statistics query using mcKala, mcKalb, rokKala and the d_pomoc flag, then prints
 * each returned row with a layout chosen by its text label. The "Razem" total rows use d04, the
 * value and sales rows use d05 or d06, and every other row uses d03.
 */
namespace QualaTro.Report.M1.TelnoLin {
	using Algo = QualaTro.Algor;

	public partial class KRSTAT02 : Algo.ReportBase {

		public void A01 () {
			// The column list after x types the function's record, and its first column, rodzaj,
			// is the label tested below.
			s5 = @"
            		SELECT * FROM kraty.rap_statystyka_rok(:_mc_ar::smallint,:_mc_br::smallint,:_rok_a::smallint,:d_pomoc::boolean)
										  x (rodzaj text,mc numeric(13),kg numeric(13),szt numeric(13),
									       mc_n numeric(13),kg_n numeric(13),szt_n numeric(13),
									       mc_o numeric(13),kg_o numeric(13),szt_o numeric(13),
									       mc_no numeric(13),kg_no numeric(13),szt_no numeric(13),
                     	  mc_m2 numeric(13,2),t text,mc_kg numeric(13,2),r_m2 numeric(13,2),t1 text,r_kg numeric(13,2));
                       ";
			SqlSetCommand (s5);
			SqlAddParameter (":_mc_ar", mcKala);
			SqlAddParameter (":_rok_a", rokKala);
			SqlAddParameter (":_mc_br", mcKalb);
			SqlAddParameterT<bool> ("d_pomoc",d_pomoc);
			// Cursor 1 opened here is the one the loop reads from until no rows remain.
			SqlOpenQuery (1);
			dynamic qr;
			while (SqlRead (1, out qr)) {
				if (qr[0]== "Razem wciskane") {
					DruT ("d04",qr);
				}else if (qr[0]== "Razem zgrzewane") {
					DruT("d04",qr);   
   	 			} else if (qr[0]== "Razem wcis. zgrze.") {
					DruT("d04",qr);
   	 			} else if (qr[0]== "Wartość wcis. PLN") {
					DruT("d05",qr);   	 
				} else if (qr[0]== "Sprzedaż wcis. PLN"){
					DruT("d05",qr);   	 
   	 			}else if (qr[0]== "Wartość zgrze. PLN") {
					DruT("d05",qr);   	 
				}else if (qr[0]== "Sprzedaż zgrze. PLN"){
					DruT("d05",qr);   	 
   	 			}else if (qr[0]== "Wartość prod. PLN") {
					DruT("d06",qr); 	 
   	 			}else if (qr[0]== "Wartość sprz. PLN"){
					DruT("d06",qr);
                }
				else {
					// Any row whose label matches none of the strings above prints with d03.
					DruT("d03",qr);
				}
			}
			// The closing lines print only when d_podpis is true, each one after a LineMove.
			if(d_podpis){
                LineMove(1,30);
                DruP("p02","mit freundlichen Grüßen");
                LineMove(1,10);
                DruP("p02","Marek  Nowicki");
      }
		}
	}
}
