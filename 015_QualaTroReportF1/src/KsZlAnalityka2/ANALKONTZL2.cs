/*
 * Builds and runs a PostgreSQL query that totals accounting turnover for each account prefix and
 * each calendar month, then loads the result into the report. A82 writes the SQL into the shared
 * synt field and optionally splices the WarSelekt condition into it. It then binds the range
 * fields of the partial class as named parameters and only after that opens and loads the query,
 * so the text must be final before SqlSetCommand.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka2
{
  public partial class ANALKONTZL2 : ReportBase
  {
    public void A82()
    {
      // Each ks_zsz account is paired with every distinct calendar month in the rokKal/mcKal
      // range, giving one row per account prefix and month. The p_ columns are the opening: B rows
      // up to mcb plus M rows before mca. The m_ columns are that month alone, and the n_ columns
      // add months mca through that month to the opening. The closing balance lands on one side:
      // 500 debit against 300 credit gives s_wn 200 and s_ma 0, and equal sides give zero on both.
      synt = (dynamic) "\r\n            select substring(konto for :p32) as konto,\r\n                   modulf1.nazwa_konta_one(substring(konto for :p32)||'|'||rok::text||'|'||ksiegi::text) as nazwa,\r\n                   rm_kal,\r\n                   sum(p_wn) as p_wn, sum(p_ma) as p_ma, sum(m_wn) as m_wn, sum(m_ma) as m_ma,\r\n                   sum(n_wn) as n_wn, sum(n_ma) as n_ma, sum(s_wn) as s_wn, sum(s_ma) as s_ma\r\n            from (\r\n                   select konto,rm_kal,rok,ksiegi,\r\n                          p_wn,p_ma,m_wn,m_ma,p_wn+n_wn as n_wn,p_ma+n_ma as n_ma,\r\n                          case when p_wn+n_wn>p_ma+n_ma then p_wn+n_wn-p_ma-n_ma else 0.00 end as s_wn,\r\n                          case when p_wn+n_wn>p_ma+n_ma then 0.00 else p_ma+n_ma-p_wn-n_wn end as s_ma\r\n                    from (\r\n                          select konto,\r\n                                 rok,ksiegi,\r\n                                 rm_kal,\r\n                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=:mcb then coalesce(m.wn,0.00) else 0.00 end ) +\r\n                                 sum( case when rodz='M' and m.mc>=0 and m.mc< :mca then coalesce(m.wn,0.00) else 0.00 end ) as p_wn,\r\n                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=:mcb then coalesce(m.ma,0.00) else 0.00 end ) +\r\n                                 sum( case when rodz='M' and m.mc>=0 and m.mc< :mca then coalesce(m.ma,0.00) else 0.00 end ) as p_ma,\r\n                                 sum( case when rodz='M' and m.mc =s.mc then coalesce(m.wn,0.00) else 0.00 end ) as m_wn,\r\n                                 sum( case when rodz='M' and m.mc =s.mc then coalesce(m.ma,0.00) else 0.00 end ) as m_ma,\r\n                                 sum( case when rodz='M' and m.mc>=:mca and m.mc<=s.mc then coalesce(m.wn,0.00) else 0.00 end ) as n_wn,\r\n                                 sum( case when rodz='M' and m.mc>=:mca and m.mc<=s.mc then coalesce(m.ma,0.00) else 0.00 end ) as n_ma\r\n                          from ks_zsz_m m\r\n                          right join (\r\n                                       select s.id,rm.mc,rm.rok_kal||'.'||lpad(rm.mc_kal::text,2,'0') as rm_kal   ,s.rok,s.ksiegi,rpad(s.konto,16) as konto\r\n                                       from ks_zsz as s\r\n                                       right join ( select DISTINCT ON (rok_kal,mc_kal) mc,rok_kal,mc_kal\r\n                                                    from ks_zsz_m\r\n                                                    where (rok_kal,mc_kal) between (:rokKala,:mcKala) and (:rokKalb,:mcKalb)\r\n                                                    group by mc,rok_kal,mc_kal\r\n                                                  ) as rm on true\r\n                                       left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)\r\n                                       WHERE (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib) and pk.poza_bil=:pb\r\n                                     ) as s on s.id=id_ks_zsz\r\n                          group by  konto,rm_kal,rok,ksiegi\r\n                    ) x\r\n            ) y\r\n            group by substring(konto for :p32),rm_kal\r\n            order by konto,rm_kal\r\n               ";
      // With an empty WarSelekt, the query is filtered only by the year, book, month and poza_bil
      // ranges.
      if (WarSelekt != "")
      {
        // The uppercase WHERE in the text is the one filtering ks_zsz rows. The extra condition
        // goes first and is joined with AND, so it must be a complete boolean expression over the
        // s, rm and pk columns.
        synt = Replace(synt, "WHERE", "WHERE " + WarSelekt + " AND ");
      }
      SqlSetCommand(synt);
      SqlAddParameter("roka", roka);
      SqlAddParameter("rokb", rokb);
      SqlAddParameter("ksiegia", ksiegia);
      SqlAddParameter("ksiegib", ksiegib);
      SqlAddParameter("mcKala", mcKala);
      SqlAddParameter("rokKala", rokKala);
      SqlAddParameter("mcKalb", mcKalb);
      SqlAddParameter("rokKalb", rokKalb);
      SqlAddParameter("pb", pozabil);
      // Accounts are right-padded to 16 characters, and p32 sets how many leading characters form
      // the grouping key and the name lookup.
      SqlAddParameter("p32", p32);
      SqlAddParameter("mca", mca);
      SqlAddParameter("mcb", mcb);
      SqlOpenQuery(1, null);
      DTVSqlLoad(1, "R", 0, 2);
    }
  }
}
