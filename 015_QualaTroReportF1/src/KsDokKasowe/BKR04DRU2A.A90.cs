/*
 * Loads the data for a cash report identified by the :KR04.id parameter. It first reads the single
 * header row into Rap, then reuses query slot 0 for the detail lines. Header data is read before
 * slot 0 is reused.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04DRU2A : ReportBase
    {
        public void A90()
		{
			// Header: report number, cash-desk code, period from/to as dd.mm.yyyy, the two
			// amounts, and the currency symbol, with an empty string when there is no currency.
			w0=@"
             	 select nr_rap::varchar,
                        sl_kasa.kods,
                        to_char(k.data_od,'dd.mm.yyyy'::text), 
                        to_char(k.data_do,'dd.mm.yyyy'::text),
                        kwota,
                        kwotaw,
                        coalesce(w.symbw,'')
             	 from ks_kasa k
             	 left join sl_kasa on k.id_sl_kasa = sl_kasa.id
            	 left join ks_waluta w on w.id = sl_kasa.id_ks_waluta
            	 where k.id = :KR04.id
             ";
			SqlSetCommand(w0);
         	SqlOpenQuery(0 /*KR04*/,null);
         	// The result is cast to object[], so the header row must be read before the same slot
         	// is reopened below.
         	Rap=(object[]) ReadSelect(0 /*KR04*/);
			
			// The first branch returns posting rows. Opera 1 or 3 fills the Wn account and amount
			// columns, 2 or 4 fills the Ma ones, and any other value leaves both blank or zero.
			// Its inner join to ks_dekret drops positions without postings, but those positions
			// still appear through the second branch. The second branch returns one row per
			// position, with the party name and description in the account columns. It puts the
			// amount on the Wn side when sd starts with KP, and il_lp holds the number of postings
			// for that position. The sort key concatenates each number plus 10000. For example,
			// pozrap 3, pozyc 12 and lporz 2 give 100031001210002. The position row uses 0, so its
			// key ends in 10000.
			s20=@"
                  ( select  poz.pozrap::varchar,
                      poz.pozyc::varchar,
                      dek.lporz::varchar,
                      to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            		  coalesce(sd.sd,''),
                      poz.ndowo,
                      dek.nr_dowodu,
                      case when dek.opera in (1,3) then dek.konto else '' end as konto_wn,
                      case when dek.opera in (2,4) then dek.konto else '' end as konto_ma,
                      dek.opera::varchar,
                      case when dek.opera in (1,3) then dek.kwota else 0 end as kwota_wn,
                      case when dek.opera in (2,4) then dek.kwota else 0 end as kwota_ma,
                      0::varchar as il_lp,
                      (poz.pozrap+10000)::varchar||(poz.pozyc+10000)::varchar||(dek.lporz+10000)::varchar as sort,
            		case when dek.opera in (1,3) then dek.kwotaw else 0 end as kwota_wnw,
                      case when dek.opera in (2,4) then dek.kwotaw else 0 end as kwota_maw,
            		 poz.nr_tabeli::varchar,poz.kurs::varchar,to_char(poz.data_kurs,'yymmdd'::text)
               from ks_kasa
               left join ks_kasa_poz poz on ks_kasa.id=poz.id_ks_kasa left join sl_sd sd on poz.id_sl_sd=sd.id
               /*tomek 29122014 left*/
            	 join ks_dekret dek on poz.id=dek.id_ks_kasa_poz where ks_kasa.id=:KR04.id
              )
              union all
             ( select poz.pozrap::varchar,
                      poz.pozyc::varchar,
                      0::varchar as lporz,
                      to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            		coalesce(sd.sd,''),
                      poz.ndowo,
                      poz.nr_dowodu,
                      litery_duze(case when kope.kp='K' then kontr.skrot
            			when kope.kp='P' or kope.kp='Z' then pe.nazwisko||' '||pe.imie  else '' end) as skrot,
                      litery_duze(poz.opis),
            		0::varchar,
                      case when sd.sd like 'KP%' then poz.kwota else 0 end as kwota_wn,
                      case when sd.sd not like 'KP%' then poz.kwota else 0 end as kwota_ma,
                      (select count(1) from ks_dekret where ks_dekret.id_ks_kasa_poz=poz.id)::varchar as il_lp,
                      (poz.pozrap+10000)::varchar||(poz.pozyc+10000)::varchar||(0+10000)::varchar as sort,
            		case when sd.sd like 'KP%' then poz.kwotaw else 0 end as kwota_wnw,
                      case when sd.sd not like 'KP%' then poz.kwotaw else 0 end as kwota_maw,
            		 poz.nr_tabeli::varchar,poz.kurs::varchar,to_char(poz.data_kurs,'yymmdd'::text)
                       from ks_kasa
                       left join ks_kasa_poz poz on ks_kasa.id=poz.id_ks_kasa
                       left join sl_sd sd on poz.id_sl_sd=sd.id
                       left join kontr_perso kope on poz.id_kontr_perso=kope.id
                       left join kontr kontr on kope.id_kontr=kontr.id
            		 left join ka_perso pe on kope.id_perso=pe.id
            	where ks_kasa.id=:KR04.id
                      )
            	order by sort ";
			// The detail query is opened on slot 0 but not read in this method.
			SqlSetCommand(s20);
			SqlOpenQuery(0 /*KR04*/,null);
        }
    }
}
