/*
 * Builds one SQL query over account turnovers for calendar month mcKala of rokKala, covering
 * accounting years rokKala-1 and rokKala in book ksiegia. It binds the query's parameters, runs it
 * and loads the rows into data view entries named with "Q", which A00 removes with DTVRemove after
 * printing. Accounts are grouped to their first p31 characters and also carry their first p32
 * characters as pk_konto. Each row holds opening, monthly, cumulative and balance debit/credit
 * pairs.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois3kal
{
    // wyjade kont szczegołowych za wybrany rok ksiegowy i miesiącc podanego darty fskalnej z podziałem na l i ksiegi rachunkowe
    // przejechanie konta za wybrany rok ksiegowy - 1 (ROK-1) do, podanej daty fiskalnej ;wyszczególnieniem rok/ksiegi... konto, clia analitycznego, nazwy konta i analityki
    // saldo. obi wn i ma, wyliczienie sald obrotów resztenich. zpzostawienie saldea roku ksiedzogo poprzedniegr.i dla  okręgu wybranego koka ksiegowego .
    public partial class ZOISZL3KAL : ReportBase
    {
        /// <summary>
        /// Runs after A00 has normalised p31 and p32. The output konto is reformatted by
        /// modulf1.konto_space with an array made of the plan account's length followed by the
        /// largest analytic size for each position. nazwa is taken straight from the data only when
        /// p31 is 16; otherwise it is looked up per account, year and book.
        /// </summary>
        public void A87()
        {
            // Innermost, rm keeps the (rokKala, mcKala) month, and z pairs it with ks_zsz accounts
            // whose plan entry has poza_bil equal to pb. The tuple between is lexicographic, so it
            // admits year rokKala-1 with ksiegi from ksiegia upward and year rokKala with ksiegi
            // up to ksiegia. Sums run up to the month: b_ for rodz 'B', r_ for 'M', n_ for all
            // kinds, and m_ for 'M' within the month only. Saldo splits by sign, so 150 gives s_wn
            // 150 and -40 gives s_ma 40. p_wn and p_ma net the two sides only when both are
            // nonzero: 300 and 100 give p_wn 200, while 300 and 0 give zeros.
            this.s1 = @"
            select modulf1.konto_space(zz.konto::text, pcil::integer[]) as konto,
                   nazwa,
                   b_wn,b_ma,m_wn,m_ma,r_wn,r_ma,s_wn,s_ma,
                   case when coalesce(s_wn,0.00)<>0.00 and coalesce(s_ma,0.00)<>0.00 and coalesce(s_wn,0.00)>coalesce(s_ma,0.00) then coalesce(s_wn,0.00)-coalesce(s_ma,0.00) else 0.00 end as p_wn,
                   case when coalesce(s_wn,0.00)<>0.00 and coalesce(s_ma,0.00)<>0.00 and coalesce(s_wn,0.00)<coalesce(s_ma,0.00) then coalesce(s_ma,0.00)-coalesce(s_wn,0.00) else 0.00 end as p_ma,
                   pk_konto,pk_nazwa
            from (
            select text_one(konto) as konto,
                   case
                      when :p31=16 then text_one(nazwa)
                      else modulf1.nazwa_konta_one(konto||'|'||rok::text||'|'||ksiegi::text)
                   end as nazwa,
                   rm_kal,
                   sum(b_wn) as b_wn, sum(b_ma) as b_ma,
                   sum(m_wn) as m_wn, sum(m_ma) as m_ma,
                   sum(r_wn) as r_wn, sum(r_ma) as r_ma,
                   sum(n_wn) as n_wn, sum(n_ma) as n_ma,
                   sum(s_wn) as s_wn, sum(s_ma) as s_ma,
                   text_one(pk_konto) as pk_konto,
                   ''::text as pk_nazwa
            from (
                   select
                          rok,ksiegi, substring(konto for :p31) as konto, nazwa, substring(konto for :p32) as pk_konto,
                          rm_kal, b_wn, b_ma, m_wn, m_ma, r_wn, r_ma, n_wn, n_ma,
                          case when saldo>0 then saldo  else 0 end as s_wn,
                          case when saldo<0 then -saldo else 0 end as s_ma
                   from (
                          select z.rm_kal, z.rok_kal,z.mc_kal,  z.rok,z.ksiegi,z.konto,z.nazwa,
                                 sum( case when rodz='B' and m.rok_kal=z.rok_kal and m.mc_kal>=0 and m.mc_kal<=z.mc_kal then coalesce(m.wn,0) else 0 end ) as b_wn,
                                 sum( case when rodz='B' and m.rok_kal=z.rok_kal and m.mc_kal>=0 and m.mc_kal<=z.mc_kal then coalesce(m.ma,0) else 0 end ) as b_ma,
                                 sum( case when rodz='M' and m.rok_kal=z.rok_kal and m.mc_kal =z.mc_kal then coalesce(m.wn,0) else 0 end ) as m_wn,
                                 sum( case when rodz='M' and m.rok_kal=z.rok_kal and m.mc_kal =z.mc_kal then coalesce(m.ma,0) else 0 end ) as m_ma,
                                 sum( case when rodz='M' and m.rok_kal=z.rok_kal and m.mc_kal>=0 and m.mc_kal<=z.mc_kal then coalesce(m.wn,0) else 0 end ) as r_wn,
                                 sum( case when rodz='M' and m.rok_kal=z.rok_kal and m.mc_kal>=0 and m.mc_kal<=z.mc_kal then coalesce(m.ma,0) else 0 end ) as r_ma,
                                 sum( case when m.rok_kal=z.rok_kal and m.mc_kal>=0  and m.mc_kal<=z.mc_kal then coalesce(m.wn,0) else 0 end ) as n_wn,
                                 sum( case when m.rok_kal=z.rok_kal and m.mc_kal>=0  and m.mc_kal<=z.mc_kal then coalesce(m.ma,0) else 0 end ) as n_ma,
                                 sum( case when m.rok_kal=z.rok_kal and m.mc_kal>=0  and m.mc_kal<=z.mc_kal then coalesce(m.wn,0)-coalesce(m.ma,0) else 0 end ) as saldo
                          from ks_zsz_m m
                          right join (
                                       select s.id,rm.mc,rm.rok_kal||'.'||lpad(rm.mc_kal::text,2,'0') as rm_kal ,rm.rok_kal,rm.mc_kal  ,s.rok,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa
                                       from ks_zsz as s
                                       right join ( select DISTINCT ON (rok_kal,mc_kal) mc,rok_kal,mc_kal
                                                    from ks_zsz_m
                                                    where (rok_kal,mc_kal)=(:rokKala,:mcKala)
                                                    group by mc,rok_kal,mc_kal
                                                  ) as rm on true
                                       left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                       WHERE ((s.rok,s.ksiegi) between (:rokKala-1,:ksiegia) and (:rokKala,:ksiegia)) and pk.poza_bil=:pb
                                             and (rm.rok_kal,rm.mc_kal)=(:rokKala,:mcKala)
                                     ) as z on z.id=id_ks_zsz
                          group by rm_kal ,z.rok_kal,z.mc_kal,rok,ksiegi,konto,nazwa
                        ) xx
                  ) yy
                 where b_wn<>0.00 or b_ma<>0.00 or m_wn<>0.00 or m_ma<>0.00 or r_wn<>0.00 or r_ma<>0.00  or n_wn<>0.00 or n_ma<>0.00
            group by substring(konto for :p31),substring(konto for :p32),rm_kal
              ) zz
            left join
               (
                 select konto,max(pcil) as pcil
                 from (
                         select substring(z.konto for :p31) as konto,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil
                         from ( select q.konto as p_konto,comma_concat(ilosc::text) as cil
                                 from ( select distinct on (p.konto,poz_anal) p.konto as konto, max(a.ilosc) as ilosc
                                        from ks_plan_kont p
                                        left join ks_struk_kont s on p.id=s.id_ks_plan_kont
                                        left join sl_anal a on a.id=s.id_sl_anal
                                        where (p.rok,p.ksiegi) between (:rokKala-1,:ksiegia) and (:rokKala,:ksiegia)
                                        group by p.konto,poz_anal
                                      ) q
                                 group by q.konto
                               ) p
                         left join ks_zsz as z on position(p.p_konto in z.konto)=1 and (z.rok,ksiegi)=(:rokKala,:ksiegia)
                         where coalesce(z.konto,'-')<>'-'
                       ) x
                 group by konto
                ) q
                on trim(q.konto)=trim(zz.konto)
            order by zz.konto,rm_kal
               ";

            // The caption uses mcKala and rokKala, the same month the query filters on. nazwa_rm2
            // stays empty because only that one month is selected.
            nazwa_rm1 = "m-c  " + MiesiacRok(mcKala, rokKala);
            nazwa_rm2 = "";
            // A non-empty WarSelekt is spliced in right after WHERE and joined to the existing
            // conditions with AND. It must therefore be a complete condition written against the
            // names visible in that subquery, such as s and pk.
            if (WarSelekt != "")  s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            SqlSetCommand(s1);
            SqlAddParameter("mca",mca);
            SqlAddParameter("roka",roka);
            SqlAddParameter("mcb",mcb);
            SqlAddParameter("rokb",rokb);
            SqlAddParameter("mcKala",mcKala);
            SqlAddParameter("rokKala",rokKala);
            SqlAddParameter("mcKalb",mcKalb);
            SqlAddParameter("rokKalb",rokKalb);
            SqlAddParameter("ksiegia",ksiegia);
            SqlAddParameter("ksiegib",ksiegib);
            // p31 cuts konto to the grouped length, and p32 cuts it to the shorter key kept as
            // pk_konto. Because rpad widens accounts to 16, p31=16 keeps the whole account.
            SqlAddParameter("p31",p31);
            SqlAddParameter("p32",p32);
            // Only accounts whose matching plan entry has poza_bil equal to pozabil appear.
            // Accounts with no matching plan entry are also dropped, since a null poza_bil fails
            // the equality.
            SqlAddParameter("pb",pozabil);

            // The result is opened on handle 2, which the following load reads from.
            SqlOpenQuery(2);
            // The load's last argument follows the same p31>p32 test that A00 uses to choose its
            // ordering, cumulation and row routine, so the two tests must change together.
            if (p31>p32) DTVSqlLoadF(2,"Q",12); else DTVSqlLoadF(2,"Q",-1);


        }
    }
}
