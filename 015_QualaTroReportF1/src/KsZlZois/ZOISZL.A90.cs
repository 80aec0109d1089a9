/*
 * Gathers the data for a two-sided (wn/ma) account-totals report and sets which columns it prints.
 * First it reads one firm header row into TFirma. When p31 differs from p32, it loads a second
 * list of accounts cut to p32 characters into slot 5 as K2. It then builds the main query text,
 * applies the optional filter and table swap, and runs it in the default slot. Finally it loads
 * the per-account spacing list into slot 7 as KON_S. The flags druk_naz, zest_zb, druk_bo, druk_mc
 * and druk_rok decide which p and P columns are hidden.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois
{
    public partial class ZOISZL : ReportBase
    {
        public void A90()
        {
            // d is bound as :d just below. The last column of the firm query joins miejsc, ", dn.
            // " and d formatted as dd.mm.yyyy followed by " r.".
            d = Data();
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text||', dn. '::text||to_char(:d::timestamp,'dd.mm.yyyy r.'::text) FROM iksys.v_firma ");
            SqlAddParameter("d", d);
            // The row from ReadSelect(0) is kept as an object array in TFirma.
            SqlOpenQuery(); TFirma = ((object[])ReadSelect(0));
            // K2 is loaded only when the two prefix lengths differ. Accounts are right-padded to
            // 16 characters, cut to p32 characters and grouped, so each prefix appears once with
            // its name. When p31 equals p32, this method loads no K2.
            if (p31 != p32) { s2 =
                "\r\n            select substring(rpad(konto,16) for :p32) as konto , modulf1.nazwa_konta_one(substring(rpad(konto,16) for :p32)||'|'||rok::text||'|'||ksiegi::text) as nazwa"+
                "\r\n            from ks_zsz"+
                "\r\n            WHERE (rok,ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib)"+
                "\r\n            group by substring(rpad(konto,16) for :p32)"+
                "\r\n            order by konto"+
                "\r\n               ";
                SqlSetCommand(s2); SqlAddParameter("roka", roka); SqlAddParameter("rokb", rokb);
                SqlAddParameter("ksiegia", ksiegia); SqlAddParameter("ksiegib", ksiegib); SqlAddParameter("p32", p32); SqlOpenQuery(5); DTVSqlLoad(5, "K2", -1, 0);
            }
            // The rm subquery picks distinct calendar months in the range. An mc_kal below -100 is
            // turned into -mc_kal+12-100, so -101 gives 13 and the label becomes rok_kal.13. Each
            // account row is paired with every rm month of its year. b sums rodz 'B', m sums the
            // matching month, r sums rodz 'M' for months 0 to z.mc, and n sums every rodz for
            // months 0 to z.mc. saldo is n_wn minus n_ma. A positive saldo goes to s_wn and a
            // negative one, negated, to s_ma, so -250 gives s_wn 0 and s_ma 250. The outer query
            // groups by the account cut to p31 characters and by rm_kal.
            s1 =
             "\r\n            select text_one(konto) as konto,"+
             "\r\n                   case"+
             "\r\n                      when :p31=16 then text_one(nazwa)"+
             "\r\n                      else modulf1.nazwa_konta_one(konto||'|'||rok::text||'|'||ksiegi::text)"+
             "\r\n                   end as nazwa,"+
             "\r\n                   rm_kal,"+
             "\r\n                   sum(b_wn) as b_wn, sum(b_ma) as b_ma, sum(m_wn) as m_wn, sum(m_ma) as m_ma,  sum(r_wn) as r_wn, sum(r_ma) as r_ma,"+
             "\r\n                   sum(n_wn) as n_wn, sum(n_ma) as n_ma, sum(s_wn) as s_wn, sum(s_ma) as s_ma,"+
             "\r\n                   text_one(pk_konto) as pk_konto,"+
             "\r\n                   ''::text as pk_nazwa"+
             "\r\n            from ("+
             "\r\n                   select id_ks_zsz,  rok,ksiegi, substring(konto for :p31) as konto, nazwa, substring(konto for :p32) as pk_konto,"+
             "\r\n                          rm_kal, b_wn, b_ma, m_wn, m_ma, r_wn, r_ma, n_wn, n_ma,"+
             "\r\n                          case when saldo>0 then saldo  else 0 end as s_wn,"+
             "\r\n                          case when saldo<0 then -saldo else 0 end as s_ma"+
             "\r\n                   from ("+
             "\r\n                          select m.id_ks_zsz,z.rm_kal,   z.rok,z.ksiegi,z.konto,z.nazwa,"+
             "\r\n                                 sum( case when (rodz)=('B')  then coalesce(m.wn,0.00) else 0.00 end ) as b_wn,"+
             "\r\n                                 sum( case when (rodz)=('B')  then coalesce(m.ma,0.00) else 0.00 end ) as b_ma,"+
             "\r\n                                 sum( case when (m.mc,rodz)=(z.mc,'M') then coalesce(m.wn,0.00) else 0.00 end ) as m_wn,"+
             "\r\n                                 sum( case when (m.mc,rodz)=(z.mc,'M') then coalesce(m.ma,0.00) else 0.00 end ) as m_ma,"+
             "\r\n                                 sum( case when rodz='M' and (m.mc)>=(0) and (m.mc)<=(z.mc) then coalesce(m.wn,0.00) else 0.00 end ) as r_wn,"+
             "\r\n                                 sum( case when rodz='M' and (m.mc)>=(0) and (m.mc)<=(z.mc) then coalesce(m.ma,0.00) else 0.00 end ) as r_ma,"+
             "\r\n                                 sum( case when (m.mc)>=(0) and (m.mc)<=(z.mc) then coalesce(m.wn,0.00) else 0.00 end ) as n_wn,"+
             "\r\n                                 sum( case when (m.mc)>=(0) and (m.mc)<=(z.mc) then coalesce(m.ma,0.00) else 0.00 end ) as n_ma,"+
             "\r\n                                 sum( case when  (m.mc)>=(0) and (m.mc)<=(z.mc) then coalesce(m.wn,0.00)-coalesce(m.ma,0.00) else 0.00 end ) as saldo"+
             "\r\n                          from ks_zsz_m m"+
             "\r\n                          right join ("+
             "\r\n                                       select s.id,rm.mc,rm.rm_kal   ,s.rok,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa,rm.rok_kal"+
             "\r\n                                       from ks_zsz as s"+
             "\r\n                                       right join ( select distinct on (m.rok_kal,case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end,m.mc)"+
             "\r\n                                                           m.rok_kal, m.mc_kal, m.mc,"+
             "\r\n                                                           m.rok_kal||'.'||lpad((case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end)::text,2,'0') as rm_kal,"+
             "\r\n            \t\t\t\t\t\t\t\t\t    s.rok"+
             "\r\n                                                    from ks_zsz_m m"+
             "\r\n                                                    left join ks_zsz s on s.id=m.id_ks_zsz"+
             "\r\n                                                    where (s.rok,s.ksiegi,m.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb)"+
             "\r\n                                                  ) as rm on true and s.rok=rm.rok"+
             "\r\n                                       left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)"+
             "\r\n                                       WHERE (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib) and pk.poza_bil=:pb"+
             "\r\n                                     ) as z on z.id=id_ks_zsz"+
             "\r\n                          group by m.id_ks_zsz,rm_kal    ,rok,ksiegi,konto,nazwa"+
             "\r\n                        ) xx"+
             "\r\n                  ) yy"+
             "\r\n            group by konto,rm_kal"+
             "\r\n            order by konto,rm_kal"+
             "\r\n               ";
            // When druk_naz is true, column 1 is hidden in both the p and P row types.
            if (druk_naz == true) { ColumnHide("p", 1); ColumnHide("P", 1); }
            // A single-month report fills nazwa_rm1 and hides column 2. A range report fills
            // nazwa_rm2 with both ends and keeps column 2.
            if (zest_zb == false) {
                nazwa_rm1 = "m-c  " + MiesiacRok(mcKala, rokKala);
                nazwa_rm2 = "";
                ColumnHide("p", 2); ColumnHide("P", 2);
            }
            else { nazwa_rm1 = "";
                nazwa_rm2 = "Zakres od: " + MiesiacRok(mcKala, rokKala) + "    do: " + MiesiacRok(mcKalb, rokKalb);
            }
            // Each flag hides one pair of columns in both row types.
            if (druk_bo == false) { ColumnHide("p", 3); ColumnHide("p", 4); ColumnHide("P", 3); ColumnHide("P", 4); }
            if (druk_mc == false) { ColumnHide("p", 5); ColumnHide("p", 6); ColumnHide("P", 5); ColumnHide("P", 6); }
            // When druk_rok is true, columns 9 and 10 are hidden instead of 7 and 8, so exactly
            // one of the two pairs is always hidden.
            if (druk_rok == false) { ColumnHide("p", 7); ColumnHide("p", 8); ColumnHide("P", 7); ColumnHide("P", 8); }
            else { ColumnHide("p", 9); ColumnHide("p", 10); ColumnHide("P", 9); ColumnHide("P", 10); }
            // In s1, uppercase WHERE appears only in the ks_zsz filter; the rm subquery uses
            // lowercase where. WarSelekt is placed in front of the existing conditions and joined
            // to them with AND.
            if (WarSelekt != "") s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            // This swaps both uses of ks_zsz_m, in the outer sum and in the rm subquery. Plain
            // ks_zsz does not match, because it lacks the _m suffix.
            if (idfirm == "WPK" && wersjad == false) s1 = Replace(s1, "ks_zsz_m", "ks_zsz_md");
            // The command is set only after both text edits, so the SQL that runs includes them.
            SqlSetCommand(s1);
            SqlAddParameter("mca", mca); SqlAddParameter("roka", roka); SqlAddParameter("mcb", mcb); SqlAddParameter("rokb", rokb);
            SqlAddParameter("mcKala", mcKala); SqlAddParameter("rokKala", rokKala);
            SqlAddParameter("mcKalb", mcKalb); SqlAddParameter("rokKalb", rokKalb);
            SqlAddParameter("ksiegia", ksiegia); SqlAddParameter("ksiegib", ksiegib); SqlAddParameter("p31", p31); SqlAddParameter("p32", p32); SqlAddParameter("pb", pozabil);
            // The main result goes to the default query slot, apart from slots 5 and 7.
            SqlOpenQuery();
            // For each plan account in year roka and ksiegi ksiegia, this builds an integer array.
            // It starts with the account's length and continues with the largest ilosc for each
            // analytic position. modulf1.konto_space receives that array together with the ks_zsz
            // account cut to p31 characters. A plan account matches when it is a prefix of the
            // ks_zsz account. Plan accounts with no such ks_zsz account are dropped by the
            // coalesce test.
            kon_s =
            "\r\n            select konto,modulf1.konto_space(konto::text, pcil::integer[]) as konto_s"+
            "\r\n            from ( select substring(z.konto for :p31) as konto,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil"+
            "\r\n                   from ( select q.konto as p_konto,comma_concat(ilosc::text) as cil"+
            "\r\n                          from ( select distinct on (p.konto,poz_anal) p.konto as konto, max(a.ilosc) as ilosc"+
            "\r\n                                 from ks_plan_kont p"+
            "\r\n                                 left join ks_struk_kont s on p.id=s.id_ks_plan_kont"+
            "\r\n                                 left join sl_anal a on a.id=s.id_sl_anal"+
            "\r\n                                 where (p.rok,p.ksiegi)=(:roka::smallint,:ksiegia::smallint)"+
            "\r\n                                 group by p.konto,poz_anal"+
            "\r\n                               ) q"+
            "\r\n                          group by q.konto"+
            "\r\n                        ) p"+
            "\r\n                  left join ks_zsz as z on position(p.p_konto in z.konto)=1 and (z.rok,ksiegi)=(:roka::smallint,:ksiegia::smallint)"+
            "\r\n                  where coalesce(z.konto,'-')<>'-'"+
            "\r\n                  group by substring(z.konto for :p31),p_konto,cil"+
            "\r\n                ) q"+
            "\r\n            order by konto\t";
            SqlSetCommand(kon_s);
            SqlAddParameter("roka", roka); SqlAddParameter("ksiegia", ksiegia); SqlAddParameter("p31", p31);
            // The spacing list goes to slot 7 as KON_S, apart from K2 in slot 5.
            SqlOpenQuery(7); DTVSqlLoad(7, "KON_S", -1, 0);
        }

    }
}
