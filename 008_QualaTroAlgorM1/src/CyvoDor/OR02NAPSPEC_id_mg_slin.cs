/*
 * Fills item fields from three ids read at the start. When the mg_slin id is set, it copies that
 * item's name, unit and VAT id. It then takes the newest v_kpr price, grossed up by VAT when the
 * register flag is "B", and looks up a margin for that price. Next it reads the unit of the
 * mg_przeliczniki row and the item's price from the order's price list. It ends by calling
 * RefreshCounters.
 */
using System;

namespace QualaTro.Algor.M1.CyvoDor {
    
    public class OR02NAPSPEC_id_mg_slin : AlgorBase {

        public void A03() {
	        // TGr keeps the ids in this order: index 0 is the mg_slin id, 1 the mg_przeliczniki id
	        // and 2 the mg_zam_obce id. Every later query reads from these slots.
	        TGr = ReadField2("id_mg_slin", "id_mg_przeliczniki", "id_mg_zam_obce");
	        if (TGr[0] > 0) {
		        SqlSetCommand(@" SELECT nazwa, id_mg_jmiar, id_sl_vat FROM mg_slin WHERE id = :idd ");
		        SqlAddParameter("idd", TGr[0]);
		        SqlOpenQuery();
                    TNaz = ReadSelect();
		        SaveField("nazwa", TNaz[0], "id_mg_jmiar", TNaz[1], "id_sl_vat", TNaz[2]);

		        // The register flag comes through the current row of CP 2. Coalesce turns a null
		        // netto_brutto into an empty string, so a null flag takes the plain-price branch
		        // below.
		        iRec = PosCP(2);
		        NZR = ReadCP(2, iRec, "id_na_zlec_rejestry");
		        SqlSetCommand(@" select coalesce(rej.netto_brutto,'') from na_zlec_rejestry zlec join mg_rejestry rej on rej.id=zlec.id_mg_rejestry where zlec.id=:id_na_zlec_rejestry");
		        SqlAddParameter("id_na_zlec_rejestry", NZR[0]);
                SqlOpenQuery();
                TNB = ReadSelect();
		        // In the gross branch, cena0 10.00 with st_vat_n 23 gives 12.30. When idfirm is
		        // AST the result is rounded to 2 places; otherwise it is rounded to 4.
		        if (TNB[0] == "B") {
		            if (idfirm == "AST") {
		                SqlSetCommand(@" select round(cena0*(st_vat_n+100)/100,2) as cena0 from v_kpr kpr join sl_vat vat on vat.id=kpr.id_sl_vat where kpr.id_mg_slin=:id_p and kpr.opera = '1' order by kpr.data desc limit 1 ");
		            } else {
                        SqlSetCommand(@" select round(cena0*(st_vat_n+100)/100,4) as cena0 from v_kpr kpr join sl_vat vat on vat.id=kpr.id_sl_vat where kpr.id_mg_slin=:id_p and kpr.opera = '1' order by kpr.data desc limit 1 ");
		            }
				} else {
					SqlSetCommand(@" SELECT cena0 FROM v_kpr WHERE id_mg_slin=:id_p AND opera = '1' ORDER BY data desc limit 1 ");
				}
		        SqlAddParameterT<Int64>("id_p", TGr[0]);
                SqlOpenQuery();
                TCo = ReadSelect();
                if (IsSelect==true) {
                    SaveField("cena_obl", TCo[0]); 
   			
   			        // This picks the lowest threshold at or above the price among rows with status
   			        // false. With thresholds 50 and 100, a price of 70 returns the pr_marzy of the
   			        // 100 row.
   			        SqlSetCommand(@" SELECT pr_marzy FROM sl_marza WHERE prog_marzy >= :cena_obl AND status = false ORDER BY prog_marzy LIMIT 1");
		            SqlAddParameterT<Decimal>("cena_obl", TCo[0]);
                    SqlOpenQuery();
                    TMarza = ReadSelect();
                    if (IsSelect==true) {
                        SaveField("marza", TMarza[0]);
                    } 
                }
            }
	        // This lookup runs whether or not an mg_slin id was set. When no row matches, TJmP
	        // becomes Tabl(0).
	        SqlSetCommand(@" SELECT id_mg_jmiar FROM mg_przeliczniki WHERE id = :id_p ");
	        SqlAddParameterT<Int64>("id_p", TGr[1]);
            SqlOpenQuery();
            TJmP = ReadSelect();
            if (IsSelect!=true){
                TJmP = Tabl(0);
            }
	        SqlSetCommand(@" SELECT coalesce(id_mg_cennik,0), d_realizacji FROM mg_zam_obce WHERE id = :idd ");
	        SqlAddParameter("idd", TGr[2]);
            SqlOpenQuery();
            TIdCennik = ReadSelect();
            // The query takes the newest price whose d_od is on or before the order's
            // d_realizacji. It only uses rows in that order's price list that have no unit.
            s1 = @"
            		SELECT coalesce(cena,0)
            		FROM mg_ceny a
            		JOIN mg_cennik c ON a.id_mg_cennik = c.id AND a.id_mg_slin = :slin
            		AND  d_od <= :data AND c.id = :id_c AND a.id_mg_jmiar is null
            		ORDER BY d_od DESC
            		LIMIT 1
            		";
	        SqlSetCommand(s1);
	        SqlAddParameter("slin", TGr[0]);
	        SqlAddParameterT<DateTime>("data", TIdCennik[1]);
	        SqlAddParameter("id_c", TIdCennik[0]);
            SqlOpenQuery();
            TCena = ReadSelect();
            if (IsSelect==true) {
			    // A zero price, including a null that coalesce turned into 0, leaves cena1 unset.
			    if (TCena[0] > 0) {
				    SaveField("cena1", TCena[0]);
    			}
    		}
            RefreshCounters("OR02NAPSPEC");
        }

    }
}
