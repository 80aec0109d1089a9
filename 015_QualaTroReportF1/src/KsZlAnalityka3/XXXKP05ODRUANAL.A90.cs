/*
 * Loads the company row, then builds a per-account, per-calendar-month listing of opening, monthly
 * and cumulative debit/credit amounts with a closing balance. Both queries run in sequence through
 * the shared SqlSetCommand, SqlAddParameter and SqlOpenQuery state. The second query's bounds come
 * from the fields roka, rokb, ksiegia, ksiegib, _mca, _mcb, rokKala and mcKala, and its account
 * filter comes from T[0]; all of these are read when A90 runs.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
  public partial class XXXKP05ODRUANAL : ReportBase
  {
    public void A90()
    {
      SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
      SqlOpenQuery();
      // ReadSelect takes the company result while it is still the current query, because the next
      // SqlSetCommand replaces the command.
      TFirma = ReadSelect();

      // The innermost rm subquery lists each distinct account id, calendar year, calendar month
      // and month mc in ks_zsz_m within (roka,_mca)..(rokb,_mca). A mc_kal below -100 is remapped
      // to -mc_kal+12-100, so -103 becomes 15. The union all branch adds every roka/ksiegia
      // account that has no ks_zsz_m row in calendar month (rokKala,mcKala). Each of those rows is
      // labelled roka plus the zero-padded _mca, so accounts without movement in that month still
      // appear.
      anal =

        "\r\n" +
        "              select rpad(y.konto,16) as konto, nazwa, rm_kal,\r\n" +
        "                     p_wn, p_ma,  m_wn, m_ma,  n_wn, n_ma,  s_wn, s_ma,\r\n" +
        "                     modulf1.konto_space(y.konto::text, pcil::integer[]) as konto_druk\r\n" +
        "              from (\r\n" +
        "                     select s.konto,s.nazwa,s.rm_kal, il_rek, rok,\r\n" +
        "                            p_wn,p_ma,m_wn,m_ma,n_wn,n_ma,\r\n" +
        "                            case when n_wn>n_ma then n_wn-n_ma else 0.00 end as s_wn,\r\n" +
        "                            case when n_wn>n_ma then 0.00 else n_ma-n_wn end as s_ma\r\n" +
        "                     from (\r\n" +
        "                            select s.rm_kal, s.konto,s.nazwa,count(case when m.mc=s.mc then 1 else 0 end) as il_rek,  rok,\r\n" +
        "                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and ((s.rok,m.mc)<(s.rok,s.mc) or (s.rok,m.mc,rodz)=(s.rok,s.mc,'B')) then coalesce(m.wn,0.00) else 0.00 end ) as p_wn,\r\n" +
        "                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and ((s.rok,m.mc)<(s.rok,s.mc) or (s.rok,m.mc,rodz)=(s.rok,s.mc,'B')) then coalesce(m.ma,0.00) else 0.00 end ) as p_ma,\r\n" +
        "                                 sum( case when (s.rok,m.mc,rodz)=(s.rok,s.mc,'M') then coalesce(m.wn,0.00) else 0.00 end ) as m_wn,\r\n" +
        "                                 sum( case when (s.rok,m.mc,rodz)=(s.rok,s.mc,'M') then coalesce(m.ma,0.00) else 0.00 end ) as m_ma,\r\n" +
        "                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and (s.rok,m.mc)<=(s.rok,s.mc) then coalesce(m.wn,0.00) else 0.00 end ) as n_wn,\r\n" +
        "                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and (s.rok,m.mc)<=(s.rok,s.mc) then coalesce(m.ma,0.00) else 0.00 end ) as n_ma\r\n" +
        "                            from ks_zsz_m m\r\n" +
        "                            right join (\r\n" +
        "                                         select s.id, rm.rok_kal||'.'||lpad(rm.mc_kal::text,2,'0') as rm_kal ,s.rok,rm.rok_kal,rm.mc,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa\r\n" +
        "                                         from ks_zsz as s\r\n" +
        "                                         right join (\r\n" +
        "                                                      select DISTINCT ON (id_ks_zsz,m.rok_kal,case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end,m.mc)\r\n" +
        "                                                             id_ks_zsz,m.rok_kal,\r\n" +
        "                                                             case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end as mc_kal,m.mc\r\n" +
        "                                                      from ks_zsz_m m\r\n" +
        "                                                      left join ks_zsz s on s.id=m.id_ks_zsz\r\n" +
        "                                                      where (s.rok,m.mc) between (:roka,:_mca) and (:rokb,:_mcb)\r\n" +
        "                                                      group by m.id_ks_zsz,m.mc,m.rok_kal,m.mc_kal\r\n" +
        "                                                    ) as rm on rm.id_ks_zsz=s.id\r\n" +
        "                                         left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)\r\n" +
        "                                         WHERE (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib)\r\n" +
        "                                         union all\r\n" +
        "                                         select s.id, :roka::text||'.'||lpad(:_mca::text,2,'0') as rm_kal ,s.rok,:rokKala,  :_mca::integer  ,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa\r\n" +
        "                                         from ks_zsz as s\r\n" +
        "                                         left join  ks_zsz_m rm on rm.id_ks_zsz=s.id  and (rm.rok_kal,rm.mc_kal) between (:rokKala,:mcKala) and (:rokKala,:mcKala)\r\n" +
        "                                         left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)\r\n" +
        "                                         WHERE  rm.id is null and (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:roka,:ksiegia)\r\n" +
        "                                       ) as s on true and s.id=id_ks_zsz\r\n" +
        "                            WHERE s.konto~* ('^'||:_konto)\r\n" +
        "                            group by konto, rm_kal, nazwa  ,rok\r\n" +
        "                            order by konto, rm_kal\r\n" +
        "                          ) s\r\n" +
        "                   ) y\r\n" +
        "              left join ( select z.konto as konto,p.rok,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil\r\n" +
        "                          from ( select q.konto as p_konto,rok,ksiegi,comma_concat(ilosc::text) as cil\r\n" +
        "                                 from ( select distinct on (p.konto,p.rok,p.ksiegi,poz_anal)\r\n" +
        "                                               p.rok, p.ksiegi,p.konto as konto, poz_anal,max(a.ilosc) as ilosc\r\n" +
        "                                        from ks_plan_kont p\r\n" +
        "                                        left join ks_struk_kont s on p.id=s.id_ks_plan_kont\r\n" +
        "                                        left join sl_anal a on a.id=s.id_sl_anal\r\n" +
        "                                        where (p.rok,p.ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib)\r\n" +
        "                                        group by p.konto,p.rok,p.ksiegi,poz_anal\r\n" +
        "                                      ) q\r\n" +
        "                                 group by q.konto,rok,ksiegi\r\n" +
        "                               ) p\r\n" +
        "                          left join ks_zsz as z on position(p.p_konto in z.konto)=1 and (z.rok,z.ksiegi)=(p.rok,p.ksiegi)\r\n" +
        "                          where coalesce(z.konto,'-')<>'-'\r\n" +
        "                          group by z.konto,p_konto,p.rok,p.ksiegi,cil\r\n" +
        "                        ) q on trim(q.konto)=trim(y.konto) and q.rok=y.rok\r\n" +
        "              where  ( (p_wn,p_ma,m_wn,m_ma)<>(0.00,0.00,0.00,0.00)\r\n" +
        "                      or\r\n" +
        "                        exists ( select 1\r\n" +
        "                                   from ks_dekret d\r\n" +
        "                                   where (d.rok,d.ksiegi,d.mc) between (:roka,:ksiegia,:_mca) and (:rokb,:ksiegib,:_mcb) and d.konto=trim(y.konto)\r\n" +
        "                                   having     sum(case when d.opera=1 then kwota when opera=3 then -kwota else 0.0 end)=0.00\r\n" +
        "                                          and sum(case when d.opera=2 then kwota when opera=4 then -kwota else 0.0 end)=0.00\r\n" +
        "                                )\r\n" +
        "                     )\r\n" +
        "                     and rm_kal !~ '00$'\r\n" +
        "              order by konto,rm_kal\r\n" +
        "             "

      ;

      // For each account and rm_kal, amounts are summed by month mc against that row's month. The
      // p_ columns take months 0 up to the previous month plus the current month's rodz 'B' rows.
      // The m_ columns take only the current month's rodz 'M' rows, and the n_ columns take months
      // 0 through the current month. The balance lands on one side: n_wn 500 and n_ma 200 give
      // s_wn 300 and s_ma 0, while equal totals give zero on both sides.
      SqlSetCommand(anal);
      SqlAddParameter("roka", roka);
      SqlAddParameter("rokb", rokb);
      // The ledger and year bounds also limit the pcil join. pcil is an int array made of the
      // plan-account prefix length followed by the comma-joined maximum ilosc per poz_anal, and
      // modulf1.konto_space combines it with the account to produce konto_druk.
      SqlAddParameter("ksiegia", ksiegia);
      SqlAddParameter("ksiegib", ksiegib);
      // The month bounds are passed as integers. _mca also becomes the month of the union-all
      // rows, and any row whose rm_kal ends in 00 (calendar month 0) is dropped.
      SqlAddParameter("_mca", ToInt(_mca));
      SqlAddParameter("_mcb", ToInt(_mcb));
      // A between with equal bounds makes mcKala and rokKala select a single calendar month, and
      // that month decides which accounts the union-all branch adds.
      SqlAddParameter("mcKala", mcKala);
      SqlAddParameter("rokKala", rokKala);
      SqlAddParameter("mcKalb", mcKalb);
      SqlAddParameter("rokKalb", rokKalb);
      SqlAddParameter("pb", pozabil);

      // T[0] is prefixed with ^ and matched case-insensitively as a regular expression against the
      // padded account, so 40 keeps only accounts beginning with 40.
      SqlAddParameterT<string>("_konto", T[0]);
      // A row is kept when any p_ or m_ amount is non-zero. It is also kept when the account's
      // ks_dekret postings in the year, ledger and month range net to zero for both opera 1 minus
      // 3 and opera 2 minus 4. With no postings those sums are null and that test fails. Rows are
      // ordered by konto and then rm_kal.
      SqlOpenQuery();
    }
  }
}
