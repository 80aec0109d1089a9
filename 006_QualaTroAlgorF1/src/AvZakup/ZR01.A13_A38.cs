/*
 * Handlers for the ZR01 form: A13 refreshes its grid, and A38 fills the id_ks_kasa_poz combo with
 * cash positions referenced in ks_faz for year rok.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace QualaTro.Algor.F1.AvZakup
{
    public partial class ZR01 : AlgorBase
    {
        public void A13()
        {
            GridRefresh("ZR01");
        }

        public void A38()
        {
            // Only this field gets a list; any other KropkiField does nothing.
            if (KropkiField == "id_ks_kasa_poz")
            {
                T = ReadFieldPanel("KSKR04RAP","id");
                // The kp.id=<id> branch keeps the id read from KSKR04RAP listed even outside that
                // year or branch; a null T[0] becomes 0.
                s1 = @"
                   select kp.id as v,k.rok_kal||' '||sk.kods||' '||sd.sd||' '||kp.ndowo||'-poz.'||kp.pozyc||'('||k.ksiegi||')' as k 
                    from ks_kasa_poz kp
                    left join ks_kasa k on k.id=kp.id_ks_kasa  
                    left join sl_kasa sk on sk.id=k.id_sl_kasa
                    left join sl_sd sd on sd.id=kp.id_sl_sd
                    where (where_oddzial(kp.oddzial::text,':oddzial') and kp.id in (select distinct id_ks_kasa_poz  from ks_faz where  rok_fak=<rok> and id_ks_kasa_poz is not null ))
                     or kp.id=<id>
               
                    ".Replace("<id>",(T[0]??0).ToString()).Replace("<rok>",ToString(rok));
                GridSetComboSelect("id_ks_kasa_poz", s1);

            }
        }



    }
}
