/*
 * Loads the data for one ks_kasa record selected by the :KR04.id parameter. A90 first runs a
 * header query through slot 0 and keeps its row in Rap. It then reuses slot 0 for the query over
 * that record's ks_kasa_poz positions.
 */
using System.Drawing.Imaging;
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe {
    public partial class BKR04DRU1B : ReportBase {
        public void A90() {
            w0 = @"
            		 select nr_rap::varchar,
                            sl_kasa.kods,
                            to_char(k.data_od,'dd.mm.yyyy'::text),
                            to_char(k.data_do,'dd.mm.yyyy'::text),
                            kwota
            		 from ks_kasa k
              		 left join sl_kasa on k.id_sl_kasa = sl_kasa.id
            		 where k.id = :KR04.id
              ";
            this.SqlSetCommand(w0);
            SqlOpenQuery(0);
            // The header row comes back as an object array in select-column order: nr_rap, kods,
            // both dates, kwota.
            this.Rap = (object[])this.ReadSelect(0);
            // A position's amount goes to kwota_wn when its sd starts with KP, otherwise to
            // kwota_ma. With a null sd, both cases are unmatched and both amounts are 0. sort pads
            // each number by adding 10000, so pozrap 3, pozyc 12 gives "100031001210000", which
            // keeps text order numeric.
            s20 = @"
               select poz.pozrap::varchar,
                      poz.pozyc::varchar,
                      0::varchar as lporz,
                      to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            		  coalesce(sd.sd,''),
                      poz.ndowo,
                      poz.nr_dowodu,
                      litery_duze((case when kope.kp='K' then kontr.skrot
            			when kope.kp='P' or kope.kp='Z' then pe.nazwisko||' '||pe.imie else '' end)::text)
            		 as skrot,
                      litery_duze(poz.opis::text),0::varchar,
                      case when sd.sd like 'KP%' then poz.kwota else 0 end as kwota_wn,
                      case when sd.sd not like 'KP%' then poz.kwota else 0 end as kwota_ma,
                      (select count(1) from ks_dekret where ks_dekret.id_ks_kasa_poz=poz.id)::varchar as il_lp,
                      (poz.pozrap+10000)::varchar||(poz.pozyc+10000)::varchar||(0+10000)::varchar as sort
                       from ks_kasa
                       left join ks_kasa_poz poz on ks_kasa.id=poz.id_ks_kasa
                       left join sl_sd sd on poz.id_sl_sd=sd.id
                       left join kontr_perso kope on poz.id_kontr_perso=kope.id
                       left join kontr kontr on kope.id_kontr=kontr.id
            		 left join ka_perso pe on kope.id_perso=pe.id
             	where ks_kasa.id=:KR04.id
            	order by sort ";
            this.SqlSetCommand(s20);
            // Reopening slot 0 replaces the header query, so Rap must be read first.
            SqlOpenQuery(0);
        }
    }
}
