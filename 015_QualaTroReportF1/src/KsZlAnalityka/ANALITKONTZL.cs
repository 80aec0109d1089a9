/*
 * Builds one parametrized SQL query and runs it to give debit and credit totals for each account
 * prefix and calendar month. The totals are the opening balance, the month's turnover, the running
 * balance and the closing balance. The query crosses every account in the selected year and book
 * range with every month in the calendar range. It then adds up the matching month entries and
 * groups the result by the first :p32 characters of the account. Fields such as roka, mcKala, p32
 * and WarSelekt must be set before A82 is called.
 */
using QualaTro.Algor;
using QualaTro.Report.F1.KsZlAnalityka;

//************************************************************************************************
namespace QualaTro.Report.F1.KsZlAnalityka
//************************************************************************************************
{
    /// <summary>
    /// "Analityka kont" po zakończeniu miesiąca
    /// </summary>
    public partial class ANALITKONTZL : ReportBase
    //********************************************************
    {
        /// <summary>
        ///   konstruowanie tekstu zapytania
        /// </summary>
        public void A82()
        {
            // The opening balance adds rows of kind B up to month :mcb and rows of kind M before
            // :mca. Turnover from :mca up to the row's month is then added to it, so n_wn and n_ma
            // are running totals. The closing balance nets those totals onto one side. For
            // example, p_wn=100, p_ma=30, turnover Wn 50 and Ma 40 give n_wn=150, n_ma=70, s_wn=80
            // and s_ma=0. Equal sides give zero on both. The right join keeps accounts that have
            // no entries, and the coalesce calls turn their sums into 0.00.
            synt = @"
            select substring(konto for :p32) as konto,
                   modulf1.nazwa_konta_one(substring(konto for :p32)||'|'||rok::text||'|'||ksiegi::text) as nazwa,
                   rm_kal,
                   sum(p_wn) as p_wn, sum(p_ma) as p_ma, sum(m_wn) as m_wn, sum(m_ma) as m_ma,
                   sum(n_wn) as n_wn, sum(n_ma) as n_ma, sum(s_wn) as s_wn, sum(s_ma) as s_ma
            from (
                   select konto,rm_kal,rok,ksiegi,
                          p_wn,p_ma,m_wn,m_ma,p_wn+n_wn as n_wn,p_ma+n_ma as n_ma,
                          case when p_wn+n_wn>p_ma+n_ma then p_wn+n_wn-p_ma-n_ma else 0.00 end as s_wn,
                          case when p_wn+n_wn>p_ma+n_ma then 0.00 else p_ma+n_ma-p_wn-n_wn end as s_ma
                    from (
                          select konto,
                                 rok,ksiegi,
                                 rm_kal,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=:mcb then coalesce(m.wn,0.00) else 0.00 end ) +
                                 sum( case when rodz='M' and m.mc>=0 and m.mc< :mca then coalesce(m.wn,0.00) else 0.00 end ) as p_wn,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=:mcb then coalesce(m.ma,0.00) else 0.00 end ) +
                                 sum( case when rodz='M' and m.mc>=0 and m.mc< :mca then coalesce(m.ma,0.00) else 0.00 end ) as p_ma,
                                 sum( case when rodz='M' and m.mc =s.mc then coalesce(m.wn,0.00) else 0.00 end ) as m_wn,
                                 sum( case when rodz='M' and m.mc =s.mc then coalesce(m.ma,0.00) else 0.00 end ) as m_ma,
                                 sum( case when rodz='M' and m.mc>=:mca and m.mc<=s.mc then coalesce(m.wn,0.00) else 0.00 end ) as n_wn,
                                 sum( case when rodz='M' and m.mc>=:mca and m.mc<=s.mc then coalesce(m.ma,0.00) else 0.00 end ) as n_ma
                          from ks_zsz_m m
                          right join (
                                       select s.id,rm.mc,rm.rok_kal||'.'||lpad(rm.mc_kal::text,2,'0') as rm_kal   ,s.rok,s.ksiegi,rpad(s.konto,16) as konto
                                       from ks_zsz as s
                                       right join ( select DISTINCT ON (rok_kal,mc_kal) mc,rok_kal,mc_kal
                                                    from ks_zsz_m
                                                    where (rok_kal,mc_kal) between (:rokKala,:mcKala) and (:rokKalb,:mcKalb)
                                                    group by mc,rok_kal,mc_kal
                                                  ) as rm on true
                                       left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                       WHERE (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib) and pk.poza_bil=:pb
                                     ) as s on s.id=id_ks_zsz
                          group by  konto,rm_kal,rok,ksiegi
                    ) x
            ) y
            group by substring(konto for :p32),rm_kal
            order by konto,rm_kal
               ";


            // The extra condition is inserted by replacing the text WHERE, which appears in
            // capitals only in the account filter. Because it is ANDed there, it can use the
            // aliases s and pk. An empty WarSelekt leaves the query unchanged.
            if( WarSelekt != "" ) synt = Replace( synt, "WHERE", "WHERE " + WarSelekt + " AND " );

            SqlSetCommand( synt );
            // Year and book bounds are compared as pairs, so (roka,ksiegia) to (rokb,ksiegib) is a
            // lexicographic range, not two separate ranges.
            SqlAddParameter( "roka", roka );
            SqlAddParameter( "rokb", rokb );
            SqlAddParameter( "ksiegia", ksiegia );
            SqlAddParameter( "ksiegib", ksiegib );
            // Calendar bounds are likewise compared as (year, month) pairs.
            SqlAddParameter( "mcKala", mcKala );
            SqlAddParameter( "rokKala", rokKala );
            SqlAddParameter( "mcKalb", mcKalb );
            SqlAddParameter( "rokKalb", rokKalb );
            SqlAddParameter( "pb", pozabil );
            // p32 sets how many leading characters of the padded account number form one group.
            SqlAddParameter( "p32", p32 );
            SqlAddParameter( "mca", mca );
            SqlAddParameter( "mcb", mcb );

            // Index 1 links this open call to the load below.
            SqlOpenQuery( 1 );
            DTVSqlLoad( 1, "R", 0, 2 );

        }//void A82()

    }//public partial class ANALITKONTZL : ReportBase
     //********************************************************
}
