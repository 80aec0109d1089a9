/*
 * Builds the report's data query in one method, A90, which first stores the result of a company
 * query on iksys.v_firma in TFirma and then opens the analysis query on the same slot 0. Three SQL
 * texts are written to oldanal, anal and slowo, and slowo is the one sent. It sums ks_zsz_m
 * amounts per account, month label and ksiegi inside iksys.select_do_baz, then unpacks the
 * returned text arrays into typed columns. Before sending, plain string replacement splices in
 * WarSelekt, an account-prefix filter for one idfirm and nazFormatki combination, and the pozabil
 * value, and then the named parameters are bound.
 */
#pragma warning disable 1591

namespace QualaTro.Report.F1.KsZlAnalityka3
{
    using System;
    using System.Runtime.CompilerServices;
    using QualaTro.Algor;

    /// 
    /// ANALKONTZL3WODY.ANALKONTZL3WODY
    /// 
    public partial class ANALKONTZL3WODY : ReportBase
    {

        #region Metody i operatory

        /// <summary>
        /// A90 takes no arguments and returns nothing. It works from instance values (roka, rokb,
        /// ksiegia, ksiegib, mca, mcb, mcKala, rokKala, mcKalb, rokKalb, pozabil, WarSelekt,
        /// idfirm, nazFormatki), which must be set before the call, and leaves its results in
        /// TFirma, oldanal, anal and query slot 0. It reads no rows of the analysis result itself.
        /// </summary>
        public void A90()
        {
            // The company query and the analysis query both use slot 0, so ReadSelect(0) has to
            // run before the second SqlOpenQuery(0) at the end reopens that slot.
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery(0);
            // The cast throws InvalidCastException if ReadSelect returns anything other than an
            // object array; a null result passes the cast and leaves TFirma null.
            TFirma = (object[])ReadSelect(0);
            // oldanal groups by konto, rm_kal, nazwa and rok, with rm_kal made of rok_kal, a dot
            // and mc_kal padded to two characters. For a row whose selected month s.mc is 3, p_
            // sums m rows of mc 0 to 2 plus mc-3 rows with rodz 'B', m_ sums mc-3 rows with rodz
            // 'M', and n_ sums mc 0 to 3 of every rodz, with a null wn or ma counted as 0.00. s_wn
            // and s_ma keep only the larger side: n_wn 100 and n_ma 40 give s_wn 60 and s_ma 0,
            // and equal totals give 0 on both.
            oldanal = @"
              select rpad(y.konto,16) as konto, nazwa, rm_kal,
                     p_wn, p_ma,  m_wn, m_ma,  n_wn, n_ma,  s_wn, s_ma,
                     modulf1.konto_space(y.konto::text, pcil::integer[]) as konto_druk
              from (
                     select s.konto,s.nazwa,s.rm_kal, il_rek, rok,
                            p_wn,p_ma,m_wn,m_ma,n_wn,n_ma,
                            case when n_wn>n_ma then n_wn-n_ma else 0.00 end as s_wn,
                            case when n_wn>n_ma then 0.00 else n_ma-n_wn end as s_ma
                     from (
                            select s.rm_kal, s.konto,s.nazwa,count(case when m.mc=s.mc then 1 else 0 end) as il_rek,  rok,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and ((s.rok,m.mc)<(s.rok,s.mc) or (s.rok,m.mc,rodz)=(s.rok,s.mc,'B')) then coalesce(m.wn,0.00) else 0.00 end ) as p_wn,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and ((s.rok,m.mc)<(s.rok,s.mc) or (s.rok,m.mc,rodz)=(s.rok,s.mc,'B')) then coalesce(m.ma,0.00) else 0.00 end ) as p_ma,
                                 sum( case when (s.rok,m.mc,rodz)=(s.rok,s.mc,'M') then coalesce(m.wn,0.00) else 0.00 end ) as m_wn,
                                 sum( case when (s.rok,m.mc,rodz)=(s.rok,s.mc,'M') then coalesce(m.ma,0.00) else 0.00 end ) as m_ma,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and (s.rok,m.mc)<=(s.rok,s.mc) then coalesce(m.wn,0.00) else 0.00 end ) as n_wn,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and (s.rok,m.mc)<=(s.rok,s.mc) then coalesce(m.ma,0.00) else 0.00 end ) as n_ma
                            from ks_zsz_m m
                            right join (
                                         select s.id, rm.rok_kal||'.'||lpad(rm.mc_kal::text,2,'0') as rm_kal ,s.rok,rm.rok_kal,rm.mc,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa
                                         from ks_zsz as s
                                         right join (
                                                      select DISTINCT ON (id_ks_zsz,m.rok_kal,case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end,m.mc)
                                                             id_ks_zsz,m.rok_kal,
                                                             case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end as mc_kal,m.mc
                                                      from ks_zsz_m m
                                                      left join ks_zsz s on s.id=m.id_ks_zsz
                                                      where (s.rok,m.mc) between (:roka,:mca) and (:rokb,:mcb)
                                                      group by m.id_ks_zsz,m.mc,m.rok_kal,m.mc_kal
                                                    ) as rm on rm.id_ks_zsz=s.id
                                         left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                         WHERE (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib) and pk.poza_bil=:pb
                                         union all
                                         select s.id, :roka::text||'.'||lpad(:mca::text,2,'0') as rm_kal ,s.rok,:rokKala,  :mca::integer  ,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa
                                         from ks_zsz as s
                                         left join  ks_zsz_m rm on rm.id_ks_zsz=s.id  and (rm.rok_kal,rm.mc_kal) between (:rokKala,:mcKala) and (:rokKala,:mcKala)
                                         left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                         WHERE  rm.id is null and (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:roka,:ksiegia) and pk.poza_bil=:pb
                                       ) as s on true and s.id=id_ks_zsz
                            WHERE true
                            group by konto, rm_kal, nazwa  ,rok
                            order by konto, rm_kal
                          ) s
                   ) y
              left join ( select z.konto as konto,p.rok,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil
                          from ( select q.konto as p_konto,rok,ksiegi,comma_concat(ilosc::text) as cil
                                 from ( select distinct on (p.konto,p.rok,p.ksiegi,poz_anal)
                                               p.rok, p.ksiegi,p.konto as konto, poz_anal,max(a.ilosc) as ilosc
                                        from ks_plan_kont p
                                        left join ks_struk_kont s on p.id=s.id_ks_plan_kont
                                        left join sl_anal a on a.id=s.id_sl_anal
                                        where (p.rok,p.ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib)
                                        group by p.konto,p.rok,p.ksiegi,poz_anal
                                      ) q
                                 group by q.konto,rok,ksiegi
                               ) p
                          left join ks_zsz as z on position(p.p_konto in z.konto)=1 and (z.rok,z.ksiegi)=(p.rok,p.ksiegi)
                          where coalesce(z.konto,'-')<>'-'
                          group by z.konto,p_konto,p.rok,p.ksiegi,cil
                        ) q on trim(q.konto)=trim(y.konto) and q.rok=y.rok
              where  ( (p_wn,p_ma,m_wn,m_ma)<>(0.00,0.00,0.00,0.00)
                      or
                        exists ( select 1
                                   from ks_dekret d
                                   where (d.rok,d.ksiegi,d.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb) and d.konto=trim(y.konto)
                                )
                     )
                     and rm_kal !~ '00$'
              order by konto,rm_kal
             ";

            // anal follows oldanal with ksiegi carried through. rm_kal gets a space and s.ksiegi
            // appended, ksiegi joins the grouping, the pcil join also matches on ksiegi, and the
            // month filter on ks_zsz_m compares the triple (rok, ksiegi, mc). In the DISTINCT ON
            // subquery an mc_kal below -100 becomes -mc_kal + 12 - 100, so -101 gives 13 and -103
            // gives 15, while values from -100 upward pass unchanged. The union branch labels rows
            // from :rokKala and the same transform of :mcKala instead of :roka and :mca.
            anal = @"
              select rpad(y.konto,16) as konto, nazwa, rm_kal,
                     p_wn, p_ma,  m_wn, m_ma,  n_wn, n_ma,  s_wn, s_ma,
                     modulf1.konto_space(y.konto::text, pcil::integer[]) as konto_druk
              from (
                     select s.konto,s.nazwa,s.rm_kal, il_rek, rok,ksiegi,
                            p_wn,p_ma,m_wn,m_ma,n_wn,n_ma,
                            case when n_wn>n_ma then n_wn-n_ma else 0.00 end as s_wn,
                            case when n_wn>n_ma then 0.00 else n_ma-n_wn end as s_ma
                     from (
                            select s.rm_kal, s.konto,s.nazwa,count(case when m.mc=s.mc then 1 else 0 end) as il_rek,  rok,ksiegi,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and ((s.rok,m.mc)<(s.rok,s.mc) or (s.rok,m.mc,rodz)=(s.rok,s.mc,'B')) then coalesce(m.wn,0.00) else 0.00 end ) as p_wn,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and ((s.rok,m.mc)<(s.rok,s.mc) or (s.rok,m.mc,rodz)=(s.rok,s.mc,'B')) then coalesce(m.ma,0.00) else 0.00 end ) as p_ma,
                                 sum( case when (s.rok,m.mc,rodz)=(s.rok,s.mc,'M') then coalesce(m.wn,0.00) else 0.00 end ) as m_wn,
                                 sum( case when (s.rok,m.mc,rodz)=(s.rok,s.mc,'M') then coalesce(m.ma,0.00) else 0.00 end ) as m_ma,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and (s.rok,m.mc)<=(s.rok,s.mc) then coalesce(m.wn,0.00) else 0.00 end ) as n_wn,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and (s.rok,m.mc)<=(s.rok,s.mc) then coalesce(m.ma,0.00) else 0.00 end ) as n_ma
                            from ks_zsz_m m
                            right join (
                                         select s.id, rm.rok_kal||'.'||lpad(rm.mc_kal::text,2,'0')||' '||s.ksiegi as rm_kal ,s.rok,rm.rok_kal,rm.mc,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa
                                         from ks_zsz as s
                                         right join (
                                                      select DISTINCT ON (id_ks_zsz,m.rok_kal,case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end,m.mc)
                                                             id_ks_zsz,m.rok_kal,
                                                             case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end as mc_kal,m.mc
                                                      from ks_zsz_m m
                                                      left join ks_zsz s on s.id=m.id_ks_zsz
                                                      where (s.rok,s.ksiegi,m.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb)
                                                      group by m.id_ks_zsz,m.mc,m.rok_kal,m.mc_kal
                                                    ) as rm on rm.id_ks_zsz=s.id
                                         left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                         WHERE (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib) and pk.poza_bil=:pb
                                         union all
                                         select s.id, :rokKala::text||'.'||lpad((case when :mcKala<-100 then -(:mcKala)+12-100 else :mcKala end)::text,2,'0')||' '||s.ksiegi as rm_kal ,s.rok,:rokKala,  :mca::integer  ,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa
                                         from ks_zsz as s
                                         left join  ks_zsz_m rm on rm.id_ks_zsz=s.id  and (rm.rok_kal,rm.mc_kal) between (:rokKala,:mcKala) and (:rokKala,:mcKala)
                                         left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                         WHERE  rm.id is null and (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:roka,:ksiegia) and pk.poza_bil=:pb
                                       ) as s on true and s.id=id_ks_zsz
                            WHERE true
                            group by konto, rm_kal, nazwa  ,rok,ksiegi
                            order by konto, rm_kal
                          ) s
                   ) y
              left join ( select z.konto as konto,p.rok,p.ksiegi,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil
                          from ( select q.konto as p_konto,rok,ksiegi,comma_concat(ilosc::text) as cil
                                 from ( select distinct on (p.konto,p.rok,p.ksiegi,poz_anal)
                                               p.rok, p.ksiegi,p.konto as konto, poz_anal,max(a.ilosc) as ilosc
                                        from ks_plan_kont p
                                        left join ks_struk_kont s on p.id=s.id_ks_plan_kont
                                        left join sl_anal a on a.id=s.id_sl_anal
                                        where (p.rok,p.ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib)
                                        group by p.konto,p.rok,p.ksiegi,poz_anal
                                      ) q
                                 group by q.konto,rok,ksiegi
                               ) p
                          left join ks_zsz as z on position(p.p_konto in z.konto)=1 and (z.rok,z.ksiegi)=(p.rok,p.ksiegi)
                          where coalesce(z.konto,'-')<>'-'
                          group by z.konto,p_konto,p.rok,p.ksiegi,cil
                        ) q on trim(q.konto)=trim(y.konto) and q.rok=y.rok and q.ksiegi=y.ksiegi
              where  ( (p_wn,p_ma,m_wn,m_ma)<>(0.00,0.00,0.00,0.00)
                      or
                        exists ( select 1
                                   from ks_dekret d
                                   where (d.rok,d.ksiegi,d.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb) and d.konto=trim(y.konto)
                                )
                     )
                     and rm_kal !~ '00$'
              order by konto,rm_kal
             ";
            // slowo passes the anal-style query to iksys.select_do_baz as dollar-quoted text,
            // packing each result row into one text array. The outer select reads the result as
            // (baza text, a text[]), takes a[1] to a[12], and casts the eight amount elements a[4]
            // to a[11] back to numeric(16,2). Sorting by konto and rm_kal happens outside the
            // call. Since rm_kal now ends with the ksiegi value, the month filter matches '[.]00
            // ', a literal dot, 00 and the space before ksiegi, so a label whose month part is 00
            // is dropped and one with 03 is kept.
            string slowo = @"

            select a[1] as konto,a[2] as nazwa,a[3] as rm_kal,a[4]::numeric(16,2),a[5]::numeric(16,2),a[6]::numeric(16,2),a[7]::numeric(16,2),
                    a[8]::numeric(16,2),a[9]::numeric(16,2),a[10]::numeric(16,2),a[11]::numeric(16,2),a[12]

                    from iksys.select_do_baz($$

            select array[konto,nazwa,rm_kal,p_wn::text, p_ma::text,  m_wn::text, m_ma::text,  n_wn::text, n_ma::text,  s_wn::text, s_ma::text,konto_druk] as a
            from( 
            select rpad(y.konto, 16) as konto, nazwa, rm_kal,
                     p_wn, p_ma,  m_wn, m_ma,  n_wn, n_ma,  s_wn, s_ma,
                     modulf1.konto_space(y.konto::text, pcil::integer[]) as konto_druk
              from(
                     select s.konto, s.nazwa, s.rm_kal, il_rek, rok, ksiegi,
                            p_wn, p_ma, m_wn, m_ma, n_wn, n_ma,
                            case when n_wn > n_ma then n_wn - n_ma else 0.00 end as s_wn,
                            case when n_wn > n_ma then 0.00 else n_ma - n_wn end as s_ma
                     from(
                            select s.rm_kal, s.konto, s.nazwa, count(case when m.mc = s.mc then 1 else 0 end) as il_rek, rok, ksiegi,
                                 sum( case when(s.rok, m.mc) >= (s.rok, 0) and((s.rok, m.mc) < (s.rok, s.mc) or(s.rok, m.mc, rodz) = (s.rok, s.mc, 'B')) then coalesce(m.wn, 0.00) else 0.00 end ) as p_wn,
                                 sum( case when(s.rok, m.mc) >= (s.rok, 0) and((s.rok, m.mc) < (s.rok,s.mc) or(s.rok, m.mc, rodz) = (s.rok,s.mc,'B')) then coalesce(m.ma, 0.00) else 0.00 end ) as p_ma,
                                 sum( case when(s.rok, m.mc, rodz) = (s.rok, s.mc, 'M') then coalesce(m.wn, 0.00) else 0.00 end ) as m_wn,
                                 sum( case when(s.rok, m.mc, rodz) = (s.rok, s.mc, 'M') then coalesce(m.ma, 0.00) else 0.00 end ) as m_ma,
                                 sum( case when(s.rok, m.mc) >= (s.rok, 0) and(s.rok, m.mc) <= (s.rok,s.mc) then coalesce(m.wn, 0.00) else 0.00 end ) as n_wn,
                                 sum( case when(s.rok, m.mc) >= (s.rok, 0) and(s.rok, m.mc) <= (s.rok,s.mc) then coalesce(m.ma, 0.00) else 0.00 end ) as n_ma
                            from ks_zsz_m m
                            right
                            join (
                                         select s.id, rm.rok_kal || '.' || lpad(rm.mc_kal::text, 2, '0') || ' ' || s.ksiegi as rm_kal ,s.rok,rm.rok_kal,rm.mc,s.ksiegi,rpad(s.konto, 16) as konto,s.nazwa
                                                    from ks_zsz as s
                                         right join (
                                                      select DISTINCT ON(id_ks_zsz, m.rok_kal,case when m.mc_kal < -100 then - m.mc_kal + 12 - 100 else m.mc_kal end, m.mc)
                                                             id_ks_zsz, m.rok_kal,
                                                             case when m.mc_kal < -100 then - m.mc_kal + 12 - 100 else m.mc_kal end as mc_kal, m.mc
                                                      from ks_zsz_m m
                                                      left
                                                      join ks_zsz s on s.id = m.id_ks_zsz
                                                      where (s.rok, s.ksiegi, m.mc) between(:roka,:ksiegia,:mca) and(:rokb,:ksiegib,:mcb)
                                                      group by m.id_ks_zsz,m.mc,m.rok_kal,m.mc_kal
                                                    ) as rm on rm.id_ks_zsz = s.id
                                         left join ks_plan_kont pk on(position(pk.konto in s.konto) = 1 and pk.rok = s.rok and pk.ksiegi = s.ksiegi)
                                         WHERE(s.rok, s.ksiegi) between(:roka,:ksiegia) and(:rokb,:ksiegib) and pk.poza_bil =:pb
                                        union all
                                        select s.id, :rokKala::text || '.' || lpad((case when :mcKala < -100 then - (:mcKala) + 12 - 100 else :mcKala end)::text,2,'0')|| ' ' || s.ksiegi as rm_kal ,s.rok,:rokKala,  :mca::integer  ,s.ksiegi,rpad(s.konto, 16) as konto,s.nazwa
                                                       from ks_zsz as s
                                         left join  ks_zsz_m rm on rm.id_ks_zsz = s.id  and(rm.rok_kal, rm.mc_kal) between(:rokKala,:mcKala) and(:rokKala,:mcKala)
                                         left join ks_plan_kont pk on(position(pk.konto in s.konto) = 1 and pk.rok = s.rok and pk.ksiegi = s.ksiegi)
                                         WHERE rm.id is null and(s.rok, s.ksiegi) between(:roka,:ksiegia) and(:roka,:ksiegia) and pk.poza_bil =:pb
                                       ) as s on true and s.id = id_ks_zsz
                            WHERE true
                            group by konto, rm_kal, nazwa  ,rok,ksiegi
                            order by konto, rm_kal
                          ) s
                   ) y
              left join(select z.konto as konto, p.rok, p.ksiegi, string_to_array(length(p_konto)::text || ',' || cil, ',')::int[] as pcil
                          from(select q.konto as p_konto, rok, ksiegi, comma_concat(ilosc::text) as cil
                                 from(select distinct on(p.konto, p.rok, p.ksiegi, poz_anal)
                                               p.rok, p.ksiegi, p.konto as konto, poz_anal, max(a.ilosc) as ilosc
                                        from ks_plan_kont p
                                        left
                                        join ks_struk_kont s on p.id = s.id_ks_plan_kont

                                   left
                                        join sl_anal a on a.id = s.id_sl_anal
                                        where (p.rok, p.ksiegi) between(:roka,:ksiegia) and(:rokb,:ksiegib)
                                        group by p.konto, p.rok, p.ksiegi, poz_anal
                                      ) q
                                 group by q.konto, rok, ksiegi
                               ) p
                          left join ks_zsz as z on position(p.p_konto in z.konto)= 1 and(z.rok, z.ksiegi) = (p.rok,p.ksiegi)
                          where coalesce(z.konto, '-')<> '-'
                          group by z.konto,p_konto,p.rok,p.ksiegi,cil
                        ) q on trim(q.konto) = trim(y.konto) and q.rok = y.rok and q.ksiegi = y.ksiegi
              where((p_wn, p_ma, m_wn, m_ma)<> (0.00, 0.00, 0.00, 0.00)
                      or
                        exists(select 1
                                   from ks_dekret d
                                   where (d.rok, d.ksiegi, d.mc) between(:roka,:ksiegia,:mca) and(:rokb,:ksiegib,:mcb) and d.konto = trim(y.konto)
                                )
                     )
                     and rm_kal !~'[.]00 '
              
              )x 
            $$::text) x (baza text,a text[])
            order by konto,rm_kal

             ";
            // From here on anal holds the slowo text, and the substitutions and the command below
            // all operate on that string.
            anal = slowo;
            // String.Replace is ordinal and case-sensitive, so WarSelekt lands at every uppercase
            // WHERE and at none of the lowercase ones. In slowo that means the two union branches
            // and the WHERE true of the summing select, so the condition must be valid against the
            // aliases of all three scopes. For example, WarSelekt x turns WHERE true into WHERE x
            // AND  true, and WHERE(s.rok into WHERE x AND (s.rok.
            if (WarSelekt != "") anal = anal.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            // For the idfirm and nazFormatki values tested here, a case-insensitive regex anchored
            // at the start keeps only s.konto values beginning with one of the listed prefixes.
            // This Replace runs on the output of the WarSelekt step, so both conditions end up
            // joined by AND at the same three places. Any uppercase WHERE that WarSelekt itself
            // contributed is rewritten as well.
            if(idfirm =="PEC"&&nazFormatki == "Budżetowanie") anal = anal.Replace("WHERE", "WHERE  s.konto::text~*'^(501|521|521|523|531|551|570)'  AND ");
            // pozabil enters the text through ToString instead of as a bound value, so its string
            // form must be valid SQL at that spot. In both union branches the comparison sits in
            // the WHERE on the left-joined ks_plan_kont. An account is kept only when a plan row
            // of the same rok and ksiegi has a konto that the account's konto starts with and a
            // matching poza_bil. With no such plan row, pk.poza_bil is null, the test is not true,
            // and the account drops out.
            anal = anal.Replace(":pb", pozabil.ToString());

            // Each row also carries konto_druk from modulf1.konto_space, which receives the
            // account and pcil. pcil is the length of a plan konto followed by the comma_concat
            // list of the largest sl_anal.ilosc per poz_anal, split into an int array. So a
            // three-character plan konto whose list comes out as 2,4 gives {3,2,4}, attached to
            // every ks_zsz account starting with that konto. rpad pads konto to 16 characters and
            // cuts longer ones, which is why the joins compare trim(konto). Rows survive only with
            // a nonzero p_ or m_ amount or a ks_dekret row for the account in range.
            SqlSetCommand(anal);
            // Every range test in the text compares row values lexicographically. Between
            // (:roka,:mca) and (:rokb,:mcb) with roka below rokb therefore takes mc from :mca
            // upward in roka, every mc of rok values in between, and mc up to :mcb in rokb; it is
            // not a separate range per field.
            SqlAddParameter("roka", roka);
            SqlAddParameter("rokb", rokb);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);
            SqlAddParameter("mca", mca);
            SqlAddParameter("mcb", mcb);
            // The union branch adds one row for each ks_zsz account of rok :roka and ksiegi
            // :ksiegia that has no ks_zsz_m row at exactly (:rokKala, :mcKala), with mc set to
            // :mca. Such accounts still reach the sums, and the outer right join then picks up
            // whatever ks_zsz_m rows they do have.
            SqlAddParameter("mcKala", mcKala);
            SqlAddParameter("rokKala", rokKala);
            SqlAddParameter("mcKalb", mcKalb);
            SqlAddParameter("rokKalb", rokKalb);
            SqlAddParameter("pb", pozabil);
            // This reopens slot 0 with the analysis command; A90 reads nothing from it and leaves
            // the result in that slot.
            SqlOpenQuery(0);

        }//_rekord ANAL

        #endregion

    }//d_klasa

}
#pragma warning restore 1591
