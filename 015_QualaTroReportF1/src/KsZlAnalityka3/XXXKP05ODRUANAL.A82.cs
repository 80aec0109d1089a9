/*
 * Loads a per-prefix summary of account turnovers into the report's R tables. A82 builds a query
 * that sums opening, monthly and cumulative debit and credit per account and calendar label, then
 * nets the cumulative pair into a one-sided balance. It regroups the rows by the first p32
 * characters of the account. It then binds fields filled by A00, runs the query on slot 1 and
 * loads the rows under "R".
 */
namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class XXXKP05ODRUANAL : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Raw tool-strip value of the start month, set by A00 and converted by A90 through ToInt.
        /// A82 binds mcKala to :_mca instead of this field.
        /// </summary>
        private object _mca;
        /// <summary>
        /// End-month counterpart of _mca, read from KP05O_mc_kal2. A82 likewise binds mcKalb in its
        /// place.
        /// </summary>
        private object _mcb;

        /// <summary>
        /// Needs roka, rokb, ksiegia, ksiegib, rokKala, mcKala, mcKalb, p32 and T set beforehand,
        /// as A00 does before its RunAlgor calls.
        /// </summary>
        public void A82()
        {
          // p32 sets the grouping prefix: with p32 3, an account 201-05 groups under 201, and with
          // 0 every account falls under the empty prefix. An mc_kal below -100 maps to
          // -mc_kal+12-100, so -102 gives 14. s_wn and s_ma net n_wn against n_ma, so 120 and 450
          // give s_wn 0 and s_ma 330. The union branch adds a row, labelled rokKala and a
          // two-digit mcKala, for each account of year roka and book ksiegia that has no ks_zsz_m
          // row at that calendar month.
          synt = @"
            select substring(konto for :p32) as konto,
                   modulf1.nazwa_konta_one(substring(konto for :p32)||'|'||:roka::text||'|'||:ksiegia::text) as nazwa,
                   rm_kal,
                   sum(p_wn) as p_wn, sum(p_ma) as p_ma, sum(m_wn) as m_wn, sum(m_ma) as m_ma,
                   sum(n_wn) as n_wn, sum(n_ma) as n_ma, sum(s_wn) as s_wn, sum(s_ma) as s_ma
            from (
                     select konto,rm_kal,
                          p_wn,p_ma,m_wn,m_ma,n_wn,n_ma,
                          case when n_wn>n_ma then n_wn-n_ma else 0.00 end as s_wn,
                          case when n_wn>n_ma then 0.00 else n_ma-n_wn end as s_ma
                     from (
                            select s.rm_kal, s.konto,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and ((s.rok,m.mc)<(s.rok,s.mc) or (s.rok,m.mc,rodz)=(s.rok,s.mc,'B')) then coalesce(m.wn,0.00) else 0.00 end ) as p_wn,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and ((s.rok,m.mc)<(s.rok,s.mc) or (s.rok,m.mc,rodz)=(s.rok,s.mc,'B')) then coalesce(m.ma,0.00) else 0.00 end ) as p_ma,
                                 sum( case when (s.rok,m.mc,rodz)=(s.rok,s.mc,'M') then coalesce(m.wn,0.00) else 0.00 end ) as m_wn,
                                 sum( case when (s.rok,m.mc,rodz)=(s.rok,s.mc,'M') then coalesce(m.ma,0.00) else 0.00 end ) as m_ma,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and (s.rok,m.mc)<=(s.rok,s.mc) then coalesce(m.wn,0.00) else 0.00 end ) as n_wn,
                                 sum( case when (s.rok,m.mc)>=(s.rok,0) and (s.rok,m.mc)<=(s.rok,s.mc) then coalesce(m.ma,0.00) else 0.00 end ) as n_ma
                            from ks_zsz_m m
                            right join (
                                         select s.id, rm.rok_kal||'.'||lpad(rm.mc_kal::text,2,'0') as rm_kal ,s.rok,rm.rok_kal,rm.mc,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa
                                         from ks_zsz as s
                                         right join (
                                                      select DISTINCT ON (id_ks_zsz,m.rok_kal,case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end,m.mc)
                                                             id_ks_zsz,m.rok_kal,
                                                             case when m.mc_kal<-100 then -m.mc_kal+12-100 else m.mc_kal end as mc_kal,m.mc
                                                      from ks_zsz_m m
                                                      left join ks_zsz s on s.id=m.id_ks_zsz
                                                      where (s.rok,m.mc) between (:roka,:_mca) and (:rokb,:_mcb)
                                                      group by m.id_ks_zsz,m.mc,m.rok_kal,m.mc_kal
                                                    ) as rm on rm.id_ks_zsz=s.id
                                         left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                         WHERE (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib)
                                         union all
                                         select s.id, :rokKala::text||'.'||lpad(:mcKala::text,2,'0') as rm_kal ,s.rok,:rokKala,  :_mca::integer  ,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa
                                         from ks_zsz as s
                                         left join  ks_zsz_m rm on rm.id_ks_zsz=s.id  and (rm.rok_kal,rm.mc_kal) between (:rokKala,:mcKala) and (:rokKala,:mcKala)
                                         left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                         WHERE  rm.id is null and (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:roka,:ksiegia)
                                       ) as s on true and s.id=id_ks_zsz
                            WHERE  s.konto ~* ('^'||:_konto)
                            group by konto, rm_kal
                            order by konto, rm_kal
                    ) x
            ) y
            group by substring(konto for :p32),rm_kal
            order by konto,rm_kal
               ";
            SqlSetCommand(synt);
            // Placeholders are matched by name, so each binding must keep the spelling used in
            // synt.
            SqlAddParameter("roka", roka);
            SqlAddParameter("rokb", rokb);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);
            SqlAddParameter("mcKala", mcKala);
            SqlAddParameter("rokKala", rokKala);
            SqlAddParameter("mcKalb", mcKalb);
            SqlAddParameter("rokKalb", rokKalb);
            // :_mca and :_mcb take the calendar months mcKala and mcKalb rather than the raw
            // tool-strip values, so the range filter compares ks_zsz_m.mc with calendar months.
            SqlAddParameter("_mca", mcKala);
            SqlAddParameter("_mcb", mcKalb);
            SqlAddParameter("pb", pozabil);
            // p32 is both the substring length and the regroup key. PostgreSQL rejects a negative
            // substring length, so it must be zero or more.
            SqlAddParameter("p32", p32);
            // T[0] is bound as a string and prefixed with '^' under ~*, so it matches
            // case-insensitively as a regex at the start of the padded account.
            SqlAddParameterT<string>("_konto", T[0]);
            // Runs on slot 1, apart from the slot 0 used by the calendar lookups in A00.
            SqlOpenQuery(1, null);
            // Loads the slot 1 rows under "R". A00 later clears every table matching R* through
            // DTVRemove, after t1 has been sorted.
            DTVSqlLoad(1, "R", 0, 2);
        }
    }
}
