/*
 * Lists postings that carry a currency within a year, ledger and month range, plus a balance-only
 * row for each account and currency with no postings there. A90 builds the SQL text, narrows it
 * with the selection filter in WarSelekt, and optionally swaps the monthly-totals table and adds a
 * posting condition. It then binds the range parameters and opens the query. Rows are ordered by a
 * key of account, currency, year and month, then document date and sequence fields. The
 * always-true literals 32=32 and 85=85 are anchors for the text substitutions and must stay in the
 * SQL.
 */
namespace QualaTro.Report.F1.KsWalutowe3
{
    using System.Linq;
    using QualaTro.Algor;

    public partial class ANALWAL : ReportBase
    {

        // 'Anal_Wal.prg'  WALUTOWA ANALITYKA KONT ZLOZONA Z MIESIECY
        public void A90()
        {
            // The first union branch reads ks_dekret rows with a currency. Opera 1 and 3 put the
            // amount into the Wn columns as plus and minus, 2 and 4 into the Ma columns, and any
            // other value gives 0; kwotaw feeds the columns ending in w, kwota the others. The
            // second branch adds one row per ks_zszw record of year roka whose account and
            // currency have no posting in the range, with mc -1 and zero amounts.
            s1 =
                @"
            select *
            from (
                  select
                         rpad(coalesce(d.konto,''),16,'0')||coalesce(wal.symbw,'---')||(lpad(coalesce(d.rok::text,'0'),4,'0')::varchar)||lpad(coalesce(d.mc::text,'0'),2,'0')::varchar as sort,
            	        rpad(d.konto,16) as konto,
            	        coalesce(s.nazwa,'') as nazwa,
                         coalesce(substring(s.konto for 3),'') as pk_konto,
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
            	        pk.walutowe,
            	        coalesce(wal.symbw,'---') as symbw,
            	        to_char(d.data_kurs,'yymmdd'::text) as data_kurs,
             	        d.nr_tabeli,
                         d.kurs,
                         coalesce(sm.p_wnw,0.00) as p_wnw,
                         coalesce(sm.p_maw,0.00) as p_maw,
                         coalesce(sm.p_wn,0.00)  as p_wn,
                         coalesce(sm.p_ma,0.00)  as p_ma,
                         coalesce(sm.b_wnw,0.00) as b_wnw,
                         coalesce(sm.b_maw,0.00) as b_maw,
                         coalesce(sm.b_wn,0.00)  as b_wn,
                         coalesce(sm.b_ma,0.00)  as b_ma,
                         case when d.opera=1 then d.kwotaw when d.opera=3 then -d.kwotaw else 0 end as kwota_wnw,
                         case when d.opera=2 then d.kwotaw when d.opera=4 then -d.kwotaw else 0 end as kwota_maw,
                         case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0 end as kwota_wn,
                         case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0 end as kwota_ma
                   from ks_dekret d
                   left join ks_velsavik velsavik on velsavik.id=d.id_ks_velsavik
                   left join ks_kasa_poz kasa on  kasa.id=d.id_ks_kasa_poz
                   left join ks_bank_poz bank on bank.id=d.id_ks_bank_poz
                   left join ks_faz faz on faz.id=d.id_ks_faz
                   left join mg_sprzedaz mg on mg.id=d.id_mg_sprzedaz
                   left join ks_zszw s on (d.rok = s.rok and d.ksiegi=s.ksiegi and d.konto = s.konto  and d.id_ks_waluta=s.id_ks_waluta   and d.poza_bil=:pb)
                   left join ks_waluta wal on wal.id=d.id_ks_waluta
                   left join ks_plan_kont pk on  (position(pk.konto in d.konto)=1) and pk.rok=d.rok and pk.ksiegi=d.ksiegi
                   left join (
            	  	   select id_ks_zszw,
                                       coalesce(sum( case when rodz='B' and mc<:mca and mc>=0 and mc<=:mcb then wn  else 0 end ),0) +
                                       coalesce(sum( case when rodz='M' and mc>=0 and mc< :mca then wn  else 0 end ),0) as p_wn,

                                       coalesce(sum( case when rodz='B' and mc<:mca and mc>=0 and mc<=:mcb then ma  else 0 end ),0) +
                                       coalesce(sum( case when rodz='M' and mc>=0 and mc< :mca then ma  else 0 end ),0) as p_ma,

                                       coalesce(sum( case when rodz='B' and mc<:mca and mc>=0 and mc<=:mcb then wnw else 0 end ),0) +
                                       coalesce(sum( case when rodz='M' and mc>=0 and mc< :mca then wnw else 0 end ),0) as p_wnw,

                                       coalesce(sum( case when rodz='B' and mc<:mca and mc>=0 and mc<=:mcb then maw else 0 end ),0) +
                                       coalesce(sum( case when rodz='M' and mc>=0 and mc< :mca then maw else 0 end ),0) as p_maw,

                                       coalesce(sum( case when /*rodz='M' and*/ mc>=:mca and mc<=:mcb then wn  else 0 end ),0) as b_wn,
                                       coalesce(sum( case when /*rodz='M' and*/ mc>=:mca and mc<=:mcb then ma  else 0 end ),0) as b_ma,
                                       coalesce(sum( case when /*rodz='M' and*/ mc>=:mca and mc<=:mcb then wnw else 0 end ),0) as b_wnw,
                                       coalesce(sum( case when /*rodz='M' and*/ mc>=:mca and mc<=:mcb then maw else 0 end ),0) as b_maw
                                 from ks_zszw_m
                                 where  mc>=0 and mc<=:mcb
            				  and id_ks_zszw in  (select id from ks_zszw d where 32=32 )
                                 group by id_ks_zszw
                               ) sm on (sm.id_ks_zszw=s.id)
                    where (d.rok,d.ksiegi,d.mc)>=(:roka,:ksiegia,:mca) and (d.rok,d.ksiegi,d.mc)<=(:rokb,:ksiegib,:mcb) and pk.poza_bil=:pb and d.id_ks_waluta is not null
            			and 32=32 and 85=85 
                    union all
                    select
                           rpad(coalesce(s.konto,''),16,'0')||coalesce(wal.symbw,'---')||(lpad(coalesce(s.rok,0)::text,4,'0')::varchar)||'00'::varchar	 as sort,
                           rpad(s.konto,16) as konto,
                           coalesce(s.nazwa,'') as nazwa,
                           coalesce(substring(s.konto for 3),'') as pk_konto,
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
                           pk.walutowe,
                           coalesce(wal.symbw,'---') as symbw,
                           '' as data_kurs,
                           0 as nr_tabeli,
                           0 as kurs,
                           coalesce(p_wnw,0.00) as p_wnw,
                           coalesce(p_maw,0.00) as p_maw,
                           coalesce(p_wn,0.00) as p_wn,
                           coalesce(p_ma,0.00) as p_ma,
                           coalesce(b_wnw,0.00) as b_wnw,
                           coalesce(b_maw,0.00) as b_maw,
                           coalesce(b_wn,0.00) as b_wn,
                           coalesce(b_ma,0.00) as b_ma,
                           0.00 as kwota_wnw,
                           0.00 as kwota_maw,
                           0.00 as kwota_wn,
                           0.00 as kwota_ma
                     from ks_zszw s
              	    left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
            	    left join ks_waluta wal on wal.id=s.id_ks_waluta
            	    left join (
            	 	     select id_ks_zszw,
                                        coalesce(sum( case when rodz='B' and mc<:mca and mc>=0 and mc<=:mcb then wn  else 0 end ),0) +
                                        coalesce(sum( case when rodz='M' and mc>=0 and mc< :mca then wn  else 0 end ),0) as p_wn,

                                        coalesce(sum( case when rodz='B' and mc<:mca and mc>=0 and mc<=:mcb then ma  else 0 end ),0) +
                                        coalesce(sum( case when rodz='M' and mc>=0 and mc< :mca then ma  else 0 end ),0) as p_ma,

                                        coalesce(sum( case when rodz='B' and mc<:mca and mc>=0 and mc<=:mcb then wnw else 0 end ),0) +
                                        coalesce(sum( case when rodz='M' and mc>=0 and mc< :mca then wnw else 0 end ),0) as p_wnw,

                                        coalesce(sum( case when rodz='B' and mc<:mca and mc>=0 and mc<=:mcb then maw else 0 end ),0) +
                                        coalesce(sum( case when rodz='M' and mc>=0 and mc< :mca then maw else 0 end ),0) as p_maw,

                                        coalesce(sum( case when /*rodz='M' and*/ mc>=:mca and mc<=:mcb then wn  else 0 end ),0) as b_wn,
                                        coalesce(sum( case when /*rodz='M' and*/ mc>=:mca and mc<=:mcb then ma  else 0 end ),0) as b_ma,
                                        coalesce(sum( case when /*rodz='M' and*/ mc>=:mca and mc<=:mcb then wnw else 0 end ),0) as b_wnw,
                                        coalesce(sum( case when /*rodz='M' and*/ mc>=:mca and mc<=:mcb then maw else 0 end ),0) as b_maw
                                 from ks_zszw_m
                                 where mc>=0 and mc<=:mcb
                                 group by id_ks_zszw
                               ) sm on ( sm.id_ks_zszw=s.id )
                       where s.rok=:roka and pk.poza_bil=:pb
                             and (s.rok,s.ksiegi)>=(:roka,:ksiegia) and (s.rok,s.ksiegi)<=(:rokb,:ksiegib)
                             and not exists  ( select konto
                                                  from ks_dekret
                                                  where  (rok,ksiegi,mc)>=(:roka,:ksiegia,:mca) and (rok,ksiegi,mc)<=(:rokb,:ksiegib,:mcb)
            								and id_ks_waluta=s.id_ks_waluta and konto=s.konto
                                                )
               ) d
            WHERE true
            order by sort,d_dowodu,sd,nd,lp
             ";
            // Both 32=32 markers sit in the first branch and use alias d: ks_zszw in its totals
            // subquery, ks_dekret in its outer filter. A condition on d.konto therefore fits both
            // places, and the second branch is not narrowed here.
            WarSelekt2 = SubWarSelekt(WarSelekt, "d.konto");
            if (!IsEmpty(WarSelekt2))
            {
                // Inserting before the marker and keeping it joins the new condition with AND,
                // e.g. 'where 32=32' becomes 'where <cond> AND 32=32'.
                s1 = Replace(s1, "32=32", WarSelekt2 + " AND 32=32 ");
            }
            // The uppercase WHERE in the text is the one before true in the outermost query, where
            // d is the union result, so this filter acts on output columns of both branches.
            if ((WarSelekt != ""))
            {
                // 'WHERE true' becomes 'WHERE ' + WarSelekt + ' AND  true', and the true literal
                // completes the clause.
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            }
            // Only for idfirm WPK with wersjad false; otherwise ks_zszw_m is used and 85=85 stays
            // a no-op.
            if (((idfirm == "WPK") && (wersjad == false)))
            {
                // The replacement table must offer the columns id_ks_zszw, rodz, mc, wn, ma, wnw
                // and maw that the totals subqueries read.
                s1 = Replace(s1, "ks_zszw_m", "ks_zszw_md");
                // The 85=85 marker is only in the first branch, so postings stay only when the
                // first non-null lp_dz among the five linked documents is non-zero. A posting with
                // none of them linked gets 0 and is dropped.
                s1 = Replace(s1, "85=85", " coalesce(velsavik.lp_dz,kasa.lp_dz,bank.lp_dz,faz.lp_dz,mg.lp_dz,0)<>0   ");
            }
            // The sort key pads the account to 16 characters with '0', then appends the currency
            // symbol ('---' if none), a 4-digit year and a 2-digit month. For example, account
            // 201-1 in EUR, month 5 gives '201-100000000000EUR', the year, then '05'; balance-only
            // rows use '00'.
            SqlSetCommand(s1);
            // roka also fixes the year of balance-only rows, and together with ksiegia it names
            // the account group for every row, whatever that row's own year.
            SqlAddParameter("roka", roka);
            // Opening totals (p_ columns) sum rodz 'B' and 'M' rows with 0 <= mc < mca; mca=3
            // takes months 0, 1 and 2.
            SqlAddParameter("mca", mca);
            SqlAddParameter("rokb", rokb);
            // Period totals (b_ columns) sum any rodz with mca <= mc <= mcb; mca=3 and mcb=5 take
            // months 3 to 5. Monthly rows beyond mcb or below 0 are never read.
            SqlAddParameter("mcb", mcb);
            // Ledgers compare as the middle element of the (rok, ksiegi, mc) tuples, which are
            // compared lexicographically. With roka=rokb and ksiegia=ksiegib the range reduces to
            // mca <= mc <= mcb, but across years a ledger outside ksiegia..ksiegib can still fall
            // inside it.
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);
            // pb filters on pk.poza_bil, so a row whose account has no plan entry is dropped
            // despite the left join. A plan entry counts when pk.konto is a prefix of the account,
            // in the same year and ledger. In the first branch pb is also part of the ks_zszw
            // join, so a posting whose poza_bil differs from pb gets no account name or totals.
            SqlAddParameter("pb", pozabil);
            // Called last, after the command text and all seven parameters are set.
            SqlOpenQuery();
        }
    }
}
