/*
 * Builds and runs a query that totals, per account prefix and for one closing month, B-type
 * postings, the month's M-type postings, M-type and all postings from month 0 to that month, and
 * the resulting debit or credit balance, with an optional join on a financing table. The finan
 * setting is first split into a letter pattern and a leftover code. The SQL text then has its
 * markers wp_finan, obroty_zero, salda_zero and WHERE swapped by plain text replacement and is
 * wrapped by s11 and s12 into an outer regrouping query. Finally its parameters are bound, and it
 * is opened into slot 2 and loaded.
 */
using QualaTro.Algor;
using System;
using System.Linq;

namespace QualaTro.Report.F1.KsZlZois3
{
    public partial class ZOISZL3D : ReportBase
    {
                        
        public void A86()
        {
            // Works on a local copy so the letters can be stripped without changing this.finan.
            // Replace removes every occurrence of a letter, not just the first.
            string finan = this.finan;
            // rodz becomes a regular expression bound as :wzkug and matched against finan_typ. It
            // starts as "-" and gains one "|letter" alternative per letter found, always in the
            // order K, U, G, P whatever the input order. Example: "U3" gives rodz "-|U" and finan
            // "3", and "GK" gives rodz "-|K|G" and finan "".
            string rodz = "-";
            if (finan.Contains("K"))
            {
                rodz += "|K";
                finan = finan.Replace("K", "");
            }
            if (finan.Contains("U"))
            {
                rodz += "|U";
                finan = finan.Replace("U", "");
            }
            if (finan.Contains("G"))
            {
                rodz += "|G";
                finan = finan.Replace("G", "");
            }
            if (finan.Contains("P"))
            {
                rodz += "|P";
                finan = finan.Replace("P", "");
            }
            // With no letter at all, rodz becomes "-|.", and since "." matches any character in a
            // PostgreSQL regular expression, this accepts every non-empty finan_typ.
            if (rodz == "-")
            {
                rodz += "|.";
            }
            // The financing join is added only when something other than the four letters is left,
            // such as the 3 in "U3". Letters on their own, such as "K", leave finan empty, so no
            // join is made and they do not narrow the result.
            bool finDolacz = false;
            if (finan == "" )     
                finDolacz = false;
            else
                finDolacz = true;

            // Per ks_zsz row, the inner query sums postings into b, m, r and n, and their
            // difference into saldo, which is split into s_wn or s_ma by sign. Rows are then
            // grouped by the first p31 characters of the account, with the first p32 as parent,
            // and q supplies the segment lengths passed to konto_space. The DISTINCT ON branch is
            // filtered by "where false", so rm holds the single row built from :_mcb, :_rokKalb
            // and :_mcKalb.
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


            // s11 and s12 turn s1 into a subquery that is regrouped by spaced account and rm_kal,
            // summing every amount column again. The account name is looked up from the account
            // with its spaces removed, and rows are ordered by account, then rm_kal.
            s11 = @"
            select konto,
                   modulf1.nazwa_konta_one(replace(konto, ' ', '') ||'|'||rok::text||'|'||ksiegi::text),
                   sum(b_wn),sum(b_ma),sum(m_wn),sum(m_ma),sum(r_wn),sum(r_ma),sum(s_wn),sum(s_ma),sum(p_wn),sum(p_ma),
                   max(pk_konto),max(pk_nazwa)
            from( ";
            s12 = @"
                ) qq  
            group by konto, rm_kal
            order by konto, rm_kal
                   ";


            // The inserted join keeps only rows whose account characters 5 and 6 equal
            // wpx_finan.finan, whose rodzd equals the leftover code and whose finan_typ matches
            // rodz.
            if (finDolacz)
            {
                this.s1 = this.s1.Replace("wp_finan", " join wpx_finan wf on case when :wzfin then substring(konto, 5, 2) = finan and rodzd = :wzrodz and finan_typ ~ :wzkug  else false end ");
            }
            else
            {
                this.s1 = this.s1.Replace("wp_finan", "");
            }

            // Concatenation comes before the other markers are replaced, so obroty_zero,
            // salda_zero and WHERE are looked up in the full text, and s11 and s12 contain none of
            // them.
            this.s1 = s11 + s1 + s12;
            // The heading uses mcKalb and rokKalb, the same calendar month and year the query
            // writes into rm_kal.
            this.nazwa_rm1 = "m-c  " + MiesiacRok(mcKalb, rokKalb);
            this.nazwa_rm2 = "" ;

            this.WarSelekt2 = SubWarSelekt(WarSelekt, "s.konto");       

            // Without zero-turnover rows, each account row whose eight turnover sums are all zero
            // is dropped before the grouping by prefix.
            if (this.obroty_zero)
                this.s1 = this.s1.Replace("obroty_zero", "");
            else
                this.s1 = this.s1.Replace("obroty_zero", " where ( b_wn<>0.00 or b_ma<>0.00 or m_wn<>0.00 or m_ma<>0.00 or r_wn<>0.00 or r_ma<>0.00  or n_wn<>0.00 or n_ma<>0.00 ) ");

            // This test runs on the grouped prefix rows after the q join, so a group is hidden
            // only when its summed s_wn and s_ma are both zero.
            if (this.salda_zero)
                this.s1 = this.s1.Replace("salda_zero", "");
            else
                this.s1 = this.s1.Replace("salda_zero", " where (s_wn<>0 or s_ma<>0) ");

            // string.Replace is case-sensitive, and s1 holds a single uppercase WHERE, the one in
            // the ks_zsz subquery. WarSelekt is placed ahead of its year, book, poza_bil and
            // roz_wyn conditions and joined to them by AND.
            if (this.WarSelekt != "")
                this.s1 = this.s1.Replace("WHERE" ,"WHERE" + " " + this.WarSelekt + " AND ");

            this.SqlSetCommand(this.s1);
            
            this.SqlAddParameter("_mca", this.mca);
            this.SqlAddParameter("_roka", this.roka);
            this.SqlAddParameter("_mcb", this.mcb);
            this.SqlAddParameter("_rokb", this.rokb);
            this.SqlAddParameter("_mcKala", this.mcKala);
            this.SqlAddParameter("_rokKala", this.rokKala);
            this.SqlAddParameter("_mcKalb", this.mcKalb);
            this.SqlAddParameter("_rokKalb", this.rokKalb);
            this.SqlAddParameter("_ksiegia", this.ksiegia);
            this.SqlAddParameter("_ksiegib", this.ksiegib);
            // Both are substring lengths. When p31 is 16, the stored account name is taken
            // directly, otherwise it comes from nazwa_konta_one.
            this.SqlAddParameterT<short>("p31", this.p31);
            this.SqlAddParameterT<short>("p32", this.p32);
            this.SqlAddParameter("pb", this.pozabil);
            this.SqlAddParameter("roz_wyn", this.roz_wyn);
            this.SqlAddParameter("wariant", this.wariant);
            this.SqlAddParameter("maska", this.maska);
            // With druk_kor false, postings with z.rok 2018 and m.mc 101 are excluded. With it
            // true, they are kept.
            this.SqlAddParameter("druk_kor", this.druk_kor);
            // These three are read only by the financing join. When finDolacz is false, that join
            // text is absent from the query.
            this.SqlAddParameter("wzfin", finDolacz);  
            this.SqlAddParameter("wzrodz", finan);      
            this.SqlAddParameter("wzkug", rodz);   

            // DTVSqlLoadF reads slot 2 next. Its column argument is 12 when the reported prefix
            // p31 is longer than the parent prefix p32, otherwise -1.
            this.SqlOpenQuery(2);
            if (this.p31 > this.p32)
                this.DTVSqlLoadF(2, "Q", 12);
            else
                this.DTVSqlLoadF(2, "Q", -1);
        }
    }
}
