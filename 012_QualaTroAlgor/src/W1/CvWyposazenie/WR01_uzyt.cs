/*
 * Builds a filter over wp_ewidencja from three toolbar values (register, person, place) and loads
 * the matching rows into the grid, sorted by nr_inw.
 */
using System;
namespace QualaTro.Algor.W1.CvWyposazenie
{ 
	public class WR01_uzyt : AlgorBase
	{ 
		public void A05()
		{
			// rejestry
			this.rejestr = this.GetToolStripValue("WR01", "WR01_id_wp_rejestry");
			this.osoba = this.GetToolStripValue("WR01", "WR01_uzyt");
			this.miejsce = this.GetToolStripValue("WR01", "WR01_miej");

            // Single quotes are stripped because these values go directly inside quoted ilike
            // patterns below.
            this.osoba = this.Replace(this.osoba, "'", "");
            this.miejsce = this.Replace(this.miejsce, "'", "");

			// The register value, with quotes doubled, is used as an anchored regex over the text
			// form of id_wp_rejestry.
			wh = " id_wp_rejestry::text  ~ '^(" + this.Replace(this.ToString(this.rejestr), "'", "''") + ")+$'"; 
            // When both are given, one subquery matches both fields, with coalesce turning nulls
            // into empty text.
            if ((Length(osoba) > 0) && (Length(miejsce) > 0))
                wh = wh + " AND id IN ( SELECT id FROM v_wp_stany WHERE coalesce(osoba,'') ilike '%" + osoba + "%' and coalesce(miejsce,'') ilike '%" + miejsce + "%') ";
            else if (Length(osoba) > 0)
                wh = wh + " AND id IN (SELECT id FROM v_wp_stany WHERE osoba ilike '%" + osoba + "%') ";
            else if (Length(miejsce) > 0)
                wh = wh + " AND id IN (SELECT id FROM v_wp_stany WHERE miejsce ilike '%" + miejsce + "%') ";

            // f_icolor keeps icolor 12, gives 11 when everything is liquidated, and gives 3 on a
            // mismatch, for example ilosc 10 with 4 issued and 2 liquidated.
            pola = @"  ksiegi,rok,mc,rok_kal,mc_kal,id,id_wp_rejestry,nr_inw,nazwa,id_wp_jmiar,ilosc,ilosc_wydana,ilosc_zlikw,stan,data,data_zmiany,opis,cena,id_sl_vat,cena_brutto,cena_obecna,cena_brutto_obecna,id_ks_faz,kod_kreskowy,nr_seryjny,okres_uzytk,icolor,osoba_add,osoba_update,time_add,time_update, case when coalesce(icolor,0)<>12 then (case when ilosc=ilosc_zlikw then 11 when ilosc<>(ilosc_wydana+ilosc_zlikw) then 3 else null end ) else icolor end as f_icolor,id_ks_velsavik,nr_inw2,dostawca,blok_inwent,id_st_pokoj,id_st_dysponent,grupa ";
			
			this.GridSelect(pola, "wp_ewidencja", wh, "", "", "", "nr_inw");
		}
	} 
}
