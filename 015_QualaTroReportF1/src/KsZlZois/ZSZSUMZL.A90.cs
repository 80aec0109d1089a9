/*
 * Builds the data for the account listing: an optional name table K2 at the second cumulation
 * level, then the main per-account, per-month query whose row filter and title follow opcja. A00
 * calls A90 after clamping p31 and p32 and setting zest_zb, so those values must be ready first.
 * The main SQL text is adjusted by string replacement for firm and selection settings, then bound
 * and opened in slot 0, while w and m record which result columns hold the Wn and Ma amounts for
 * the chosen opcja.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois
{
    public partial class ZSZSUMZL : ReportBase
    {
        public void A90()
        {
            // K2 is built only when the two levels differ; A02 reads account names from K2 by the
            // p32 prefix.
            if (p31 != p32)
            {
                // Accounts are padded to 16 characters before the cut, so with p32 = 5 the account
                // "20" still yields the key "20   ", and each distinct prefix becomes one row with
                // its name.
                s2 = @"
            select substring(rpad(konto,16) for :p32) as konto , modulf1.nazwa_konta_one(substring(rpad(konto,16) for :p32)||'|'||rok::text||'|'||ksiegi::text) as nazwa
            from ks_zsz
            WHERE (rok,ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib)
            group by substring(rpad(konto,16) for :p32)
            order by konto
               ";
                SqlSetCommand(s2);
                SqlAddParameter("roka", roka);
                SqlAddParameter("rokb", rokb);
                SqlAddParameter("ksiegia", ksiegia);
                SqlAddParameter("ksiegib", ksiegib);
                SqlAddParameter("p32", p32);
                SqlOpenQuery(5);
                DTVSqlLoad(5, "K2");
            }

            // Inside out: ks_zsz_m rows are summed per account and calendar month, b and k from
            // rodz 'B', m and r from rodz 'M', n, o and saldo from every row; b, r and n cover
            // months 0 to z.mc, k and m only z.mc, o the months before z.mc. The account is then
            // cut to its first p31 characters and summed per prefix and rm_kal; the join to the
            // plan structure supplies pcil for konto_space, and ko keeps the unformatted account.
            // The name is the stored text when p31 is 16, else the plan name of the prefix.
            s1 = @"
            select modulf1.konto_space(zz.konto::text, pcil::integer[]) as konto,
                   nazwa,rm_kal,  b_wn, b_ma, k_wn, k_ma, m_wn, m_ma, r_wn, r_ma, n_wn, n_ma, s_wn, s_ma,
                   case when n_wn>n_ma then n_wn-n_ma  else 0 end as p_wn, case when n_wn<n_ma then n_ma-n_wn else 0 end as p_ma,
                   pk_konto,pk_nazwa, zz.konto as ko
            from (
              select konto,
                   case
                      when :p31=16 then text_one(nazwa)
                      else modulf1.nazwa_konta_one(konto||'|'||rok::text||'|'||ksiegi::text)
                   end as nazwa,
                   rm_kal,
                   sum(b_wn) as b_wn, sum(b_ma) as b_ma, sum(k_wn) as k_wn, sum(k_ma) as k_ma,
                   sum(m_wn) as m_wn, sum(m_ma) as m_ma, sum(r_wn) as r_wn, sum(r_ma) as r_ma,
                   sum(n_wn) as n_wn, sum(n_ma) as n_ma, sum(o_wn) as o_wn, sum(o_ma) as o_ma,
                   sum(s_wn) as s_wn, sum(s_ma) as s_ma,
                   text_one(pk_konto) as pk_konto,
                   ''::text as pk_nazwa
              from (
                   select id_ks_zsz,  rok,ksiegi, substring(konto for :p31) as konto, nazwa, substring(konto for :p32) as pk_konto,
                          rm_kal,
                          b_wn, b_ma,
                          k_wn, k_ma,
                          m_wn, m_ma,
                          r_wn, r_ma,
                          n_wn, n_ma,
                          o_wn, o_ma,
                          case when saldo>0 then saldo  else 0 end as s_wn, case when saldo<0 then -saldo else 0 end as s_ma
                   from (
                          select m.id_ks_zsz,z.rm_kal,   z.rok,z.ksiegi,z.konto,z.nazwa,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as b_wn,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as b_ma,
                                 sum( case when rodz='B' and m.mc=z.mc then coalesce(m.wn,0) else 0 end ) as k_wn,
                                 sum( case when rodz='B' and m.mc=z.mc then coalesce(m.ma,0) else 0 end ) as k_ma,
                                 sum( case when rodz='M' and m.mc =z.mc then coalesce(m.wn,0) else 0 end ) as m_wn,
                                 sum( case when rodz='M' and m.mc =z.mc then coalesce(m.ma,0) else 0 end ) as m_ma,
                                 sum( case when rodz='M' and m.mc>=0 and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as r_wn,
                                 sum( case when rodz='M' and m.mc>=0 and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as r_ma,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as n_wn,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as n_ma,
                                 sum( case when m.mc>=0  and m.mc<z.mc then coalesce(m.wn,0) else 0 end ) as o_wn,
                                 sum( case when m.mc>=0  and m.mc<z.mc then coalesce(m.ma,0) else 0 end ) as o_ma,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.wn,0)-coalesce(m.ma,0) else 0 end ) as saldo
                          from ks_zsz_m m
                          right join (
                                       select s.id,rm.mc,rm.rm_kal   ,s.rok,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa
                                       from ks_zsz as s
                                       right join (
                                                               select  rok_kal, mc_kal , max(mc) as mc, rm_kal
                                                               from (
                                                    select distinct on (m.rok_kal,case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end,m.mc)
                                                           m.rok_kal, m.mc_kal, m.mc,
                                                           m.rok_kal||'.'||lpad((case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end)::text,2,'0') as rm_kal
                                                    from ks_zsz_m m
                                                    left join ks_zsz s on s.id=m.id_ks_zsz
                                                    where (s.rok,s.ksiegi,m.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb)
                                                    union all
                                                     select :rokKalb::smallint as rok_kal, :mcKalb::smallint as mc_kal , :mcb::smallint as mc,  :rokKalb::text||'.'||lpad((case when :mcKalb<-100 then (-1)*:mcKalb+12-100 else :mcKalb end)::text,2,'0')::text
                                                                    ) x
                                                               group by rok_kal,mc_kal,rm_kal
                                                  ) as rm on true
                                       left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                       WHERE (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib) and pk.poza_bil=:pb
                                       order by konto,rm_kal
                                     ) as z on z.id=id_ks_zsz
            where
                  case
                      when :wn_druk and m.wn<>0.0 then true
                      when :ma_druk and m.ma<>0.0 then true
                      when :wn_druk = :ma_druk    then true
                      else true
                  end
                          group by m.id_ks_zsz,rm_kal    ,rok,ksiegi,konto,nazwa
                        ) xx
                   ) yy
                   group by konto,rm_kal
                 ) zz
            left join
               ( select konto,max(pcil) as pcil
                 from (
                   select substring(z.konto for :p31) as konto,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil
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
                 ) x
                 group by konto
                ) q
                on trim(q.konto)=trim(zz.konto)
            where case when :opcja=1 then b_wn<>0.00 or b_ma<>0.00
                       when :opcja=2 then k_wn<>0.00 or k_ma<>0.00
                       when :opcja=3 then m_wn<>0.00 or m_ma<>0.00
                       when :opcja=4 then r_wn<>0.00 or r_ma<>0.00
                       when :opcja=5 then n_wn<>0.00 or n_ma<>0.00
                       when :opcja=6 then s_wn<>0.00 or s_ma<>0.00
                       when :opcja=7 then n_wn<>n_ma
                       when :opcja=8 then (o_wn=0.00 and o_ma=0.00) and (m_wn<>0.00  or m_ma<>0.00)
                       when :opcja=9 then (s_wn<>0.00 or s_ma<>0.00) and zz.konto !~*'(^4|^xyz|^7)'::text
                   end
            order by zz.konto,rm_kal
               ";

            // Under opcja 9 accounts matching ^4, ^xyz or ^7 are dropped; for PAR the ^xyz pattern
            // becomes ^5, so accounts starting with 5 are dropped too.
            if (idfirm == "PAR")
                s1 = s1.Replace("^xyz", "^5");

            if (IsEmpty(opcja)) { opcja = 6; }
            // w and m equal the zero-based positions of the chosen Wn and Ma columns in s1's
            // select list, where konto is 0, nazwa 1, rm_kal 2 and b_wn 3; opcja 1 gives 3 and 4,
            // b_wn and b_ma.
            switch ((int)opcja)
            {
                case 1:
                    w = 3; m = 4;
                    tytul = "Bilans otwarcia";
                    break;
                case 2:
                    w = 5; m = 6;
                    tytul = "Korekta bilans otwarcia";
                    break;
                case 3:
                    w = 7; m = 8;
                    tytul = "Zestawienie obrotów miesięcznych";
                    break;
                case 4:
                    w = 9; m = 10;
                    tytul = "Zestawienie obrotów rocznych";
                    break;
                case 5:
                    w = 11; m = 12;
                    tytul = "Zestawienie obrotów narastających";
                    break;
                // Columns 13 and 14 are s_wn and s_ma, the running saldo split by sign: a saldo of
                // -40 gives s_wn 0 and s_ma 40.
                case 6:
                    w = 13; m = 14;
                    tytul = "Zestawienie sald";
                    break;
                // Columns 15 and 16 are p_wn and p_ma, the net of n_wn and n_ma on the larger
                // side: n_wn 500 and n_ma 200 give p_wn 300, p_ma 0.
                case 7:
                    w = 15; m = 16;
                    tytul = "Zestawienie persald";
                    break;
                // Reuses the monthly columns 7 and 8; the SQL keeps rows with no turnover before
                // the month (o_wn and o_ma zero) but some in it.
                case 8:
                    w = 7; m = 8;
                    tytul = "Zestawienie nowych kont";
                    break;
                case 9:
                    w = 13; m = 14;
                    tytul = "Bilans zamknięcia";
                    break;
                // Any other value is reset to 6, so the SQL filter, whose branches cover 1 to 9,
                // receives a value it handles.
                default:
                    w = 13; m = 14;
                    tytul = "Zestawienie sald";
                    opcja = 6;
                    break;
            }

            // zest_zb is false when A00 finds mca equal to mcb, so the subtitle names that single
            // month and column 2 is hidden in both the p and P line sets.
            if (zest_zb == false)
            {
                nazwa_rm1 = "m-c " + MiesiacRok(mcKala, rokKala);
                nazwa_rm2 = "";
                this.ColumnHide("p", 2);
                this.ColumnHide("P", 2);
                Skala(100, 93);
            }
            else
            {
                nazwa_rm1 = "";
                nazwa_rm2 = "Zakres od: " + MiesiacRok(mcKala, rokKala) + " do: " + MiesiacRok(mcKalb, rokKalb);
                Skala(100, 89);
            }

            // WarSelekt goes in after the only upper-case WHERE in s1, the filter on ks_zsz s, so
            // conditions on s columns such as s.konto from A99 restrict the accounts; Replace is
            // case-sensitive, so the lower-case where clauses are untouched.
            if (WarSelekt != "")
                s1 = s1.Replace(@"WHERE", "WHERE " + WarSelekt + " AND ");

            // A00 clears wersjad for WPK when both boundary months pass RMArchiw; then every
            // ks_zsz_m reference, in the sums and in the calendar subquery, reads ks_zsz_md
            // instead.
            if (idfirm == "WPK" && wersjad == false)
            {
                s1 = s1.Replace("ks_zsz_m", "ks_zsz_md");
            }

            // The rm subquery lists each distinct calendar month of the range plus one row built
            // from rokKalb, mcKalb and mcb, so the end month appears even without entries; joined
            // on true, it gives every account a row per such month. An mc_kal below -100 maps to
            // -mc_kal+12-100, so -103 becomes month 15.
            SqlSetCommand(s1);

            SqlAddParameter("mca", mca);
            SqlAddParameter("roka", roka);
            SqlAddParameter("mcb", mcb);
            SqlAddParameter("rokb", rokb);
            SqlAddParameter("mcKala", mcKala);
            SqlAddParameter("rokKala", rokKala);
            SqlAddParameter("mcKalb", mcKalb);
            SqlAddParameter("rokKalb", rokKalb);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);
            SqlAddParameter("p31", p31);
            SqlAddParameter("p32", p32);
            // pb is compared with poza_bil of the plan account matched by prefix, so only accounts
            // whose plan entry carries that flag are listed; A00 turns an empty pozabil into
            // false.
            SqlAddParameter("pb", pozabil);
            SqlAddParameter("opcja", opcja);
            SqlAddParameter("wn_druk", wn_druk);
            SqlAddParameter("ma_druk", ma_druk);
            SqlOpenQuery(0);
        }
    }
}
