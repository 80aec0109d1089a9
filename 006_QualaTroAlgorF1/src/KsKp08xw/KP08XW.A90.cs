/*
 * Builds five PostgreSQL query texts and stores them in fields for other code to run; A90 itself
 * only assigns strings and executes nothing. All of them take the same named parameters: year,
 * month, ksiegi, branch, account prefix and currency prefix. p_select_rok accumulates ks_zszw_m
 * movements from month 0 up to the given month for each account. p_select_mc totals the month's
 * ks_dekret postings. p_select_status counts the month's documents by status, and the last two
 * count the month's accounts and postings. In every filter, :p_konto and :p_waluta follow '^'
 * inside a ~ regular expression, so they match as leading patterns and any regex metacharacters in
 * them keep their regex meaning.
 */
namespace QualaTro.Algor.F1.KsKp08xw {
	public partial class KP08XW : AlgorBase {
#pragma warning disable 108,114
		/// <summary>
		/// p_select_rok's innermost grouping reads ks_zszw_m rows with mc from 0 to :p_mc. Rows
		/// with rodz 'B' give b_*, rows with 'M' up to the month give r_*, rows with 'M' in exactly
		/// that month give m_*, and n_* is b plus r. The outer sums take ks_zszw accounts that have
		/// such rows and match the year, ksiegi, branch, off-balance false, konto and currency.
		/// s_wn and s_ma add each account's positive and negative n balance separately: account A
		/// with n_wn 100 and n_ma 40 and account B with 10 and 30 give s_wn 60 and s_ma 20, not a
		/// net 40. Because of its GROUP BY, the query returns no row when nothing matches.
		/// </summary>
		public void A90() {
			//A90  
			p_select_rok=@"
            
                 select coalesce(sum(sm.b_wnw),0) as b_wnw,
                        coalesce(sum(sm.b_maw),0) as b_maw,
                        coalesce(sum(sm.r_wnw),0) as r_wnw,
                        coalesce(sum(sm.r_maw),0) as r_maw,
                        coalesce(sum(sm.n_wnw),0) as n_wnw,
                        coalesce(sum(sm.n_maw),0) as n_maw,
                        coalesce(sum(case when sm.n_wnw-sm.n_maw>0 then (sm.n_wnw-sm.n_maw) else 0.00 end),0) as s_wnw,
            	       coalesce(sum(case when sm.n_wnw-sm.n_maw<0 then (sm.n_maw-sm.n_wnw) else 0.00 end),0) as s_maw,
            	       coalesce(sum(sm.m_wnw),0) as m_wnw,
                        coalesce(sum(sm.m_maw),0) as m_maw,
            
            		  coalesce(sum(sm.b_wn),0) as b_wn,
                        coalesce(sum(sm.b_ma),0) as b_ma,
                        coalesce(sum(sm.r_wn),0) as r_wn,
                        coalesce(sum(sm.r_ma),0) as r_ma,
                        coalesce(sum(sm.n_wn),0) as n_wn,
                        coalesce(sum(sm.n_ma),0) as n_ma,
                        coalesce(sum(case when sm.n_wn-sm.n_ma>0 then (sm.n_wn-sm.n_ma) else 0.00 end),0) as s_wn,
            	       coalesce(sum(case when sm.n_wn-sm.n_ma<0 then (sm.n_ma-sm.n_wn) else 0.00 end),0) as s_ma,
            	       coalesce(sum(sm.m_wn),0) as m_wn,
                        coalesce(sum(sm.m_ma),0) as m_ma
            
                 from ks_zszw as s
            	left join ks_waluta w on w.id=s.id_ks_waluta
                 left join ks_plan_kont as pk on  s.rok=pk.rok and s.ksiegi=pk.ksiegi and position(pk.konto in s.konto)=1
                  join (  select sm0.id_ks_zszw,
            	                    coalesce(sum(sm0.b_wn),0.00) as b_wn,
            		               coalesce(sum(sm0.b_ma),0.00) as b_ma,
                                     coalesce(sum(sm0.p_wn),0) as r_wn,
                                     coalesce(sum(sm0.p_ma),0) as r_ma,
            		               coalesce(sum(sm0.b_wn+sm0.p_wn),0) as n_wn,
                                     coalesce(sum(sm0.b_ma+sm0.p_ma),0) as n_ma,
                                     coalesce(sum(sm0.m_wn),0) as m_wn,
                                     coalesce(sum(sm0.m_ma),0) as m_ma,
            
            	                    coalesce(sum(sm0.b_wnw),0.00) as b_wnw,
            		               coalesce(sum(sm0.b_maw),0.00) as b_maw,
                                     coalesce(sum(sm0.p_wnw),0) as r_wnw,
                                     coalesce(sum(sm0.p_maw),0) as r_maw,
            		               coalesce(sum(sm0.b_wnw+sm0.p_wnw),0) as n_wnw,
                                     coalesce(sum(sm0.b_maw+sm0.p_maw),0) as n_maw,
                                     coalesce(sum(sm0.m_wnw),0) as m_wnw,
                                     coalesce(sum(sm0.m_maw),0) as m_maw
            
                              from ( select id_ks_zszw,mc,rodz,
                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:p_mc then wn else 0 end ),0) as b_wn,
                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:p_mc then ma else 0 end ),0) as b_ma,
                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:p_mc then wn else 0 end ),0) as m_wn,
                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:p_mc then ma else 0 end ),0) as m_ma,
                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<=:p_mc then wn else 0 end ),0) as p_wn,
                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<=:p_mc then ma else 0 end ),0) as p_ma,
            
                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:p_mc then wnw else 0 end ),0) as b_wnw,
                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:p_mc then maw else 0 end ),0) as b_maw,
                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:p_mc then wnw else 0 end ),0) as m_wnw,
                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:p_mc then maw else 0 end ),0) as m_maw,
                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<=:p_mc then wnw else 0 end ),0) as p_wnw,
                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<=:p_mc then maw else 0 end ),0) as p_maw
                                     from ks_zszw_m
                                     where where_oddzial(oddzial::text,':oddzial') and mc<=:p_mc and mc>=0  and id_ks_zszw in (select id from ks_zszw where rok=:p_rok::int2 and konto ~ ('^'||:p_konto))
                                     group by id_ks_zszw,mc,rodz
                                   ) as sm0
                               group by sm0.id_ks_zszw
                          ) as sm on sm.id_ks_zszw=s.id
            	 where  (s.rok,s.ksiegi,id_ks_oddzial,pk.poza_bil)=(:p_rok::int2,:p_ksiegi::int2,:p_oddzial,false)
                          and s.konto ~ ('^'||:p_konto)
            	         and w.symbw ~ ('^'||:p_waluta)
                  group by s.rok,pk.poza_bil,id_ks_oddzial
            
            ";
			// p_select_mc takes the month's ks_dekret postings and gives each one a signed wn and
			// ma amount from opera. Opera 1 adds kwota to wn and 3 subtracts it, 2 adds to ma and
			// 4 subtracts, and any other value contributes 0. For example, opera 1 for 100 plus
			// opera 3 for 30 gives wn 70. The same mapping applies kwotaw to wnw and maw. Only
			// rows whose plan entry is walutowe and that are not off balance count. The
			// sd.sd<>'BO' test also drops postings that have no sl_sd match, because the
			// comparison is null for them. With no GROUP BY, the query always returns one row, and
			// coalesce turns empty sums into 0.
			p_select_mc=@"
                 select coalesce(sum(d.wnw),0) as wnw,coalesce(sum(d.maw),0) as maw,
            		  coalesce(sum(d.wn),0) as wn,coalesce(sum(d.ma),0) as ma
                 from (
            	       select case when opera=1 then kwota
             		              when opera=3 then -kwota
                     		         else 0
            		         end as wn,
            		         case when opera=2 then kwota
            		              when opera=4 then -kwota
            		              else 0
            		         end as ma,
            	       	    case when opera=1 then kwotaw
             		              when opera=3 then -kwotaw
                     		         else 0
            		         end as wnw,
            		         case when opera=2 then kwotaw
            		              when opera=4 then -kwotaw
            		              else 0
            		         end as maw
            	       from ks_dekret d
            		  left join ks_waluta w on w.id=d.id_ks_waluta
            		  left join ks_plan_kont as pk on  d.rok=pk.rok and d.ksiegi=pk.ksiegi and position(pk.konto in d.konto)=1
            	       left join sl_sd  sd on d.id_sl_sd=sd.id
                        where where_oddzial(d.oddzial::text,':oddzial') and  pk.walutowe and (d.rok,d.mc,d.ksiegi,d.id_ks_oddzial,d.poza_bil)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial,false)
                               and d.konto ~ ('^'||:p_konto)
            			     and w.symbw ~ ('^'||:p_waluta)
            				and sd.sd<>'BO'
            
                      ) d
            ";
			// Counts documents for the month by status: 3 is counted as zgodne, 1 as niezgodne and
			// 2 as bez_dekretu, and other values only raise wszystkie. The filter tests s.oddzial
			// from the left-joined sl_sd, so documents without a matching entry are filtered out.
			// UNION ALL keeps every source's row, so when two sources return identical counts, for
			// example both returning 0,0,0,0 or both 5,5,0,0, both reach the outer
			// sum. Faz and mg_sprzedaz rows count only when ndowo is set.
			p_select_status=@"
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
                        where where_oddzial(s.oddzial::text,':oddzial') and  (z.rok,z.mc,z.ksiegi,z.id_ks_oddzial)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial)
            
                        union all
            
                        select
                               count(*) as wszystkie,
                               sum(case when status=3 then 1 else 0 end) as zgodne,
                               sum(case when status=1 then 1 else 0 end) as niezgodne,
                               sum(case when status=2 then 1 else 0 end) as bez_dekretu
                        from ks_kasa_poz z
            		  left join  sl_sd s on s.id=z.id_sl_sd
                        where where_oddzial(s.oddzial::text,':oddzial') and  (z.rok,z.mc,z.ksiegi,z.id_ks_oddzial)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial)
            
                        union all
            
                        select
                               count(*) as wszystkie,
                               sum(case when status=3 then 1 else 0 end) as zgodne,
                               sum(case when status=1 then 1 else 0 end) as niezgodne,
                               sum(case when status=2 then 1 else 0 end) as bez_dekretu
             		  from ks_bank_poz z
            		  left join  sl_sd s on s.id=z.id_sl_sd
                        where where_oddzial(s.oddzial::text,':oddzial') and  (z.rok,z.mc,z.ksiegi,z.id_ks_oddzial)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial)
            
                        union all
            
                        select
                               count(*) as wszystkie,
                               sum(case when status=3 then 1 else 0 end) as zgodne,
                               sum(case when status=1 then 1 else 0 end) as niezgodne,
                               sum(case when status=2 then 1 else 0 end) as bez_dekretu
             		   from ks_faz z
            		   left join  sl_sd s on s.id=z.id_sl_sd
                         where where_oddzial(s.oddzial::text,':oddzial') and  (z.rok,z.mc,z.ksiegi,z.id_ks_oddzial)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial)
                                and z.ndowo is not null
            
                         union all
                         select
                                count(*) as wszystkie,
                                sum(case when status=3 then 1 else 0 end) as zgodne,
                                sum(case when status=1 then 1 else 0 end) as niezgodne,
                                sum(case when status=2 then 1 else 0 end) as bez_dekretu
            		   from mg_sprzedaz z
            		   left join  sl_sd s on s.id=z.id_sl_sd
                         where where_oddzial(s.oddzial::text,':oddzial') and  (z.rok,z.mc,z.ksiegi,z.id_ks_oddzial)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial)
                                and z.ndowo is not null
            
                  ) d
            ";
			// p_select_ilkont groups the month's ks_dekret postings by konto and counts the
			// groups, so the result is the number of distinct accounts. An account posted ten
			// times counts once. Its filters are the branch, walutowe plan entry, konto prefix and
			// currency prefix. Unlike p_select_mc, it does not exclude off-balance postings or
			// 'BO' documents, so the two figures can cover different sets of postings. The
			// ':oddzial' argument to where_oddzial sits inside a quoted literal, not as a bare
			// parameter, in this query and in the others.
			p_select_ilkont=@"
               select count(1)
               from(
            	    select 0
                     from ks_dekret s
                     left join ks_waluta w on w.id=s.id_ks_waluta
            	    left join ks_plan_kont as pk on  s.rok=pk.rok and s.ksiegi=pk.ksiegi and position(pk.konto in s.konto)=1
            	    where where_oddzial(s.oddzial::text,':oddzial') and  pk.walutowe and (s.rok,s.mc,s.ksiegi,s.id_ks_oddzial)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial)
                           and s.konto ~ ('^'||:p_konto)
             		     and w.symbw ~ ('^'||:p_waluta)
            	    group by s.konto
            	   ) s
            ";
			// p_select_obril counts the joined rows themselves under the same filters as
			// p_select_ilkont. A posting appears once for each ks_plan_kont entry whose konto is a
			// prefix of its account, because of the position(...)=1 join. So a posting that
			// matches two plan entries counts twice here. In p_select_ilkont such duplicates fall
			// into the same konto group and count once. Here too, off-balance postings and 'BO'
			// documents are not excluded.
			p_select_obril=@"
            	select count(1)
                 from ks_dekret d
            	left join ks_waluta w on w.id=d.id_ks_waluta
                 left join ks_plan_kont as pk on  d.rok=pk.rok and d.ksiegi=pk.ksiegi and position(pk.konto in d.konto)=1
                 where where_oddzial(d.oddzial::text,':oddzial') and  pk.walutowe and(d.rok,d.mc,d.ksiegi,d.id_ks_oddzial)=(:p_rok::int2,:p_mc::int2,:p_ksiegi::int2,:p_oddzial)
                       and d.konto ~ ('^'||:p_konto)
            		 and w.symbw ~ ('^'||:p_waluta)
            
            ";
		} // end of method A90

	} // end of class KP08XW
} // end of namespace QualaTro.Algor.F1.KsKp08xw
