/*
 * Builds the main trial-balance query, hides printed columns according to the report switches,
 * then runs the query and loads its rows. The SQL sums ledger movements per account cut to p31
 * characters, per p32 prefix and per calendar month label rm_kal into opening, monthly, yearly and
 * cumulative Wn/Ma pairs, and splits the net balance into a debit or credit side. The account is
 * spaced by konto_space using segment widths from the chart of accounts, found the same way as in
 * the kon_s query of A68. The placeholders salda_zero and WHERE in s1 are replaced as text before
 * SqlSetCommand, so every edit to s1 must happen before that call.
 */
using System.Linq;

namespace QualaTro.Report.F1.KsZlZois2
{
    public partial class ZOISZL2 : QualaTro.Algor.ReportBase
    {
        public void A87()
        {
            // saldo sums wn minus ma over months 0 to mc; a positive result goes to s_wn and a
            // negative one, negated, to s_ma, so wn 500 and ma 200 give s_wn 300 and s_ma 0. After
            // grouping by the trimmed account both sides can be non-zero, and p_wn/p_ma then hold
            // only the difference: s_wn 300 and s_ma 100 give p_wn 200. Rows whose eight turnover
            // sums are all zero are dropped in the yy filter, and the name gets a '___' prefix.
            s1 = @"
            select modulf1.konto_space(zz.konto::text, pcil::integer[]) as konto,
                   '___'||nazwa,rm_kal,b_wn,b_ma,m_wn,m_ma,r_wn,r_ma,n_wn,n_ma,s_wn,s_ma,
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
                   select id_ks_zsz,  rok,ksiegi, substring(konto for :p31) as konto, nazwa, substring(konto for :p32) as pk_konto,
                          rm_kal, b_wn, b_ma, m_wn, m_ma, r_wn, r_ma, n_wn, n_ma,
                          case when saldo>0 then saldo  else 0 end as s_wn,
                          case when saldo<0 then -saldo else 0 end as s_ma
                   from (
                          select m.id_ks_zsz,z.rm_kal,   z.rok,z.ksiegi,z.konto,z.nazwa,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as b_wn,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as b_ma,
                                 sum( case when rodz='M' and m.mc =z.mc then coalesce(m.wn,0) else 0 end ) as m_wn,
                                 sum( case when rodz='M' and m.mc =z.mc then coalesce(m.ma,0) else 0 end ) as m_ma,
                                 sum( case when rodz='M' and m.mc>=0 and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as r_wn,
                                 sum( case when rodz='M' and m.mc>=0 and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as r_ma,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as n_wn,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as n_ma,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.wn,0)-coalesce(m.ma,0) else 0 end ) as saldo
                          from ks_zsz_m m
                          right join (
                                       select s.id,rm.mc,rm.rok_kal||'.'||lpad(rm.mc_kal::text,2,'0') as rm_kal   ,s.rok,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa
                                       from ks_zsz as s
                                       right join (
                                                    select max(mc) as mc,rok_kal,mc_kal
                                                    from (
                                                          select DISTINCT ON (rok_kal,mc_kal) mc,rok_kal,mc_kal
                                                          from ks_zsz_m
                                                          where false and (rok_kal,mc_kal) between (:_rokKala,:_mcKala) and (:_rokKalb,:_mcKalb)
                                                          group by mc,rok_kal,mc_kal
                                                          union all
                                                          select :_mcb::smallint as mc,:_rokKalb::smallint as rok_kal,:_mcKalb::smallint as mc_kal
                                                         ) x
                                                    group by  rok_kal,mc_kal
                                                  ) as rm on true
                                       left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                       WHERE (s.rok,s.ksiegi) between (:_roka,:_ksiegia) and (:_rokb,:_ksiegib) and pk.poza_bil=:pb
                                     ) as z on z.id=id_ks_zsz
                          group by m.id_ks_zsz,rm_kal    ,rok,ksiegi,konto,nazwa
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
                                 where (p.rok,p.ksiegi)=(:_roka,:_ksiegia)
                                 group by p.konto,poz_anal
                               ) q
                          group by q.konto
                        ) p
                  left join ks_zsz as z on position(p.p_konto in z.konto)=1 and (z.rok,ksiegi)=(:_roka,:_ksiegia)
                  where coalesce(z.konto,'-')<>'-'
                 ) x
                 group by konto
                ) q
                on trim(q.konto)=trim(zz.konto)
                 salda_zero
            order by zz.konto,rm_kal
               ";
            //*------------------------
            ColumnHide("p", 1);
            // Each hide is issued for both the p and the P key sets, so the two layouts keep the
            // same visible columns; keep the calls paired.
            ColumnHide("P", 1);
            //*------------------------
            if (zest_zb == false)
            {
                // Without zest_zb the header names one month from mcKala and rokKala, and the two
                // pk columns are hidden.
                nazwa_rm1 = "m-c  " + MiesiacRok(mcKala, rokKala);
                nazwa_rm2 = "";
                ColumnHide("p", 2);             //' pk_konto
                ColumnHide("P", 2);             //' pk_nazwa

            }
            else
            {
                nazwa_rm1 = "";
                // With zest_zb the header shows the range from the a month to the b month instead.
                nazwa_rm2 = "Zakres od: " + MiesiacRok(mcKala, rokKala) + "    do: " + MiesiacRok(mcKalb, rokKalb);

            }

            //*------------------------
            if (druk_bo == false)
            {
                ColumnHide("p", 3); ColumnHide("p", 4);    //' BO_wn,BO_ma
                ColumnHide("P", 3); ColumnHide("P", 4);    //' BO_wn,BO_ma
            }

            //*------------------------
            if (druk_mc == false)
            {
                ColumnHide("p", 5); ColumnHide("p", 6);    //' m_wn,m_ma
                ColumnHide("P", 5); ColumnHide("P", 6);    //' m_wn,m_ma
            }

            //*------------------------
            if (druk_rok == false)
            {
                // Exactly one of the turnover pairs r (columns 7 and 8) or n (columns 9 and 10) is
                // printed: druk_rok false hides r, true hides n.
                ColumnHide("p", 7); ColumnHide("p", 8);    //' r_wn,r_ma
                ColumnHide("P", 7); ColumnHide("P", 8);    //' r_wn,r_ma
            }
            else
            {
                ColumnHide("p", 9); ColumnHide("p", 10);   //' n_wn,n_ma
                ColumnHide("P", 9); ColumnHide("P", 10);   //' n_wn,n_ma
            }

            //*------------------------
            WarSelekt2 = SubWarSelekt(WarSelekt, "s.konto");
            // For company WPK with wersjad off, every occurrence of ks_zsz_m in the text, both in
            // the movement join and in the month subquery, is switched to ks_zsz_md.
            if (idfirm == "WPK" && wersjad == false) s1 = Replace(s1, "ks_zsz_m", "ks_zsz_md");
            // The placeholder sits after the final join and before ORDER BY. With salda_zero it is
            // just removed, keeping zero-balance rows; otherwise it becomes a filter that keeps
            // rows where s_wn or s_ma is non-zero.
            if (salda_zero)
             {
              s1 = Replace(s1, "salda_zero", "");
             }
            else s1 = Replace(s1, "salda_zero", " where (s_wn<>0 or s_ma<>0) ");
            // The uppercase WHERE occurs once in s1, on the ks_zsz year and book range, and the
            // selection WarSelekt2 built from WarSelekt for field s.konto is put in front of it
            // with AND. The test is on WarSelekt, not on WarSelekt2.
            if (WarSelekt != "") s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt2 + " AND ");   
            //*------------------------
            SqlSetCommand(s1);
            // Parameters are bound by name to the placeholders in s1: the underscore names for the
            // periods and books, and p31, p32 and pb without one.
            SqlAddParameter("_mca", mca);
            SqlAddParameter("_roka", roka);
            SqlAddParameter("_mcb", mcb);
            SqlAddParameter("_rokb", rokb);
            SqlAddParameter("_mcKala", mcKala);
            SqlAddParameter("_rokKala", rokKala);
            SqlAddParameter("_mcKalb", mcKalb);
            SqlAddParameter("_rokKalb", rokKalb);
            SqlAddParameter("_ksiegia", ksiegia);
            SqlAddParameter("_ksiegib", ksiegib);
            SqlAddParameter("p31", p31);
            SqlAddParameter("p32", p32);
            // pb is compared with poza_bil of the matching chart-of-accounts entry, so pozabil
            // chooses between off-balance and balance accounts.
            SqlAddParameter("pb", pozabil);
            // Cursor 2 must be the slot that DTVSqlLoadF reads on the next line.
            SqlOpenQuery(2);
            // Counting from 0 in the select list, position 15 is pk_konto. The load gets 15 only
            // when p31 > p32, the same test A33 uses to pick its accumulation, and -1 otherwise.
            if (p31 > p32) DTVSqlLoadF(2, "Q", 15); else DTVSqlLoadF(2, "Q", -1);
        }
    }
}
