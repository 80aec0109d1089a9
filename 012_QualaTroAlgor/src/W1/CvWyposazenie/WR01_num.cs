/*
 * Reads the chosen register and document number from toolbar values, builds a SQL filter on
 * wp_ewidencja from them and shows the matching rows in a grid, sorted by nr_inw.
 */
using System;
using QualaTro.Algor;
using System.Windows.Forms;
//WR01_num_id437WR01683


namespace QualaTro.Algor.W1.CvWyposazenie
{
    public class WR01_num : AlgorBase
    {
		public void A05()
		{ ///[id=82] ZMIANA NUMERU DOKUMENTU> A05_NA5rk6x27q
rejestr=GetToolStripValue("WR01","WR01_id_wp_rejestry");
dokument=GetToolStripValue("WR01","WR01_num");
            // Single quotes are doubled so the register value stays inside the SQL literal; the
            // anchors make the whole id text match.
            wh = " id_wp_rejestry::text  ~ '^(" + ((string)ToString(rejestr) ?? "").Replace("'", "''") +")+$'";
            num= ToInt(dokument);
            // The document-number condition is added only when a number was entered.
            if (Length(dokument) > 0)
            {
                wh = wh + " AND id IN ( SELECT id_wp_ewidencja FROM wp_dokumenty  where numer_dok = " + ToString(num) + ") ";
                  
            }

             // f_icolor keeps icolor 12 and otherwise gives 11 when everything is liquidated or 3
             // when issued plus liquidated differs from ilosc, e.g. 5 versus 2+1.
             pola = "  ksiegi,rok,mc,rok_kal,mc_kal,id,id_wp_rejestry,nr_inw,nazwa,id_wp_jmiar,ilosc,ilosc_wydana,ilosc_zlikw,stan,data,data_zmiany,opis,cena,id_sl_vat,cena_brutto,cena_obecna,cena_brutto_obecna,id_ks_faz,kod_kreskowy,nr_seryjny,okres_uzytk,icolor,osoba_add,osoba_update,time_add,time_update, case when coalesce(icolor,0)<>12 then (case when ilosc=ilosc_zlikw then 11 when ilosc<>(ilosc_wydana+ilosc_zlikw) then 3 else null end ) else icolor end as f_icolor,id_ks_velsavik,nr_inw2,dostawca,blok_inwent,id_st_pokoj,id_st_dysponent,grupa ";
          GridSelect(pola,"wp_ewidencja", wh, "", "", "","nr_inw");
			
		}
    }
}
