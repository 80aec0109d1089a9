/*
 * Loads a grid of equipment records (wp_ewidencja) for the register chosen on the toolbar,
 * narrowed to one document number when one is entered, sorted by nr_inw.
 */
namespace QualaTro.Algor.W1.CvWyposazenie
{
    public class KSWYPOSAZENIE_num:AlgorBase
    {
        public void A05()
        {
            rejestr = GetToolStripValue("KSWYPOSAZENIE", "KSWYPOSAZENIE_id_wp_rejestry");
            dokument = GetToolStripValue("KSWYPOSAZENIE", "KSWYPOSAZENIE_num");
            wh = " id_wp_rejestry = " + ToString(ToInt(rejestr));
            num = ToInt(dokument);
            // An empty number field leaves the filter at the register alone; otherwise the parsed
            // number, not the raw text, is matched.
            if (Length(dokument) > 0)
            {
                wh = wh + " AND id IN ( SELECT id_wp_ewidencja FROM wp_dokumenty  where numer_dok = " + ToString(num) + ") ";
            }
            // f_icolor keeps a stored icolor of 12. Otherwise it is 11 when the full quantity is
            // liquidated, 3 when issued plus liquidated equals quantity (e.g. 5 = 2 + 3), else
            // null.
            pola = "ksiegi,rok,mc,rok_kal,mc_kal,id,id_wp_rejestry,nr_inw,nazwa,id_wp_jmiar,ilosc,ilosc_wydana,ilosc_zlikw,stan,data,data_zmiany,opis,cena,id_sl_vat,cena_brutto,cena_obecna,cena_brutto_obecna,id_ks_faz,kod_kreskowy,nr_seryjny,okres_uzytk,icolor,osoba_add,osoba_update,time_add,time_update, case when coalesce(icolor,0)<>12 then (case when ilosc=ilosc_zlikw then 11 when ilosc=(ilosc_wydana+ilosc_zlikw) then 3 else null end ) else icolor end as f_icolor ";
            GridSelect(pola, "wp_ewidencja", wh, "", "", "", "nr_inw");
        }
    }
}
