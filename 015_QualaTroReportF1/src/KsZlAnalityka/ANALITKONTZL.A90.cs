/*
 * Loads the company header data into TFirma and then opens the account-analysis query on slot 0.
 * The query crosses each balance account with every calendar month found in the requested calendar
 * range. It totals the monthly balance rows into opening, monthly and cumulative debit and credit
 * figures, and adds placeholder rows for posted accounts that have no balance rows. It then
 * compares the balances with the summed postings and formats the account number with per-level
 * segment lengths.
 */
using QualaTro.Algor;
using System;
using System.Linq;

namespace QualaTro.Report.F1.KsZlAnalityka
{
   public partial class ANALITKONTZL : ReportBase
   {

      /// <summary>
      /// Order matters here: TFirma is read from slot 0 before the analysis query is set and opened
      /// on that same slot.
      /// </summary>
      public void A90()
      {
         SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
         SqlOpenQuery(0);
         // TFirma holds the first v_firma row as an object array, and A57 reads its entries by
         // index for the page header.
         TFirma = ((Object[])ReadSelect(0));
         // Subquery s yields one row per account and calendar month. p_wn/p_ma sum type B rows up
         // to mcb plus type M rows before mca, m_wn/m_ma sum that month's M rows, and n_wn/n_ma
         // sum the M rows from mca up to that month. The union adds rows named 'Brak konta w
         // stanach !!!' with zero amounts for account-months posted in ks_dekret but absent from
         // ks_zsz_m. Join d counts postings and sums them without the BO entries. blad is true
         // when the month's M totals differ from those sums.
         anal = @"
              select modulf1.konto_space(y.konto::text, pcil::integer[]) as konto,
                     nazwa,rm_kal,p_wn,p_ma,m_wn,m_ma,n_wn,n_ma,s_wn,s_ma,o_wn,o_ma,ile_dekr,blad
              from (
                    select s.konto,s.nazwa,s.rm_kal,
                           p_wn,p_ma,m_wn,m_ma,p_wn+n_wn as n_wn,p_ma+n_ma as n_ma,
                           case when p_wn+n_wn>p_ma+n_ma then p_wn+n_wn-p_ma-n_ma else 0.00 end as s_wn,
                           case when p_wn+n_wn>p_ma+n_ma then 0.00 else p_ma+n_ma-p_wn-n_wn end as s_ma,
                           coalesce(o_wn,0.00) as o_wn, coalesce(o_ma,0.00) as o_ma,
                           coalesce(ile_dekr,0) as ile_dekr,
                           case when m_wn=coalesce(o_wn,0.00) and m_ma=coalesce(o_ma,0.00) then false else true end as blad
                    from (
                          select m.id_ks_zsz,s.rm_kal, s.konto,s.nazwa,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=:mcb then coalesce(m.wn,0.00) else 0.00 end ) +
                                 sum( case when rodz='M' and m.mc>=0 and m.mc< :mca then coalesce(m.wn,0.00) else 0.00 end ) as p_wn,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=:mcb then coalesce(m.ma,0.00) else 0.00 end ) +
                                 sum( case when rodz='M' and m.mc>=0 and m.mc< :mca then coalesce(m.ma,0.00) else 0.00 end ) as p_ma,
                                 sum( case when rodz='M' and m.mc =s.mc then coalesce(m.wn,0.00) else 0.00 end ) as m_wn,
                                 sum( case when rodz='M' and m.mc =s.mc then coalesce(m.ma,0.00) else 0.00 end ) as m_ma,
                                 sum( case when rodz='M'and m.mc>=:mca and m.mc<=s.mc then coalesce(m.wn,0.00) else 0.00 end ) as n_wn,
                                 sum( case when rodz='M'and m.mc>=:mca and m.mc<=s.mc then coalesce(m.ma,0.00) else 0.00 end ) as n_ma
                          from ks_zsz_m m
                          right join (
                                       select s.id,rm.mc,rm.rok_kal||'.'||lpad(rm.mc_kal::text,2,'0') as rm_kal   ,s.rok,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa
                                       from ks_zsz as s
                                       right join ( select DISTINCT ON (rok_kal,mc_kal) mc,rok_kal,mc_kal
                                                    from ks_zsz_m
                                                    where (rok_kal,mc_kal) between (:rokKala,:mcKala) and (:rokKalb,:mcKalb)
                                                    group by mc,rok_kal,mc_kal
                                                  ) as rm on true
                                       left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                       WHERE (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib) and pk.poza_bil=:pb
                                     ) as s on s.id=id_ks_zsz
                          WHERE true
                          group by m.id_ks_zsz,rm_kal    ,rok,ksiegi,konto,nazwa
                         union all
                          select -1,s.rok_kal||'.'||lpad(s.mc_kal::text,2,'0') as rm_kal, rpad(s.konto,16) as konto,'Brak konta w stanach !!!' as nazwa,
                                 0.00 as p_wn,
                                 0.00 as p_ma,
                                 0.00 as m_wn,
                                 0.00 as m_ma,
                                 0.00 as n_wn,
                                 0.00 as n_ma
                          from (
                                 select DISTINCT ON (s.konto,s.rok_kal,s.mc_kal,s.rok,s.mc,s.ksiegi) s.konto,s.rok_kal,s.mc_kal,s.rok,s.mc,s.ksiegi
                                 from ks_dekret s
                                 WHERE (s.rok,s.ksiegi,s.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb)
                                 group by s.konto,s.rok_kal,s.mc_kal,s.rok,s.mc,s.ksiegi
                                 except
                                 select DISTINCT ON (s.konto,m.rok_kal,m.mc_kal,s.rok,m.mc,s.ksiegi) s.konto,m.rok_kal,m.mc_kal,s.rok,m.mc,s.ksiegi
                                 from ks_zsz_m m
                                 left join ks_zsz s on s.id=m.id_ks_zsz
                                 WHERE (s.rok,s.ksiegi,m.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb)
                                 group by s.konto,m.rok_kal,m.mc_kal,s.rok,m.mc,s.ksiegi
                               ) s
                          left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                          WHERE pk.poza_bil=:pb
                       ) s
                      left join (
                                   select s.rok_kal||'.'||lpad(s.mc_kal::text,2,'0') as rm_kal, rpad(s.konto,16) as konto,  count(1) as ile_dekr,
                                          sum(case when s.opera=1 and sd<>'BO' then s.kwota when s.opera=3 and sd<>'BO' then -s.kwota else 0.00 end) as o_wn,
                                          sum(case when s.opera=2 and sd<>'BO' then s.kwota when s.opera=4 and sd<>'BO' then -s.kwota else 0.00 end) as o_ma
                                   from ks_dekret s
                                   left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1) and pk.rok=s.rok and pk.ksiegi=s.ksiegi
                                   WHERE (s.rok,s.ksiegi,s.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb) and pk.poza_bil=:pb
                                   group by s.konto,rm_kal
                                ) d on (d.konto,d.rm_kal)=(s.konto,s.rm_kal)
                   ) y
            left join
               ( select substring(z.konto for :p31) as konto,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil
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
                  group by substring(z.konto for :p31),p_konto,cil
                ) q
                on trim(q.konto)=trim(y.konto)
               where ile_dekr>0 or (p_wn,p_ma,m_wn,m_ma)<>(0.00,0.00,0.00,0.00)
               order by y.konto,rm_kal
             ";
         // anal contains six uppercase WHERE keywords across the balance, union and posting-count
         // parts. The calendar, chart-structure and final filters use lowercase where. Which
         // scopes receive the filter depends on where Replace matches.
         if (WarSelekt != "") anal = Replace(anal, "WHERE", "WHERE " + WarSelekt + " AND ");
         SqlSetCommand(anal);
         SqlAddParameter("roka", roka);
         SqlAddParameter("rokb", rokb);
         SqlAddParameter("ksiegia", ksiegia);
         SqlAddParameter("ksiegib", ksiegib);
         // mca and mcb split the book months, and the outer level turns the cumulative figures
         // into p + n. The balance goes to the larger side. Example: p_wn 100, n_wn 50, p_ma 30
         // and n_ma 0 give n_wn 150, n_ma 30, s_wn 120 and s_ma 0. When both sides are equal, both
         // balances are zero.
         SqlAddParameter("mca", mca);
         SqlAddParameter("mcb", mcb);
         // The calendar range is compared as a (year, month) row, year first. A span from month 11
         // of year Y to month 2 of year Y+1 therefore takes in months 11, 12, 1 and 2.
         SqlAddParameter("mcKala", mcKala);
         SqlAddParameter("rokKala", rokKala);
         SqlAddParameter("mcKalb", mcKalb);
         SqlAddParameter("rokKalb", rokKalb);
         SqlAddParameter("pb", pozabil);
         // The :p31 placeholder receives p32, the same prefix length A02 uses to cut account
         // numbers. q groups accounts by that prefix and builds pcil from the chart account length
         // followed by the largest analytic length per position, in the order comma_concat joins
         // them. For example, chart account 201 with analytic lengths 3 and 2 yields {3,3,2}.
         SqlAddParameter("p31", p32);

         // Rows come back ordered by formatted account and calendar month. A row is kept only if
         // it has postings (ile_dekr above 0) or a nonzero p_wn, p_ma, m_wn or m_ma.
         SqlOpenQuery(0);
      }
   }
}
