/*
 * Fills five SQL text fields of the partial class KP08X with PostgreSQL queries and runs none of
 * them. The queries cover: a cumulative balance of account summary rows, one month's postings,
 * document status counts, the number of distinct accounts posted, and the number of postings. They
 * share the named parameters :p_rok, :p_mc, :p_ksiegi, :p_oddzial and :p_konto, so one parameter
 * set can serve all five. The fields hold these texts only after A90 has run.
 */
namespace QualaTro.Algor.F1.KsKp08x
{
    using System.Linq;
    using System.Windows.Forms;

    public partial class KP08X : AlgorBase
    {
        public void A90()
        {
            // Returns the yearly totals for accounts whose number starts with :p_konto. Rows come
            // from ks_zsz_m, and a WHERE clause limits them to months 0 through :p_mc. Because the
            // query groups by columns the WHERE clause already fixes, it returns one row, or no
            // row at all when nothing matches, despite the coalesce calls.
            p_select_rok = @"
            
                 select coalesce(sum(sm.b_wn),0) as b_wn,
                        coalesce(sum(sm.b_ma),0) as b_ma,
                        coalesce(sum(sm.r_wn),0) as r_wn,
                        coalesce(sum(sm.r_ma),0) as r_ma,
                        coalesce(sum(sm.n_wn),0) as n_wn,
                        coalesce(sum(sm.n_ma),0) as n_ma,
                        coalesce(sum(case when sm.n_wn-sm.n_ma>0 then (sm.n_wn-sm.n_ma) else 0.00 end),0) as s_wn,
            	       coalesce(sum(case when sm.n_wn-sm.n_ma<0 then (sm.n_ma-sm.n_wn) else 0.00 end),0) as s_ma,
            	       coalesce(sum(sm.m_wn),0) as m_wn,
                        coalesce(sum(sm.m_ma),0) as m_ma
            
                 from ks_zsz as s
                 left join ks_plan_kont as pk on  pk.id=s.id_ks_plan_kont /*s.rok=pk.rok and s.ksiegi=pk.ksiegi and position(pk.konto in s.konto)=1  ku 202108 */
                 join (  select sm0.id_ks_zsz,
            	                    coalesce(sum(sm0.b_wn),0.00) as b_wn,
            		               coalesce(sum(sm0.b_ma),0.00) as b_ma,
                                     coalesce(sum(sm0.p_wn),0) as r_wn,
                                     coalesce(sum(sm0.p_ma),0) as r_ma,
            		               coalesce(sum(sm0.b_wn+sm0.p_wn),0) as n_wn,
                                     coalesce(sum(sm0.b_ma+sm0.p_ma),0) as n_ma,
                                     coalesce(sum(sm0.m_wn),0) as m_wn,
                                     coalesce(sum(sm0.m_ma),0) as m_ma
            
                              from ( select id_ks_zsz,mc,rodz,
                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:p_mc then wn else 0 end ),0) as b_wn,
                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:p_mc then ma else 0 end ),0) as b_ma,
                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:p_mc then wn else 0 end ),0) as m_wn,
                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:p_mc then ma else 0 end ),0) as m_ma,
                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<=:p_mc then wn else 0 end ),0) as p_wn,
                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<=:p_mc then ma else 0 end ),0) as p_ma
                                     from ks_zsz_m
                                     where     /*where_oddzial(oddzial::text,':oddzial') and*/ mc<=:p_mc and mc>=0  and id_ks_zsz in (select id from ks_zsz where rok=:p_rok::int2 and
            					 konto ~ ('^'||:p_konto))
                                     group by id_ks_zsz,mc,rodz
                                   ) as sm0
                               group by sm0.id_ks_zsz
                          ) as sm on sm.id_ks_zsz=s.id
            	 where  (s.rok,s.ksiegi,id_ks_oddzial,pk.poza_bil)=(:p_rok::int2,:p_ksiegi::int2,:p_oddzial,false)
                          and s.konto ~ ('^'||:p_konto)
                  group by s.rok,pk.poza_bil,id_ks_oddzial
            
            ";

            // Returns this month's debit and credit turnover as a single row; with no GROUP BY it
            // gives 0/0 when nothing matches. Opera 1 and 2 add the amount to debit and credit.
            // Opera 3 and 4 subtract it, so opera 3 with kwota 50 gives wn = -50. Any other opera
            // adds 0 to both sides.
            p_select_mc = @"
                 select coalesce(sum(d.wn),0) as wn,coalesce(sum(d.ma),0) as ma
                 from (
            	       select case when opera=1 then kwota
             		              when opera=3 then -kwota
                     		         else 0
            		         end as wn,
            		         case when opera=2 then kwota
            		              when opera=4 then -kwota
            		              else 0
            		         end as ma
            	       from ks_dekret d
            	       left join sl_sd  sd on d.id_sl_sd=sd.id
                        where     where_oddzial(d.oddzial::text,':oddzial') and (d.rok,d.mc,d.ksiegi,d.id_ks_oddzial,d.poza_bil)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial,false)
            				and  d.mc=:p_mc::int2
                               and d.konto ~ ('^'||:p_konto) and sd.sd<>'BO'
            
                      ) d
            ";

            // Counts documents for the month across five tables joined by UNION ALL, then sums the
            // counts. Status 3, 1 and 2 fill zgodne, niezgodne and bez_dekretu. Rows with any
            // other status count only toward wszystkie. The outer coalesce turns the null sums of
            // empty branches into 0.
            p_select_status = @"
            	select coalesce(sum(wszystkie),0) as wszystkie,
                        coalesce(sum(zgodne),0) as zgodne,
            		  coalesce(sum(niezgodne),0) as niezgodne,
                        coalesce(sum(bez_dekretu),0) as bez_dekretu
                 from (
                        select
                               count(*) as wszystkie,
                               sum(case when status=3 then 1 else 0 end) as zgodne,
                               sum(case when status=1 then 1 else 0 end) as niezgodne,
                               sum(case when status=2 then 1 else 0 end) as bez_dekretu
              		  from ks_velsavik z
            		  left join  sl_sd s on s.id=z.id_sl_sd
                        where  where_oddzial(s.oddzial::text,':oddzial') and (z.rok,z.mc,z.ksiegi,z.id_ks_oddzial)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial)
            
                        union all
            
                        select
                               count(*) as wszystkie,
                               sum(case when status=3 then 1 else 0 end) as zgodne,
                               sum(case when status=1 then 1 else 0 end) as niezgodne,
                               sum(case when status=2 then 1 else 0 end) as bez_dekretu
                        from ks_kasa_poz z
            		  left join  sl_sd s on s.id=z.id_sl_sd
                        where  where_oddzial(s.oddzial::text,':oddzial') and (z.rok,z.mc,z.ksiegi,z.id_ks_oddzial)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial)
            
                        union all
            
                        select
                               count(*) as wszystkie,
                               sum(case when status=3 then 1 else 0 end) as zgodne,
                               sum(case when status=1 then 1 else 0 end) as niezgodne,
                               sum(case when status=2 then 1 else 0 end) as bez_dekretu
             		  from ks_bank_poz z
            		  left join  sl_sd s on s.id=z.id_sl_sd
                        where  where_oddzial(s.oddzial::text,':oddzial') and (z.rok,z.mc,z.ksiegi,z.id_ks_oddzial)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial)
            
                        union all
            
                        select
                               count(*) as wszystkie,
                               sum(case when status=3 then 1 else 0 end) as zgodne,
                               sum(case when status=1 then 1 else 0 end) as niezgodne,
                               sum(case when status=2 then 1 else 0 end) as bez_dekretu
             		   from ks_faz z
            		   left join  sl_sd s on s.id=z.id_sl_sd
                         where  where_oddzial(s.oddzial::text,':oddzial') and (z.rok,z.mc,z.ksiegi,z.id_ks_oddzial)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial)
                                and z.ndowo is not null
            
                         union all
                         select
                                count(*) as wszystkie,
                                sum(case when status=3 then 1 else 0 end) as zgodne,
                                sum(case when status=1 then 1 else 0 end) as niezgodne,
                                sum(case when status=2 then 1 else 0 end) as bez_dekretu
            
            		   from mg_sprzedaz z
            		   left join  sl_sd s on s.id=z.id_sl_sd
                         where where_oddzial(s.oddzial::text,':oddzial') and (z.rok,z.mc,z.ksiegi,z.id_ks_oddzial)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial)
                                and z.ndowo is not null
            
                  ) d
            ";
            // Grouping by konto before counting makes this the number of distinct accounts posted
            // in the month. Five postings on three accounts give 3. Unlike the other ledger
            // queries, it keeps postings of any poza_bil value.
            p_select_ilkont = @"
               select count(1)
               from(
            	    select 0
                     from ks_dekret
            	    where     where_oddzial(oddzial::text,':oddzial') and (rok,mc,ksiegi,id_ks_oddzial)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial)
                            and mc=:p_mc::int2 and konto ~ ('^'||:p_konto)
            	    group by konto
            	   ) s
            ";

            // Counts posting rows rather than accounts, limited to poza_bil = false. The same five
            // postings on three accounts give 5.
            p_select_obril = @"
            	select count(1)
                 from ks_dekret d
                 where     where_oddzial(oddzial::text,':oddzial') and (d.rok,d.mc,d.ksiegi,d.id_ks_oddzial)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial)
            	     and d.mc=:p_mc::int2
            		and d.konto ~ ('^'||:p_konto) and d.poza_bil=false
            
            ";
        }

    }
}
