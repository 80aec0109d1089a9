/*
 * Loads a filtered list of wp_ewidencja records into the grid. It reads the register, person and
 * place filters from the toolbar, builds a WHERE clause with quotes doubled, and passes it to
 * GridSelect sorted by nr_inw.
 */
namespace QualaTro.Algor.W1.CvWyposazenie {

    public class KSWYPOSAZENIE_uzyt : AlgorBase {
        public void A05() {
            this.rejestr = this.GetToolStripValue("KSWYPOSAZENIE", "KSWYPOSAZENIE_id_wp_rejestry");
            this.osoba = this.GetToolStripValue("KSWYPOSAZENIE", "KSWYPOSAZENIE_uzyt");
            this.miejsce = this.GetToolStripValue("KSWYPOSAZENIE", "KSWYPOSAZENIE_miej");
            this.wh = $" id_wp_rejestry = '{Escape(ToString(this.rejestr))}'";

            if (Length(this.osoba) > 0)                {
                // With both filters set, the UNION keeps records having a document that matches
                // the person or the place, not necessarily both; ~* is PostgreSQL's
                // case-insensitive regex match.
                if (Length(this.miejsce) > 0)                
                    this.wh += $" AND id IN ( SELECT id_wp_ewidencja FROM wp_dokumenty d JOIN wp_osoby o ON d.id_wp_osoby = o.id AND (o.osoba ~* '{Escape(this.osoba)}' or o.opis ~* '{Escape(this.osoba)}') UNION select id_wp_ewidencja from wp_dokumenty d join wp_miejsca m on d.id_wp_miejsca = m.id where m.miejsce ~* '{Escape(this.miejsce)}' or m.opis ~* '{Escape(this.miejsce)}') ";                
                else
                    this.wh += $" AND id IN (SELECT id_wp_ewidencja FROM wp_dokumenty d JOIN wp_osoby o ON d.id_wp_osoby = o.id WHERE o.osoba ~* '{Escape(this.osoba)}' or o.opis ~* '{Escape(this.osoba)}') ";                
            } else { 
                // With neither filter set, only the register limits the rows.
                if (Length(this.miejsce) > 0)                
                    this.wh += $" AND id IN (select id_wp_ewidencja from wp_dokumenty d join wp_miejsca m on d.id_wp_miejsca = m.id where m.miejsce ~* '{Escape(this.miejsce)}' or m.opis ~* '{Escape(this.miejsce)}') ";                
            }

            // f_icolor keeps icolor 12 and otherwise gives 11 when all is written off or 3 when
            // issued plus written off equals quantity (10 = 4 + 6), else null.
            this.pola =
                  "ksiegi,rok,mc,rok_kal,mc_kal,id,id_wp_rejestry,nr_inw,nazwa,id_wp_jmiar,ilosc,ilosc_wydana,ilosc_zlikw,stan,data,data_zmiany,opis,cena,id_sl_vat,cena_brutto,cena_obecna,cena_brutto_obecna,id_ks_faz,kod_kreskowy,nr_seryjny,okres_uzytk,icolor,osoba_add,osoba_update,time_add,time_update, case when coalesce(icolor,0)<>12 then (case when ilosc=ilosc_zlikw then 11 when ilosc=(ilosc_wydana+ilosc_zlikw) then 3 else null end ) else icolor end as f_icolor ";
            this.GridSelect(this.pola, "wp_ewidencja", this.wh, "", "", "", "nr_inw");
        }

        /// <summary>
        /// Null gives an empty string.
        /// </summary>
        private static string Escape(object value) {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}
