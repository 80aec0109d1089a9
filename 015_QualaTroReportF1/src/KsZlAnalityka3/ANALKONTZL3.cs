/*
 * Builds, without running it, a PostgreSQL query that totals debit (wn) and credit (ma) amounts
 * per account for each calendar period found between (:roka,:mca) and (:rokb,:mcb). A28 only
 * stores the text in sxxx; parameters :roka, :mca, :rokb, :mcb and :pb are placeholders bound
 * elsewhere.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class ANALKONTZL3 : ReportBase
    {

/// <summary>
/// Call before the query in sxxx is executed, since it overwrites that field.
/// </summary>
public void A28()
{
    // mc_kal below -100 becomes -mc_kal+12-100, so -101 gives 13, before periods are ordered and
    // labelled. Prefix p_ sums months 0 to rm.mc-1 plus 'B' rows of the exact period, m_ sums 'M'
    // rows of month rm.mc, and n_ sums months 0 to rm.mc inclusive.
    sxxx = @"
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
