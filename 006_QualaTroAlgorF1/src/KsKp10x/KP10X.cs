/*
 * A90 stores two PostgreSQL query texts in the fields p_select_rok and p_select_mc. Nothing is run
 * here. Both queries total ks_zszw_m rows per ks_zszw account and then across every account that
 * passes the same filters: year, ksiegi, branch, poza_bil flag, account prefix and currency-symbol
 * prefix. p_select_rok returns cumulative totals up to month :mies and a per-account debit/credit
 * split. p_select_mc returns the movements of month :mies alone, plus the running balances.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KsKp10x
{
    public partial class KP10X: AlgorBase
    {
        /// <summary>
        /// Only assigns the two fields. The named placeholders such as :mies, :_rok, :_ksiegi,
        /// :_oddzial, :bil, :p_konto and :p_waluta are left for whatever code executes the text.
        /// Each later call overwrites both fields with the same strings.
        /// </summary>
        public void A90()
        {
            // The innermost query groups ks_zszw_m by account, month and rodz. 'B' rows with mc
            // from 0 to :mies go into b_. 'M' rows of exactly month :mies go into m_. 'M' rows
            // from 0 to :mies go into p_. The middle query folds months per account, renames p_ to
            // r_ and sets n_ = b_ + p_. The outer s_wn and s_ma are summed per account, not
            // netted. For example, account A has n_wn 100 and n_ma 30, and account B has n_wn 20
            // and n_ma 50. That gives s_wn 70 and s_ma 30, not a single net figure of 40. The
            // w-suffixed columns repeat the same logic on wnw and maw. Because sm is an inner
            // join, accounts with no ks_zszw_m rows in range drop out. The plan join matches every
            // ks_plan_kont code that is a prefix of s.konto. A row without a match has a null
            // poza_bil, so the where filter on pk.poza_bil removes it.
            p_select_rok =
                @"
                            select
            				coalesce(sum(sm.b_wnw),0) as b_wnw,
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
                             left join ks_plan_kont as pk on  s.rok=pk.rok and s.ksiegi=pk.ksiegi and s.konto like pk.konto||'%'
            			   left join ks_waluta w on w.id=s.id_ks_waluta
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
                                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mies then wn else 0 end ),0) as b_wn,
                                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mies then ma else 0 end ),0) as b_ma,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:mies then wn else 0 end ),0) as m_wn,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:mies then ma else 0 end ),0) as m_ma,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<= :mies then wn else 0 end ),0) as p_wn,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<= :mies then ma else 0 end ),0) as p_ma,

            									coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mies then wnw else 0 end ),0) as b_wnw,
                                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mies then maw else 0 end ),0) as b_maw,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:mies then wnw else 0 end ),0) as m_wnw,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:mies then maw else 0 end ),0) as m_maw,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<= :mies then wnw else 0 end ),0) as p_wnw,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<= :mies then maw else 0 end ),0) as p_maw
                                                     from ks_zszw_m
                                                     where     where_oddzial(oddzial::text,':oddzial') and mc<=:mies and mc>=0 and id_ks_zszw in (select id from ks_zszw where rok=:_rok and konto ~ ('^'||:p_konto))
                                                     group by id_ks_zszw,mc,rodz
                                                    ) as sm0
                                              group by sm0.id_ks_zszw
                                       ) as sm
                                 on sm.id_ks_zszw=s.id
            	           where  s.rok=:_rok and s.ksiegi=:_ksiegi and id_ks_oddzial=:_oddzial and pk.poza_bil=:bil
                                   and s.konto ~ ('^'||:p_konto)
                                   and w.symbw ~ ('^'||:p_waluta)

                         ";

            // The sm join is a left join here, so an account with no movement rows still counts,
            // with zeros through coalesce. m_ columns take only 'M' rows of exactly month :mies.
            // saldo and saldow sum wn-ma and wnw-maw over all rows of any rodz with mc from 0 to
            // :mies. For example, take mies=3, a 'B' row at mc 0 with wn 500, and an 'M' row at mc
            // 3 with wn 40 and ma 100. That gives m_wn 40, m_ma 100 and saldo 440. Unlike
            // p_select_rok, the id_ks_zszw subquery here has no rok condition. The year is limited
            // only by the outer s.rok filter.
            p_select_mc =
                @"
            
                    select
            			coalesce(sum(sm.m_wnw),0) as m_wnw,
            	          coalesce(sum(sm.m_maw),0) as m_maw,
            			coalesce(sum(sm.saldow),0) as saldow,
            			coalesce(sum(sm.m_wn),0) as m_wn,
            	          coalesce(sum(sm.m_ma),0) as m_ma,
            			coalesce(sum(sm.saldo),0) as saldo

                             from ks_zszw as s
                             left join ks_plan_kont as pk on  s.rok=pk.rok and s.ksiegi=pk.ksiegi and s.konto like pk.konto||'%'
                             left join ks_waluta w on w.id=s.id_ks_waluta
                             left join (  select sm0.id_ks_zszw,

                                              coalesce(sum(sm0.m_wnw),0) as m_wnw,
                                              coalesce(sum(sm0.m_maw),0) as m_maw,
            							 coalesce(sum(sm0.saldow),0) as saldow,

                                              coalesce(sum(sm0.m_wn),0) as m_wn,
                                              coalesce(sum(sm0.m_ma),0) as m_ma,
            							 coalesce(sum(sm0.saldo),0) as saldo

                                              from ( select id_ks_zszw,mc,rodz,

                                                            coalesce(sum( case when rodz='M' and mc =:mies then wnw else 0 end ),0) as m_wnw,
                                                            coalesce(sum( case when rodz='M' and mc =:mies then maw else 0 end ),0) as m_maw,
            										coalesce(sum( wnw-maw),0) as saldow,

                                                            coalesce(sum( case when rodz='M' and mc =:mies then wn else 0 end ),0) as m_wn,
                                                            coalesce(sum( case when rodz='M' and mc =:mies then ma else 0 end ),0) as m_ma,
            										coalesce(sum( wn-ma),0) as saldo

                                                     from ks_zszw_m
                                                     where     where_oddzial(oddzial::text,':oddzial') and mc<=:mies and mc>=0 and id_ks_zszw in (select id from ks_zszw where konto ~ ('^'||:p_konto))
                                                     group by id_ks_zszw,mc,rodz
                                                    ) as sm0
                                              group by sm0.id_ks_zszw
                                       ) as sm
                                 on sm.id_ks_zszw=s.id
            	where  s.rok=:_rok and s.ksiegi=:_ksiegi and id_ks_oddzial=:_oddzial and pk.poza_bil=:bil
                        and s.konto ~ ('^'||:p_konto)
                        and w.symbw ~ ('^'||:p_waluta)
            ";

        }

    }
}
