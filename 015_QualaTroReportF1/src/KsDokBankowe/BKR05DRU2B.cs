/*
 * Loads a bank statement report for the record bound to :KR05.id, first reading a single header
 * row into Rap and then opening the detail-lines query. The shared fields w0, s20 and Rap hold the
 * query texts and the header values, and the header query is read before the detail query replaces
 * it.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokBankowe
{
    public partial class BKR05DRU2B : ReportBase
    {
        public void A90()
        {
            //nagłówek z dodatkowego zapytania

            w0 = @"
              	select nr_rap::varchar,sl_bank.kods,to_char(b.data_od,'dd.mm.yyyy'::text),to_char(b.data_do,'dd.mm.yyyy'::text),kwota,kwotaw,coalesce(w.symbw,'')
            	from ks_bank b
              	left join sl_bank on b.id_sl_bank=sl_bank.id
            	left join ks_waluta w on w.id=sl_bank.id_ks_waluta
            	where b.id=:KR05.id
             ";
            SqlSetCommand(w0);
            SqlOpenQuery();


            // The header comes back as an object array in select order: report number, bank code,
            // both dates as dd.mm.yyyy, the two amounts, and the currency symbol, which is an
            // empty string when no currency is linked.
            Rap = (object[]) ReadSelect();


            s20 = @"
                 select poz.pozrap::varchar,
                      poz.pozyc::varchar,
                      0::varchar as lporz,
                      to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            		coalesce(sd.sd,''),
                      poz.ndowo,
                      poz.nr_dowodu,
                      litery_duze(case when kope.kp='K' then kontr.skrot
            		       when kope.kp='P' or kope.kp='Z'  then pe.nazwisko||' '||pe.imie else '' end) as skrot,
            	    litery_duze(poz.opis),0::varchar,
                      case when sd.sd='BP' then poz.kwota else 0 end as kwota_wn,
                      case when sd.sd<>'BP' then poz.kwota else 0 end as kwota_ma,
                      (select count(1) from ks_dekret where ks_dekret.id_ks_bank_poz=poz.id)::varchar as il_lp,
                        (coalesce(poz.pozrap,0)+10000)::varchar||(coalesce(poz.pozyc,0)+10000)::varchar||(0+10000)::varchar as sort,
            		case when sd.sd='BP' then poz.kwotaw else 0 end as kwota_wnw,
                      case when sd.sd<>'BP' then poz.kwotaw else 0 end as kwota_maw,
            		 poz.nr_tabeli,poz.kurs,to_char(poz.data_kurs,'yymmdd'::text)
                       from ks_bank
                       left join ks_bank_poz poz on ks_bank.id=poz.id_ks_bank
                       left join sl_sd sd on poz.id_sl_sd=sd.id
                       left join kontr_perso kope on poz.id_kontr_perso=kope.id
                       left join kontr kontr on kope.id_kontr=kontr.id
                  	 left join ka_perso pe on kope.id_perso=pe.id
            		 where ks_bank.id=:KR05.id
            order by sort ";

            SqlSetCommand(s20);
            // The detail query is only opened here; its rows are not read inside this method.
            SqlOpenQuery();
        }
    }
}
