
/*
 * Filters equipment records by three toolbar values (register, person and place), then loads
 * selected columns of wp_ewidencja into a grid through GridSelect. A05 reads the values, strips
 * apostrophes and builds a regex condition on the register id, adding ilike subqueries on
 * v_wp_stany when a person or place is given.
 */
namespace QualaTro.Algor.W1.CvWyposazenie
{
    public class WR01_miej : AlgorBase
    {
        public void A05()
        {
            #region zmienne

            rejestr = GetToolStripValue("WR01", "WR01_id_wp_rejestry");
            osoba = GetToolStripValue("WR01", "WR01_uzyt");
            miejsce = GetToolStripValue("WR01", "WR01_miej");

            #endregion

            #region zapytanie

            // Apostrophes are removed so each value stays inside its single-quoted SQL literal.
            osoba = Replace(osoba, "'", "");
            miejsce = Replace(miejsce, "'", "");
            rejestr = Replace(ToString(rejestr), "'", "");
            // The register id as text must consist only of repeats of the register value, so "5"
            // matches "5" and "55".
            wh = " id_wp_rejestry::text  ~ '^(" + ToString(rejestr) + ")+$'";


            // za ' wstawiamy '% a przed ' %'

            if ((Length(osoba) > 0) && (Length(miejsce) > 0))
            {
                // coalesce lets rows with a null person or place still be compared as empty text.
                wh = wh + " AND id IN ( SELECT id FROM v_wp_stany WHERE coalesce(osoba,'') ilike '%" + osoba + "%' and  coalesce(miejsce,'') ilike '%" + miejsce + "%') ";
            }
            else if (Length(osoba) > 0)
            {
                wh = wh + " AND id IN (SELECT id FROM v_wp_stany WHERE osoba ilike '%" + osoba + "%') ";
            }
            else if (Length(miejsce) > 0)
            {
                wh = wh + " AND id IN (SELECT id FROM v_wp_stany WHERE miejsce ilike '%" + miejsce + "%') ";
            }
            else
            {
                // With neither value given, only the register condition remains.
                wh = " id_wp_rejestry::text  ~ '^(" + ToString(rejestr) + ")+$'";
            }

            #endregion Sql

            // f_icolor keeps icolor when it is 12. Otherwise it is 11 when quantity equals the
            // written-off amount, 3 when quantity differs from issued plus written-off, and null
            // otherwise; for example, 10 against 4+3 gives 3.
            pola = @"  ksiegi,rok,mc,rok_kal,mc_kal,id,id_wp_rejestry,nr_inw,nazwa,id_wp_jmiar,ilosc,ilosc_wydana,ilosc_zlikw,stan,data,data_zmiany,opis,cena,id_sl_vat,cena_brutto,cena_obecna,cena_brutto_obecna,id_ks_faz,kod_kreskowy,nr_seryjny,okres_uzytk,icolor,osoba_add,osoba_update,time_add,time_update, case when coalesce(icolor,0)<>12 then (case when ilosc=ilosc_zlikw then 11 when ilosc<>(ilosc_wydana+ilosc_zlikw) then 3 else null end ) else icolor end as f_icolor,id_ks_velsavik,nr_inw2,dostawca,blok_inwent,id_st_pokoj,id_st_dysponent,grupa ";
            GridSelect(this, pola, "wp_ewidencja", wh, "", "", "", "nr_inw");
        }
    }
}
