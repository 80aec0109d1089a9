/*
 * Builds and runs the account-analysis query for the report. It returns every ledger posting in a
 * year/book/month range, plus the accounts with no posting in that range. Each row carries opening
 * and in-range turnover sums. A90 puts the SQL text into s1, optionally splices the WarSelekt
 * filter into its outer WHERE, binds the range and off-balance parameters, and opens the query.
 * The fields s1, WarSelekt, roka, mca, rokb, mcb, ksiegia, ksiegib and pozabil belong to the rest
 * of the class, so the range fields must be set before A90 is called.
 */
using Sc = System.Collections;
using Scg = System.Collections.Generic;

using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalit
{
    public partial class ANALKONTZL : ReportBase
    {
        /// <summary>
        /// Returns nothing; the result is left open by SqlOpenQuery for the report to read. The
        /// opening sums p_wn/p_ma add 'B' rows for months 0..mcb and 'M' rows before mca. The
        /// turnover sums b_wn/b_ma add only 'M' rows from mca to mcb. With mca=3 and mcb=5, month-2
        /// movements land in the opening columns and months 3 to 5 in the turnover columns.
        /// </summary>
        public void A90()
        {
            // The first union branch yields one row per posting: opera 1 and 2 put the amount into
            // kwota_wn or kwota_ma, and 3 and 4 put it there negated. The second branch yields one
            // zero-amount row with mc -1 for each roka account of ks_zsz that has no posting in
            // the range. The sort key is the account right-padded with '0' to 16 chars, then the
            // year zero-padded to 4 and the month to 2, so account 201 in year 24 month 3 sorts as
            // 2010000000000000002403. pcil (the plan account length, then the per-position max
            // lengths) is passed to konto_space to format the account.
            s1 = @"
            select sort,
                   modulf1.konto_space(aa.konto::text, pcil::integer[]) as konto,
                   nazwa,
                   pk_konto,pk_nazwa,pk_poza_bil, rm_kal,rok, mc,
                   nr_dowodu,d_dowodu,term_p,d_vat,opis,opera,kb,nr_rap,pozyc,sd,nd,lp,status,koszty,osoba,
                   p_wn,p_ma,b_wn,b_ma,kwota_wn,kwota_ma
            from (
                  select
                         rpad(coalesce(d.konto,''),16,'0')||(lpad(coalesce(d.rok,0)::text,4,'0')::varchar)||lpad(coalesce(d.mc,0)::text,2,'0')::varchar as sort,
            	        rpad(d.konto,16) as konto,
            	        coalesce(s.nazwa,'') as nazwa,
                         substring(s.konto for 3) as pk_konto,
            	        modulf1.nazwa_konta(substring(s.konto for 3),:roka::int2,:ksiegia::int2) as pk_nazwa,
                         coalesce(d.poza_bil,false) as pk_poza_bil,
                         d.rok_kal||'.'||lpad(d.mc_kal::text,2,'0') as rm_kal,
              	        d.rok as rok,
                         d.mc as mc,
            	        d.nr_dowodu as nr_dowodu,
                         to_char(d.d_dowodu,'yymmdd'::text) as d_dowodu,
                         to_char(d.term_p,'yymmdd'::text) as term_p,
                         to_char(d.d_vat,'yymmdd'::text)  as d_vat,
                         d.opis as opis,
                         d.opera as opera,
                         d.kb,
                         d.nr_rap,
                         coalesce(d.pozyc,0) as pozyc,
                         d.sd as sd,
            	        d.ndowo as nd,
                         d.lporz as lp,
                         coalesce(velsavik.status,faz.status,kasa.status,bank.status,mg.status) as status,
                         case when coalesce(velsavik.koszty,faz.koszty,kasa.koszty,bank.koszty,mg.koszty) then 'T' else 'N' end as koszty,
            		   d.osoba,
                         coalesce(sm.p_wn,0.00)  as p_wn,
                         coalesce(sm.p_ma,0.00)  as p_ma,
                         coalesce(sm.b_wn,0.00)  as b_wn,
                         coalesce(sm.b_ma,0.00)  as b_ma,
                         case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0 end as kwota_wn,
                         case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0 end as kwota_ma
                   from ks_dekret d
                   left join ks_velsavik velsavik on velsavik.id=d.id_ks_velsavik
                   left join ks_kasa_poz kasa on  kasa.id=d.id_ks_kasa_poz
                   left join ks_bank_poz bank on bank.id=d.id_ks_bank_poz
                   left join ks_faz faz on faz.id=d.id_ks_faz
                   left join mg_sprzedaz mg on mg.id=d.id_mg_sprzedaz
                   left join ks_zsz s on (d.rok = s.rok and d.ksiegi=s.ksiegi and d.konto = s.konto and d.poza_bil=:pb)
                   left join ks_plan_kont pk on  (position(pk.konto in d.konto)=1) and pk.rok=d.rok and pk.ksiegi=d.ksiegi
                   left join (
            	  	   select id_ks_zsz,
                                       coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mcb then wn  else 0 end ),0) +
                                       coalesce(sum( case when rodz='M' and mc>=0 and mc< :mca then wn  else 0 end ),0) as p_wn,
                                       coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mcb then ma  else 0 end ),0) +
                                       coalesce(sum( case when rodz='M' and mc>=0 and mc< :mca then ma  else 0 end ),0) as p_ma,
                                       coalesce(sum( case when rodz='M' and mc>=:mca and mc<=:mcb then wn  else 0 end ),0) as b_wn,
                                       coalesce(sum( case when rodz='M' and mc>=:mca and mc<=:mcb then ma  else 0 end ),0) as b_ma
                                 from ks_zsz_m
                                 where  mc>=0 and mc<=:mcb
                                 group by id_ks_zsz
                               ) sm on (sm.id_ks_zsz=s.id)
                    where (d.rok,d.ksiegi,d.mc)>=(:roka,:ksiegia,:mca) and (d.rok,d.ksiegi,d.mc)<=(:rokb,:ksiegib,:mcb) and pk.poza_bil=:pb
                    union all
                    select
                           rpad(coalesce(s.konto,''),16,'0')||(lpad(coalesce(s.rok,0)::text,4,'0')::varchar)||'00'::varchar	 as sort,
                           rpad(s.konto,16) as konto,
                           coalesce(s.nazwa,'') as nazwa,
                           substring(s.konto for 3) as pk_konto,
            	          modulf1.nazwa_konta(substring(s.konto for 3),:roka::int2,:ksiegia::int2) as pk_nazwa,
                           coalesce(pk.poza_bil,false) as pk_poza_bil,
            	          '0000.00' as rm_kal,
                           s.rok as rok,
                           -1 as mc,
                           '' as nr_dowodu,
                           '' as d_dowodu,
                           '' as term_p,
                           '' as d_vat,
                           '' as opis,
                           0 as opera,
                           '' as rap,
                           0 as nr_rap,
                           0 as pozyc,
                           '' as sd,
                           0 as nd,
                           0 as lp,
                           0 as status,
                           'N' as koszty,
            	          ''::varchar as osoba,
                           coalesce(p_wn,0.00) as p_wn,
                           coalesce(p_ma,0.00) as p_ma,
                           coalesce(b_wn,0.00) as b_wn,
                           coalesce(b_ma,0.00) as b_ma,
                           0.00 as kwota_wn,
                           0.00 as kwota_ma
                     from ks_zsz s
              	    left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
            	    left join (
            	 	     select id_ks_zsz,
                                        coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mcb then wn  else 0 end ),0) +
                                        coalesce(sum( case when rodz='M' and mc>=0 and mc< :mca then wn  else 0 end ),0) as p_wn,
                                        coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mcb then ma  else 0 end ),0) +
                                        coalesce(sum( case when rodz='M' and mc>=0 and mc< :mca then ma  else 0 end ),0) as p_ma,
                                        coalesce(sum( case when rodz='M' and mc>=:mca and mc<=:mcb then wn  else 0 end ),0) as b_wn,
                                        coalesce(sum( case when rodz='M' and mc>=:mca and mc<=:mcb then ma  else 0 end ),0) as b_ma
                                 from ks_zsz_m
                                 where mc>=0 and mc<=:mcb
                                 group by id_ks_zsz
                               ) sm on ( sm.id_ks_zsz=s.id )
                       where s.rok=:roka and (s.rok,s.ksiegi)>=(:roka,:ksiegia) and (s.rok,s.ksiegi)<=(:rokb,:ksiegib) and pk.poza_bil=:pb
                             and not s.konto in ( select konto
                                                  from ks_dekret
                                                  where  (rok,ksiegi,mc)>=(:roka,:ksiegia,:mca) and (rok,ksiegi,mc)<=(:rokb,:ksiegib,:mcb)
                                                )
               ) aa
            left join
               ( select z.konto as konto,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil
                   from ( select q.konto as p_konto,comma_concat(ilosc::text) as cil
                          from ( select distinct on (p.konto,poz_anal) p.konto as konto, max(a.ilosc) as ilosc
                                 from ks_plan_kont p
                                 left join ks_struk_kont s on p.id=s.id_ks_plan_kont
                                 left join sl_anal a on a.id=s.id_sl_anal
                                 where (p.rok,p.ksiegi)=(:roka,:ksiegia)
                                 group by p.konto,poz_anal
                               ) q
                          group by q.konto
                        ) p
                  left join ks_zsz as z on position(p.p_konto in z.konto)=1 and (z.rok,ksiegi)=(:roka,:ksiegia)
                  where coalesce(z.konto,'-')<>'-'
                  group by z.konto,p_konto,cil
                ) q
                on trim(q.konto)=trim(aa.konto)
            WHERE true
            order by sort,d_dowodu,sd,nd,lp
             ";

            // An empty WarSelekt leaves the placeholder WHERE true as it is, so no extra condition
            // applies to the outer select.
            if (WarSelekt != "")
            {
                // Prepends the selection condition to the outer placeholder, giving WHERE
                // <condition> AND true. The condition is pasted in as SQL text, so it must refer
                // to columns of the outer select over aa and q.
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            }
            // The command text is set before any parameter is bound. Parameters are matched by
            // name to the :roka style markers, several of which occur more than once in the text.
            SqlSetCommand(s1);
            // roka and ksiegia mark the start of the range and also choose the chart of accounts
            // used for pk_nazwa and for pcil.
            SqlAddParameter("roka", roka);
            SqlAddParameter("mca", mca);
            SqlAddParameter("rokb", rokb);
            SqlAddParameter("mcb", mcb);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);
            // pozabil fills :pb, which restricts the ks_zsz join in the postings branch and
            // filters pk.poza_bil in both branches. Accounts with another off-balance status
            // therefore drop out entirely.
            SqlAddParameter("pb", pozabil);
            // Opens the query only after all seven parameters are bound.
            SqlOpenQuery();
        }
    }
}
