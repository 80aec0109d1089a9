/*
 * Builds and runs one SQL query that totals opening, monthly, cumulative and balance amounts of
 * ks_zsz accounts for one period, grouped by an account prefix, and loads the result into query
 * slot 2. A85 first splits the finan field into a regex of the letters K, U, G and P and a
 * residual code. It then joins s11, s1 and s12 into one text and passes marker words in it to
 * Replace according to the finance result, obroty_zero, salda_zero and WarSelekt. The text is
 * complete before SqlSetCommand, and the parameters are added after it. Fields such as s1, s11,
 * s12, nazwa_rm1 and the period and book bounds are shared with the rest of the partial class.
 */
#pragma warning disable

using System;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.KsZlZois3
{
    public partial class ZOISZL3D : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Reads only fields set beforehand (finan, the period and book bounds, p31, p32, the flags
        /// and WarSelekt), and none of them is checked here.
        /// </summary>
        public void A85()
        {
            // Working copy of finan. Each recognised letter is stripped from it, so what remains
            // is the code bound as wzrodz and compared with rodzd.
            string stotoff_wp = finan;

            // Regex for finan_typ, built as alternatives: '-' plus one branch per letter found, in
            // the order K, U, G, P. Example: finan 'KG7' gives '-|K|G' and leaves '7'.
            string stoto = "-";

            // Replace on the string removes every occurrence, so a repeated letter such as 'KK'
            // still adds one branch.
            if (stotoff_wp.Contains("K")) { stoto += "|K"; stotoff_wp = stotoff_wp.Replace("K", ""); }
            if (stotoff_wp.Contains("U")) { stoto += "|U"; stotoff_wp = stotoff_wp.Replace("U", ""); }
            if (stotoff_wp.Contains("G")) { stoto += "|G"; stotoff_wp = stotoff_wp.Replace("G", ""); }
            if (stotoff_wp.Contains("P")) { stoto += "|P"; stotoff_wp = stotoff_wp.Replace("P", ""); }


            // With no letter found the pattern becomes '-|.'. In a PostgreSQL regex the '.' branch
            // matches any finan_typ of at least one character.
            if (stoto == "-")
            {
                stoto += "|.";
            }

            // True only if something besides K, U, G and P was in finan. It decides whether the
            // wpx_finan join is added and is also bound as wzfin. Example: 'K' gives false, 'K3'
            // gives true.
            bool czy_finansowe;

            if (stotoff_wp == "")
            {
                czy_finansowe = false;
            }
            else
            {
                czy_finansowe = true;
            }

            // Inner query: rm holds one period row built from _mcb, _rokKalb and _mcKalb, because
            // the other union branch is filtered by false. Every ks_zsz account in the year and
            // book range whose plan entry matches pb and roz_wyn is right-joined to its ks_zsz_md
            // rows, so accounts without movements stay. Per account: b_ sums rodz 'B' up to the
            // month, m_ sums rodz 'M' in that month, r_ sums rodz 'M' up to it, n_ sums all rows
            // up to it, and saldo is wn minus ma. Unless druk_kor is set, rows with rok 2018 and
            // mc 101 are dropped.
            s1 = @"
            select modulf1.konto_space(konto_maska( zz.konto,:wariant::character varying,:maska::character varying)::text, pcil::integer[]) as konto, rm_kal, 
                   nazwa,
                   b_wn,b_ma,m_wn,m_ma,r_wn,r_ma,s_wn,s_ma,
                   case when coalesce(s_wn,0.00)<>0.00 and coalesce(s_ma,0.00)<>0.00 and coalesce(s_wn,0.00)>coalesce(s_ma,0.00) then coalesce(s_wn,0.00)-coalesce(s_ma,0.00) else 0.00 end as p_wn,
                   case when coalesce(s_wn,0.00)<>0.00 and coalesce(s_ma,0.00)<>0.00 and coalesce(s_wn,0.00)<coalesce(s_ma,0.00) then coalesce(s_ma,0.00)-coalesce(s_wn,0.00) else 0.00 end as p_ma,
                   pk_konto,pk_nazwa,rok,ksiegi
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
                   ''::text as pk_nazwa,
                  max(rok) as rok,max(ksiegi) as ksiegi
            from (
                   select id_ks_zsz,
                          rok,ksiegi, substring(konto for :p31) as konto, nazwa, substring(konto for :p32) as pk_konto,
                          rm_kal, 

                           b_wn, b_ma,
/*
                          case when :c5='T' and b_ma<0  and b_wn=0.0 then -b_ma 
                               when :c5='T' and b_wn<0               then 0.00 
                                                                     else  b_wn 
                          end as b_wn,
                          case when :c5='T' and b_wn<0  and b_ma=0.0 then -b_wn 
                               when :c5='T' and b_ma<0               then 0.00
                                                                     else  b_ma 
                          end as b_ma,
  */                                                        

                          m_wn, m_ma, r_wn, r_ma, n_wn, n_ma,      

                         /* case when saldo>0 then saldo  else 0 end as s_wn,
                          case when saldo<0 then -saldo else 0 end as s_ma */

                          case when konto~'^226|^228' then 0.0     else case when saldo>0 then saldo  else 0 end end as s_wn,
                          case when konto~'^226|^228' then -saldo  else case when saldo<0 then -saldo else 0 end end as s_ma


                   from (
                          select m.id_ks_zsz,z.rm_kal,   z.rok,z.ksiegi,z.konto,z.nazwa,
                                 /*
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as b_wn,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as b_ma,
                                 */

                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=z.mc then   /*coalesce(m.wn,0) */
                                                                                         case when :c5='T' and coalesce(m.ma,0)<0  and coalesce(m.wn,0)=0.0 then -m.ma 
                                                                                              when :c5='T' and coalesce(m.wn,0)<0                           then 0.00 
                                                                                                                                                            else  coalesce(m.wn,0) 
                                                                                         end
                                                                                    else 0 end ) as b_wn,

                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=z.mc then /*coalesce(m.ma,0) */
                                                                                         case when :c5='T' and coalesce(m.wn,0)<0  and coalesce(m.ma,0)=0.0 then -m.wn 
                                                                                              when :c5='T' and coalesce(m.ma,0)<0                           then 0.00
                                                                                                                                                            else  coalesce(m.ma,0) 
                                                                                         end
                                                                                    else 0 end ) as b_ma,


                                 sum( case when rodz='M' and m.mc =z.mc then coalesce(m.wn,0) else 0 end ) as m_wn,
                                 sum( case when rodz='M' and m.mc =z.mc then coalesce(m.ma,0) else 0 end ) as m_ma,
                                 sum( case when rodz='M' and m.mc>=0 and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as r_wn,
                                 sum( case when rodz='M' and m.mc>=0 and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as r_ma,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as n_wn,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as n_ma,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.wn,0)-coalesce(m.ma,0) else 0 end ) as saldo
                          from ks_zsz_md m
                          right join (
                                       select s.id,rm.mc,rm.rok_kal||'.'||lpad(rm.mc_kal::text,2,'0') as rm_kal   ,s.rok,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa
                                       from ks_zsz as s
                                       right join (
                                                    select max(mc) as mc,rok_kal,mc_kal
                                                    from (
                                                          select DISTINCT ON (rok_kal,mc_kal) mc,rok_kal,mc_kal
                                                          from ks_zsz_md
                                                          where false and (rok_kal,mc_kal) between (:_rokKala,:_mcKala) and (:_rokKalb,:_mcKalb)
                                                          group by mc,rok_kal,mc_kal
                                                          union all
                                                          select :_mcb::smallint as mc,:_rokKalb::smallint as rok_kal,:_mcKalb::smallint as mc_kal
                                                         ) x
                                                    group by  rok_kal,mc_kal
                                                  ) as rm on true
                                       left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                       WHERE (s.rok,s.ksiegi) between (:_roka,:_ksiegia) and (:_rokb,:_ksiegib) and pk.poza_bil=:pb
                                              and coalesce(roz_wyn,'')~:roz_wyn
                                            
                                     ) as z on z.id=id_ks_zsz

                          wp_finan
                          
          
                          where  case when :druk_kor::bool = false then (z.rok,m.mc)<>(2018,101) else true end
                          group by m.id_ks_zsz,rm_kal    ,rok,ksiegi,konto,nazwa
                        ) xx
                  ) yy
                  obroty_zero          
                     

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
              
               ";


            // Outer wrapper around s1, ending with qq in s12. It recomputes the name from konto
            // with its spaces removed. p_wn and p_ma net s_wn against s_ma only when both are
            // non-zero after prefix grouping. Example: s_wn 100 and s_ma 30 give p_wn 70 and p_ma
            // 0.
            s11 = @"
            select konto,
                   modulf1.nazwa_konta_one(replace(konto, ' ', '') ||'|'||rok::text||'|'||ksiegi::text),
                   sum(b_wn),sum(b_ma),sum(m_wn),sum(m_ma),sum(r_wn),sum(r_ma),sum(s_wn),sum(s_ma),sum(p_wn),sum(p_ma),
                   max(pk_konto),max(pk_nazwa)
            from( ";


            // Groups the wrapped rows again and sorts them by konto and rm_kal. Because rm has a
            // single row, rm_kal is the same on every row.
            s12 = @"
                ) qq  
            group by konto, rm_kal
            order by konto, rm_kal
                   ";


            if (czy_finansowe == true)
            {
                // Inner join, so accounts without a wpx_finan match drop out. The match compares
                // characters 5 and 6 of konto with finan, rodzd with the residual code, and
                // finan_typ with the stoto regex.
                s1 = Replace(s1, "wp_finan", " join wpx_finan wf on case when :wzfin then substring(konto, 5, 2) = finan and rodzd = :wzrodz and finan_typ ~ :wzkug  else false end ");
            }
            else
            {
                // With no residual code, no wpx_finan join is added and accounts are not narrowed
                // by finance type.
                s1 = Replace(s1, "wp_finan", "");
            }


            // Order matters here: the marker words handled below sit in s1's text, and s1 must end
            // up inside s11's from( ... ) qq so that its rows are grouped again.
            s1 = s11 + s1 + s12;

            // The label uses mcKala and rokKala, while the query's period row comes from _mcb,
            // _rokKalb and _mcKalb.
            nazwa_rm1 = "m-c  " + MiesiacRok(mcKala, rokKala);
            nazwa_rm2 = "";
            WarSelekt2 = SubWarSelekt(WarSelekt, "s.konto");

            // When obroty_zero is false, the where clause sits after yy and before the prefix
            // grouping. Each single account then needs a non-zero b, m, r or n amount to be
            // counted.
            if (obroty_zero)
            {
                s1 = Replace(s1, "obroty_zero", @"");
            }
            else
            {
                s1 = Replace(s1, "obroty_zero", @" where ( b_wn<>0.00 or b_ma<>0.00 or m_wn<>0.00 or m_ma<>0.00 or r_wn<>0.00 or r_ma<>0.00  or n_wn<>0.00 or n_ma<>0.00 ) ");
            }


            if (salda_zero)
            {
                s1 = Replace(s1, "salda_zero", @"");
            }
            else
            {
                // Positive saldo goes to s_wn and negative saldo to s_ma as a positive number.
                // Accounts starting with 226 or 228 are the exception: their s_wn is 0 and their
                // s_ma is -saldo. Example: saldo 50 on a 226 account gives s_ma -50, which still
                // passes this filter.
                s1 = Replace(s1, "salda_zero", " where (s_wn<>0 or s_ma<>0) ");
            }

            // Only the ks_zsz filter in s1 is written as upper-case WHERE, so that is where
            // WarSelekt is joined with AND. The other where clauses, including the ones inserted
            // above, are lower case.
            if (WarSelekt != "")
            {
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            }

            SqlSetCommand(s1);


            SqlAddParameter("_mca", mca);
            SqlAddParameter("_roka", roka);
            SqlAddParameter("_mcb", mcb);
            SqlAddParameter("_rokb", rokb);
            SqlAddParameter("_mcKala", mcKala);
            SqlAddParameter("_rokKala", rokKala);
            SqlAddParameter("_mcKalb", mcKalb);
            SqlAddParameter("_rokKalb", rokKalb);
            // With _roka and _rokb these bound a (rok, ksiegi) row comparison, which is
            // lexicographic. Example: for the range (2020,1) to (2021,2), the row (2020,5) is
            // included.
            SqlAddParameter("_ksiegia", ksiegia);
            SqlAddParameter("_ksiegib", ksiegib);

            // p31 is the grouping prefix length over the 16-padded konto. When p31 is 16 the name
            // is taken from the rows, otherwise from nazwa_konta_one. p32 cuts the pk_konto
            // prefix.
            SqlAddParameterT<short>("p31", p31);
            SqlAddParameterT<short>("p32", p32);
            SqlAddParameter("pb", pozabil);
            SqlAddParameter("roz_wyn", roz_wyn);
            // wariant and maska feed konto_maska. Its output is formatted by konto_space using
            // pcil: the plan account length followed by the largest ilosc of each analytic
            // position, taken from the _roka and _ksiegia book only.
            SqlAddParameter("wariant", wariant);
            SqlAddParameter("maska", maska);
            SqlAddParameter("druk_kor", druk_kor);
            // With c5 'T', an opening row that is negative on one side is moved to the other side.
            // Example: wn 0 and ma -20 add 20 to b_wn and 0 to b_ma.
            SqlAddParameter("c5", c5);
            SqlAddParameter<bool>("wzfin", czy_finansowe);
            SqlAddParameter<string>("wzrodz", stotoff_wp);
            SqlAddParameter<string>("wzkug", stoto);
            
            SqlOpenQuery(2, null);

            // The third argument is 12 when the grouping prefix p31 is longer than the pk_konto
            // prefix p32, and -1 otherwise.
            if (p31 > p32)
            {
                DTVSqlLoadF(2, "Q", 12);
            }
            else
            {
                DTVSqlLoadF(2, "Q", -1);
            }
        }

    }
}
