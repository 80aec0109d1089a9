/*
 * Loads the data for printing one cash report, selected by the :KR04.id parameter, with two
 * queries run in order. The header query runs first and its result goes into Rap. The positions
 * query is opened last and left open when the method returns.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsDokKasowe {
	/// <summary>
	///Program DR  Druk elektroniczny dokumentow kasowych
	/// </summary>
	public partial class BKR04DRU2B : ReportBase {
	public void A90() {
		// Left joins keep the header row even without a cash desk or currency, and the currency
		// symbol falls back to an empty string.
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
		SqlOpenQuery();
		// The result of ReadSelect(0) is cast to object[], so its columns follow the select list
		// above.
		Rap=(object[])ReadSelect(0);
		// An amount goes to kwota_wn when the document code starts with KP and to kwota_ma
		// otherwise. When the code is null, both amounts are 0. The sort key adds 10000 to each
		// part before joining them as text, so text order matches number order. For example,
		// pozrap 3 with pozyc 12 gives 100031001210000, which sorts before pozrap 12.
		s20=@"
              select poz.pozrap::varchar,
                      poz.pozyc::varchar,
                      0::varchar as lporz,
                      to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            		coalesce(sd.sd,''),
                      poz.ndowo,
                      poz.nr_dowodu,
                      litery_duze(case when kope.kp='K' then kontr.skrot
            			when kope.kp='P' or kope.kp='Z' then pe.nazwisko||' '||pe.imie else '' end) as skrot,
                      litery_duze(poz.opis),0::varchar,
                      case when sd.sd like 'KP%' then poz.kwota else 0 end as kwota_wn,
                      case when sd.sd not like 'KP%' then poz.kwota else 0 end as kwota_ma,
                      (select count(1) from ks_dekret where ks_dekret.id_ks_kasa_poz=poz.id)::varchar as il_lp,
                      (poz.pozrap+10000)::varchar||(poz.pozyc+10000)::varchar||(0+10000)::varchar as sort,
            		 case when sd.sd like 'KP%' then poz.kwotaw else 0 end as kwota_wnw,
                      case when sd.sd not like 'KP%' then poz.kwotaw else 0 end as kwota_maw,
            		 poz.nr_tabeli,poz.kurs,to_char(poz.data_kurs,'yymmdd'::text)
            	      from ks_kasa
                       left join ks_kasa_poz poz on ks_kasa.id=poz.id_ks_kasa
                       left join sl_sd sd on poz.id_sl_sd=sd.id
                       left join kontr_perso kope on poz.id_kontr_perso=kope.id
                       left join kontr kontr on kope.id_kontr=kontr.id
            		 left join ka_perso pe on kope.id_perso=pe.id
             	where ks_kasa.id=:KR04.id
            	order by sort ";
            // Positions reuse the same :KR04.id parameter as the header.
            SqlSetCommand(s20);
            SqlOpenQuery();

	} // eof A90

	}
}
