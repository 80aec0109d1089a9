/*
 * Builds the text of a SQL query that, for each account and calendar period, sums ks_zsz_m amounts
 * into three column pairs. A28 only stores the text in the field sxxx and runs nothing; the
 * parameters :roka, :mca, :rokb, :mcb and :pb stay unbound.
 */
namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class xxxxANALKONTZL3 : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Each call overwrites sxxx, replacing any earlier query text.
        /// </summary>
        public void A28()
        {
            // Periods come from rows with (s.rok, m.mc) between (:roka,:mca) and (:rokb,:mcb);
            // mc_kal below -100 maps to -mc_kal+12-100, so -101 gives 13. Each period joins all
            // rows up to it. p_* sums months before rm.mc plus that month's rodz 'B' rows, m_*
            // only that month's rodz 'M' rows, and n_* months 0 through rm.mc. Accounts count only
            // if a ks_plan_kont row with the same rok and ksiegi, and poza_bil equal to :pb, holds
            // a prefix of the account.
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
        }
    }
}
