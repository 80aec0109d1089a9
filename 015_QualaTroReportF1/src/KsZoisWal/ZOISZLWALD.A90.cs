/*
 * Loads the data this report prints and sets up its column layout. A company header is read from
 * query slot 0 into TFirma. When p31 differs from p32, a list of shortened accounts and their
 * names is loaded as K2. Next, the main balance query is built in s1, the column pairs are hidden
 * to match the print flags, and an optional selection filter is spliced in before slot 0 is
 * reopened with that query. A final query fills KON_S with spaced account numbers.
 */
namespace QualaTro.Report.F1.KsZoisWal {
public partial class ZOISZLWALD : QualaTro.Algor.ReportBase { 
public void A90()
{
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma "); 
            SqlOpenQuery(0);
            TFirma = (object[])ReadSelect(0);

        
        // K2 holds accounts cut to p32 characters. rpad first pads each account to 16, so account
        // "2011234" with p32 = 3 becomes "201".
        if (p31!=p32)
        {
            // The row comparison orders by rok and then by ksiegi. With roka=2023, ksiegia=2,
            // rokb=2024 and ksiegib=1, the pair (2023,5) is included and (2024,2) is not.
            s2 = @"
            select substring(rpad(konto,16) for :p32) as konto , modulf1.nazwa_konta_one(substring(rpad(konto,16) for :p32)||'|'||rok::text||'|'||ksiegi::text) as nazwa
            from ks_zsz
            WHERE (rok,ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib)
            group by substring(rpad(konto,16) for :p32)
            order by konto
               ";
            SqlSetCommand(s2);
            SqlAddParameter("roka",roka);
            SqlAddParameter("rokb",rokb);
            SqlAddParameter("ksiegia",ksiegia);
            SqlAddParameter("ksiegib",ksiegib);
            SqlAddParameter("p32",p32);
            SqlOpenQuery(5);
            DTVSqlLoad(5,"K2");
        }



            // Subquery rm keeps one mc for each calendar month in the range and is joined on true,
            // so every account gets one row per month; rm_kal for 2024 and 3 reads "2024.03". The
            // b_ sums take kind B for mc 0..z.mc; m_ takes kind M for exactly z.mc, and r_ takes
            // kind M for 0..z.mc. The n_ sums take every kind, and saldo is split so that -150
            // gives s_wn 0 and s_ma 150. The w columns repeat all of this. Because pk.poza_bil=:pb
            // sits in WHERE, an account with no plan match is dropped. HAVING does not test the n_
            // and s_ sums.
            s1 = @"
            select text_one(konto) as konto,
                   case
                      when :p31=16 then text_one(nazwa)
                      else modulf1.nazwa_konta_one(konto||'|'||rok::text||'|'||ksiegi::text)
                   end as nazwa,
                   rm_kal,
                   symbw,
                   sum(b_wnw) as b_wnw, sum(b_maw) as b_maw, sum(m_wnw) as m_wnw, sum(m_maw) as m_maw,  sum(r_wnw) as r_wnw, sum(r_maw) as r_maw,
                   sum(n_wnw) as n_wnw, sum(n_maw) as n_maw, sum(s_wnw) as s_wnw, sum(s_maw) as s_maw,
                   text_one(pk_konto) as pk_konto,
                   ''::text as pk_nazwa,
                   sum(b_wn) as b_wn, sum(b_ma) as b_ma, sum(m_wn) as m_wn, sum(m_ma) as m_ma,  sum(r_wn) as r_wn, sum(r_ma) as r_ma,
                   sum(n_wn) as n_wn, sum(n_ma) as n_ma, sum(s_wn) as s_wn, sum(s_ma) as s_ma
            from (
                   select id_ks_zszw,  rok,ksiegi, substring(konto for :p31) as konto, nazwa, substring(konto for :p32) as pk_konto,
                          rm_kal, b_wn, b_ma, m_wn, m_ma, r_wn, r_ma, n_wn, n_ma,
                          case when saldo>0 then saldo  else 0 end as s_wn,
                          case when saldo<0 then -saldo else 0 end as s_ma,
                          symbw,
                          b_wnw, b_maw, m_wnw, m_maw, r_wnw, r_maw, n_wnw, n_maw,
                          case when saldow>0 then saldow  else 0 end as s_wnw,
                          case when saldow<0 then -saldow else 0 end as s_maw
                   from (
                          select m.id_ks_zszw,z.rm_kal,   z.rok,z.ksiegi,z.konto,z.nazwa, symbw,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as b_wn,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as b_ma,
                                 sum( case when rodz='M' and m.mc =z.mc then coalesce(m.wn,0) else 0 end ) as m_wn,
                                 sum( case when rodz='M' and m.mc =z.mc then coalesce(m.ma,0) else 0 end ) as m_ma,
                                 sum( case when rodz='M' and m.mc>=0 and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as r_wn,
                                 sum( case when rodz='M' and m.mc>=0 and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as r_ma,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as n_wn,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as n_ma,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.wn,0)-coalesce(m.ma,0) else 0 end ) as saldo,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=z.mc then coalesce(m.wnw,0) else 0 end ) as b_wnw,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=z.mc then coalesce(m.maw,0) else 0 end ) as b_maw,
                                 sum( case when rodz='M' and m.mc =z.mc then coalesce(m.wnw,0) else 0 end ) as m_wnw,
                                 sum( case when rodz='M' and m.mc =z.mc then coalesce(m.maw,0) else 0 end ) as m_maw,
                                 sum( case when rodz='M' and m.mc>=0 and m.mc<=z.mc then coalesce(m.wnw,0) else 0 end ) as r_wnw,
                                 sum( case when rodz='M' and m.mc>=0 and m.mc<=z.mc then coalesce(m.maw,0) else 0 end ) as r_maw,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.wnw,0) else 0 end ) as n_wnw,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.maw,0) else 0 end ) as n_maw,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.wnw,0)-coalesce(m.maw,0) else 0 end ) as saldow
                          from ks_zszw_md m
                          right join (
                                       select s.id,rm.mc,rm.rok_kal||'.'||lpad(rm.mc_kal::text,2,'0') as rm_kal   ,s.rok,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa,w.symbw
                                       from ks_zszw as s
                                       right join ( select DISTINCT ON (rok_kal,mc_kal) mc,rok_kal,mc_kal
                                                    from ks_zszw_md
                                                    where (rok_kal,mc_kal) between (:rokKala,:mcKala) and (:rokKalb,:mcKalb)
                                                    group by mc,rok_kal,mc_kal
                                                  ) as rm on true
                                       left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                       left join ks_waluta w on w.id=s.id_ks_waluta
                                       WHERE (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib) and pk.poza_bil=:pb
                                     ) as z on z.id=id_ks_zszw
                          group by m.id_ks_zszw,rm_kal    ,rok,ksiegi,konto,nazwa,symbw
                        ) xx
                  ) yy
            group by konto,rm_kal,symbw
            HAVING sum(b_wnw)<>0 or sum(b_maw)<>0 or sum(m_wnw)<>0 or sum(m_maw)<>0 or sum(r_wnw)<>0 or sum(r_maw)<>0
                or sum(b_wn)<>0  or sum(b_ma)<>0  or sum(m_wn)<>0  or sum(m_ma)<>0  or sum(r_wn)<>0  or sum(r_ma)<>0
            order by konto,rm_kal,symbw
               ";




            // Column 1 is hidden in both the "p" and the "P" column sets, and each later
            // ColumnHide call also touches both sets.
            if  (druk_naz==true) ColumnHide("p",1) ;
            if  (druk_naz==true) ColumnHide("P",1) ;

            // Without zest_zb only the start month goes in the title and column 2 is hidden. With
            // zest_zb the title shows the whole start-to-end range.
            if (zest_zb==false)
            {
            nazwa_rm1 = "m-c  "+ MiesiacRok (mcKala   , rokKala);
            nazwa_rm2 = "";
            ColumnHide("p",2) ;
            ColumnHide("P",2) ;
            }
            else
            {
            nazwa_rm1 = "";
            nazwa_rm2 = "Zakres od: "+ MiesiacRok (mcKala   , rokKala)+ "    do: " + MiesiacRok (mcKalb   , rokKalb);
            }

            if (druk_bo==false)
                {
                ColumnHide("p",4) ;
                ColumnHide("p",5) ;
                ColumnHide("P",4) ;
                ColumnHide("P",5) ;
                }

            if (druk_mc==false)
                {
                ColumnHide("p",6) ;
                ColumnHide("p",7) ;
                ColumnHide("P",6) ;
                ColumnHide("P",7) ;
                }
            // Exactly one of the pairs 8-9 and 10-11 stays visible: when druk_rok is true, 10-11
            // is hidden in place of 8-9.
            if (druk_rok==false)
                {
                ColumnHide("p",8) ;
                ColumnHide("p",9) ;
                ColumnHide("P",8) ;
                ColumnHide("P",9) ;
                }
            else
                {
                ColumnHide("p",10) ;
                ColumnHide("p",11) ;
                ColumnHide("P",10) ;
                ColumnHide("P",11) ;
                }

            // s1 has one uppercase WHERE, the ks_zszw filter, so WarSelekt is placed ahead of the
            // existing conditions and joined to them by AND. The filter is pasted into the text
            // and not bound as a parameter, so the splice has to happen before SqlSetCommand.
            if (WarSelekt!="")
            {
            s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            }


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

            // p31 sets how many characters of each account are grouped, p32 sets the length of
            // pk_konto, and pb is matched against poza_bil.
            SqlAddParameter("p31",p31);
            SqlAddParameter("p32",p32);
            SqlAddParameter("pb",pozabil);

        SqlOpenQuery(0);
        // For the plan of roka/ksiegia only, the maximum ilosc is taken for each analytic
        // position. The plan account length is put first, followed by those maxima, so length 3
        // with cil "2,4" gives {3,2,4}. konto_space then receives that array together with the
        // account cut to p31.
        kon_s = @"
            select konto,modulf1.konto_space(konto::text, pcil::integer[]) as konto_s
            from ( select substring(z.konto for :p31) as konto,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil
                   from ( select q.konto as p_konto,comma_concat(ilosc::text) as cil
                          from ( select distinct on (p.konto,poz_anal) p.konto as konto, max(a.ilosc) as ilosc
                                 from ks_plan_kont p
                                 left join ks_struk_kont s on p.id=s.id_ks_plan_kont
                                 left join sl_anal a on a.id=s.id_sl_anal
                                 where (p.rok,p.ksiegi)=(:roka::smallint,:ksiegia::smallint)
                                 group by p.konto,poz_anal
                               ) q
                          group by q.konto
                        ) p
                  left join ks_zsz as z on position(p.p_konto in z.konto)=1 and (z.rok,ksiegi)=(:roka::smallint,:ksiegia::smallint)
                  where coalesce(z.konto,'-')<>'-'
                  group by substring(z.konto for :p31),p_konto,cil
                ) q
            order by konto	";


        SqlSetCommand (kon_s);

        SqlAddParameter("roka",roka);
        SqlAddParameter("ksiegia",ksiegia);

        SqlAddParameter("p31",p31);
        SqlOpenQuery(7);
        DTVSqlLoad (7,"KON_S");

}
}
}
