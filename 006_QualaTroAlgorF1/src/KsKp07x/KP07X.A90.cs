/*
 * Builds the SQL texts for two balance queries and stores them in the p_select_rok and p_select_mc
 * fields of the KP07X partial class, without running anything. Both queries sum monthly rows of
 * ks_zsz_m per account and then add up all accounts of one year, ledger and branch whose account
 * number starts with :p_konto and whose plan account has poza_bil equal to :bil. The year text
 * returns opening, turnover, cumulative and side-split balances; the month text returns one
 * month's turnover and a running balance.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KsKp07x
{
    public partial class KP07X : AlgorBase
    {
        /// <summary>
        /// Only assigns the two fields. Code that reads p_select_rok or p_select_mc expects A90 to
        /// have run first, and it must bind :mies, :_rok, :_ksiegi, :_oddzial, :bil and :p_konto
        /// (the month text also embeds ':oddzial' as a literal).
        /// </summary>
        public void A90()
        {

            // The innermost query sums rows per id_ks_zsz, mc and rodz for months 0 through :mies.
            // 'B' rows up to :mies give b, 'M' rows up to :mies give r, and 'M' rows of month
            // :mies alone give m; n is b plus r. s_wn and s_ma put each account's net n_wn minus
            // n_ma on one side before the final sum, so opposite balances do not cancel. For
            // example, account A with n 100/40 adds 60 to s_wn and account B with n 10/30 adds 20
            // to s_ma, which gives 60 and 20 rather than a net 40. Unlike the month text, the
            // inner branch filter here is commented out. Accounts with no plan row drop out
            // because a null poza_bil fails the :bil comparison. If no account matches, coalesce
            // returns zeros.
            p_select_rok = @"
            
              select     coalesce(sum(sm.b_wn),0) as b_wn,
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
                             left join ks_plan_kont as pk on  pk.id=s.id_ks_plan_kont /*s.rok=pk.rok and s.ksiegi=pk.ksiegi and  s.konto like pk.konto||'%'*/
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
                                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mies then wn else 0 end ),0) as b_wn,
                                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mies then ma else 0 end ),0) as b_ma,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:mies then wn else 0 end ),0) as m_wn,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:mies then ma else 0 end ),0) as m_ma,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<= :mies then wn else 0 end ),0) as p_wn,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<= :mies then ma else 0 end ),0) as p_ma
                                                     from ks_zsz_m
                                                     where  /*  where_oddzial(oddzial::text,':oddzial') and */mc<=:mies and mc>=0  and id_ks_zsz in (select id from ks_zsz where ks_zsz.rok=:_rok and konto ~ ('^'||:p_konto))
                                                     group by id_ks_zsz,mc,rodz
                                                    ) as sm0
                                              group by sm0.id_ks_zsz
                                       ) as sm
                                 on sm.id_ks_zsz=s.id
            	where  s.rok=:_rok and s.ksiegi=:_ksiegi and id_ks_oddzial=:_oddzial and pk.poza_bil=:bil and s.konto ~ ('^'||:p_konto)
            
            
            ";

            // The month query builds its running balance as wn minus ma over every row kind,
            // opening included, for months 0 through :mies. The month turnovers m_wn and m_ma take
            // only 'M' rows of month :mies itself. Plan accounts are matched here by plan id,
            // as in the year query.
            p_select_mc = @"
            
                    select
            			coalesce(sum(sm.m_wn),0) as m_wn,
            	          coalesce(sum(sm.m_ma),0) as m_ma,
            			coalesce(sum(sm.saldo),0) as saldo
            
                             from ks_zsz as s
                             left join ks_plan_kont as pk on  pk.id=s.id_ks_plan_kont
                             join (  select sm0.id_ks_zsz,
            
                                              coalesce(sum(sm0.m_wn),0) as m_wn,
                                              coalesce(sum(sm0.m_ma),0) as m_ma,
            							 coalesce(sum(sm0.saldo),0) as saldo
            
                                              from ( select id_ks_zsz,mc,rodz,
            
                                                            coalesce(sum( case when rodz='M' and mc =:mies then wn else 0 end ),0) as m_wn,
                                                            coalesce(sum( case when rodz='M' and mc =:mies then ma else 0 end ),0) as m_ma,
            										coalesce(sum( wn-ma),0) as saldo
            
                                                     from ks_zsz_m
                                                     where    where_oddzial(oddzial::text,':oddzial') and mc<=:mies and mc>=0  and id_ks_zsz in (select id from ks_zsz where  ks_zsz.rok=:_rok and konto ~ ('^'||:p_konto))
                                                     group by id_ks_zsz,mc,rodz
                                                    ) as sm0
                                              group by sm0.id_ks_zsz
                                       ) as sm
                                 on sm.id_ks_zsz=s.id
            	where  s.rok=:_rok and s.ksiegi=:_ksiegi and id_ks_oddzial=:_oddzial and pk.poza_bil=:bil and s.konto ~ ('^'||:p_konto)
            ";
        }
    }
}
