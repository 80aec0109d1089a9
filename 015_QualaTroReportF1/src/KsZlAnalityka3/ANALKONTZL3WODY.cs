/*
 * Builds a PostgreSQL query and stores it as text in the inherited field sxxx; nothing is run
 * here. The query first collects every distinct calendar period in the requested range. Then, for
 * each account and period, it sums the wn and ma columns of every ks_zsz_m row up to that period.
 * Callers must bind :roka, :mca, :rokb, :mcb and :pb.
 */
using System.Linq;
using QualaTro.Algor;


namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class ANALKONTZL3WODY : ReportBase
    {
        /// <summary>
        /// Subquery rm gives one row per period. An mc_kal below -100 is mapped to -mc_kal+12-100,
        /// so -103 becomes 15, and rm_kal is rok_kal, a dot, then that month padded to two digits.
        /// The p_ sums cover months from 0 up to before rm.mc, plus rodz 'B' rows of that same
        /// period. The m_ sums take only rodz 'M' rows of rm.mc, and the n_ sums take every month
        /// from 0 through rm.mc. An account counts only if its konto starts with a ks_plan_kont
        /// konto of the same rok and ksiegi with matching poza_bil.
        /// </summary>
        public void A28()
        {
            //A28
            sxxx =
@"
                          select s.konto, rm_kal,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and ((s.rok,m.mc)<(s.rok,rm.mc) or (s.rok,m.rok_kal,m.mc,rodz)=(s.rok,rm.rok_kal,rm.mc,'B')) then coalesce(m.wn,0.00) else 0.00 end ) as p_wn,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and ((s.rok,m.mc)<(s.rok,rm.mc) or (s.rok,m.rok_kal,m.mc,rodz)=(s.rok,rm.rok_kal,rm.mc,'B')) then coalesce(m.ma,0.00) else 0.00 end ) as p_ma,
                                 sum( case when (s.rok,m.mc,rodz)=(s.rok,rm.mc,'M') then coalesce(m.wn,0.00) else 0.00 end ) as m_wn,
                                 sum( case when (s.rok,m.mc,rodz)=(s.rok,rm.mc,'M') then coalesce(m.ma,0.00) else 0.00 end ) as m_ma,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and (s.rok,m.mc)<=(s.rok,rm.mc) then coalesce(m.wn,0.00) else 0.00 end ) as n_wn,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and (s.rok,m.mc)<=(s.rok,rm.mc) then coalesce(m.ma,0.00) else 0.00 end ) as n_ma
                          from (  select distinct on (m.rok_kal,case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end,m.mc)
                                         m.rok_kal, m.mc_kal, m.mc,
                                         m.rok_kal||'.'||lpad((case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end)::text,2,'0') as rm_kal
                                  from ks_zsz_m m
                                  left join ks_zsz s on s.id=m.id_ks_zsz
                                  where (s.rok,m.mc) between (:roka,:mca) and (:rokb,:mcb)
                                ) as rm
                          join ks_zsz_m m on (m.rok_kal,case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end ) <= (rm.rok_kal,case when rm.mc_kal<-100 then -rm.mc_kal+12-100 else rm.mc_kal end)
                          left join ks_zsz s on s.id=m.id_ks_zsz
                          WHERE true  and exists (select 1 from ks_plan_kont pk where position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi and pk.poza_bil=:pb)
                          group by s.konto,rm_kal
                          order by s.konto,rm_kal ";

        }// A28
    }
}
