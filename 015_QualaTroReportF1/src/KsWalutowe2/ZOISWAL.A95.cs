/*
 * Builds and runs the query for a currency-ledger statement: monthly movement rows are summed per
 * currency symbol and per account prefix, in two sets of amounts (wn/ma and wnw/maw), and the
 * report columns are then set up. The SQL text is held in s1 and changed by text replacement for
 * an extra selection filter and for one firm setting. Only then is it handed to SqlSetCommand,
 * bound to parameters and opened. Shared fields of the partial class (WarSelekt, idfirm, wersjad,
 * mca, roka, ksiegia, p31, p32, wersja2) steer query and layout, and nar_roczne and orientacja are
 * written back.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe2
{
    /// <summary>
    /// Zestawienie ksiąg walutowych - w PLN
    /// </summary>
    public partial class ZOISWAL : ReportBase
    {
        /// <summary>
        /// The shared fields must be set before the call, because s1 is overwritten here and the
        /// query is opened at once with SqlOpenQuery(0, null).
        /// </summary>
        public void A95()
        {

            // The innermost select groups ks_zszw_m rows up to month :mies. Kind B rows of months
            // 0..mies feed b_*, kind M rows of month mies alone feed m_*, and kind M rows of
            // months 0..mies feed n_*. All-zero groups are dropped before totals are taken per
            // ks_zszw record. Each record gets a closing balance on one side only: with
            // b_wn+n_wn=150 and b_ma+n_ma=230, s_wn=0 and s_ma=80. The outer query sums these per
            // currency and account prefix. HAVING drops groups whose sums are all zero, or null
            // where the left join found no movement.
            this.s1 = @" select
                         symbw,
                         substring(konto for :p31) as konto,
                         nazwa,
                         substring(konto for :p32) as pk_konto,
                         pk_nazwa,
            	        sum(b_wnw),
            	        sum(b_maw),
                         sum(m_wnw),
                         sum(m_maw),
                         sum(n_wnw+b_wnw),
                         sum(n_maw+b_maw),
                         sum(s_wnw),
                         sum(s_maw),
                         sum(b_wn),
                         sum(b_ma),
                         sum(m_wn),
                         sum(m_ma),
                         sum(n_wn+b_wn),
                         sum(n_ma+b_ma),
                         sum(s_wn),
                         sum(s_ma)
            from (
                  select s.rok as rok,
                         rpad(s.konto,16) as konto,
                         modulf1.nazwa_konta(substring(s.konto from 1 for :p31)::varchar,s.rok::int2,s.ksiegi) as nazwa,
                         pk.konto as pk_konto,
                         modulf1.nazwa_konta(substring(s.konto from 1 for :p32)::varchar,s.rok::int2,s.ksiegi) as pk_nazwa,
                         pk.poza_bil as pk_poza_bil,
                         sm.b_wn as b_wn, sm.b_ma as b_ma,
                         sm.m_wn as m_wn, sm.m_ma as m_ma,
                         sm.n_wn as n_wn, sm.n_ma as n_ma,
                         case when (sm.b_wn+sm.n_wn)>(sm.b_ma+sm.n_ma) then +(sm.b_wn+sm.n_wn)-(sm.b_ma+sm.n_ma) else 0 end as s_wn,
                         case when (sm.b_wn+sm.n_wn)<(sm.b_ma+sm.n_ma) then -(sm.b_wn+sm.n_wn)+(sm.b_ma+sm.n_ma) else 0 end as s_ma,
                         s.ksiegi,
            	        sm.b_wnw as b_wnw, sm.b_maw as b_maw,
                         sm.m_wnw as m_wnw, sm.m_maw as m_maw,
                         sm.n_wnw as n_wnw, sm.n_maw as n_maw,
                         case when (sm.b_wnw+sm.n_wnw)>(sm.b_maw+sm.n_maw) then +(sm.b_wnw+sm.n_wnw)-(sm.b_maw+sm.n_maw) else 0 end as s_wnw,
                         case when (sm.b_wnw+sm.n_wnw)<(sm.b_maw+sm.n_maw) then -(sm.b_wnw+sm.n_wnw)+(sm.b_maw+sm.n_maw) else 0 end as s_maw,
                         rpad(wal.symbw,3) as symbw
                         from ks_zszw       as s
            		   left join ks_waluta wal on wal.id=s.id_ks_waluta
                         left join ks_plan_kont as pk on  s.rok=pk.rok and s.ksiegi=pk.ksiegi and position(pk.konto in s.konto)=1
                         left join (  select sm0.id_ks_zszw,
                                              coalesce(sum(sm0.b_wn),0) as b_wn,
                                              coalesce(sum(sm0.b_ma),0) as b_ma,
                                              coalesce(sum(sm0.m_wn),0) as m_wn,
                                              coalesce(sum(sm0.m_ma),0) as m_ma,
                                              coalesce(sum(sm0.n_wn),0) as n_wn,
                                              coalesce(sum(sm0.n_ma),0) as n_ma,
            				  			coalesce(sum(sm0.b_wnw),0) as b_wnw,
                                              coalesce(sum(sm0.b_maw),0) as b_maw,
                                              coalesce(sum(sm0.m_wnw),0) as m_wnw,
                                              coalesce(sum(sm0.m_maw),0) as m_maw,
                                              coalesce(sum(sm0.n_wnw),0) as n_wnw,
                                              coalesce(sum(sm0.n_maw),0) as n_maw
                                              from ( select id_ks_zszw,mc,rodz,
                                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mies then wn else 0 end ),0) as b_wn,
                                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mies then ma else 0 end ),0) as b_ma,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:mies then wn else 0 end ),0) as m_wn,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:mies then ma else 0 end ),0) as m_ma,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<=:mies then wn else 0 end ),0) as n_wn,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<=:mies then ma else 0 end ),0) as n_ma,
            										coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mies then wnw else 0 end ),0) as b_wnw,
                                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mies then maw else 0 end ),0) as b_maw,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:mies then wnw else 0 end ),0) as m_wnw,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:mies then maw else 0 end ),0) as m_maw,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<=:mies then wnw else 0 end ),0) as n_wnw,
                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<=:mies then maw else 0 end ),0) as n_maw
                                                     from ks_zszw_m
                                                     where mc<=:mies  and mc>=0
                                                     group by id_ks_zszw,mc,rodz
                                                    ) as sm0
                                              where    sm0.b_wn <>0 or sm0.b_ma <>0 or sm0.n_wn <>0 or sm0.n_ma <>0 or sm0.m_wn <>0 or sm0.m_ma <>0
                                                    or sm0.b_wnw<>0 or sm0.b_maw<>0 or sm0.n_wnw<>0 or sm0.n_maw<>0 or sm0.m_wnw<>0 or sm0.m_maw<>0
                                              group by sm0.id_ks_zszw
                                       ) as sm
                                 on sm.id_ks_zszw=s.id
                 where (s.rok,s.ksiegi)=(:roke::int2,:ksiegi::int2)
            ) s
            WHERE (rok,ksiegi)=(:roke::int2,:ksiegi::int2)
            group by symbw, substring(konto for :p31), nazwa, substring(konto for :p32), pk_nazwa
            HAVING sum(b_wnw)<>0 or sum(b_maw)<>0 or sum(m_wnw)<>0 or sum(m_maw)<>0 or sum(s_wnw)<>0 or sum(s_maw)<>0
                or sum(b_wn)<>0  or sum(b_ma)<>0  or sum(m_wn)<>0  or sum(m_ma)<>0  or sum(s_wn)<>0  or sum(s_ma)<>0
            order by konto,symbw
                ";

            // The outer filter is the only one written as upper-case WHERE, and it acts on the
            // derived table s, so WarSelekt must be a condition on its columns (rok, konto, nazwa,
            // symbw and the others). An empty string adds nothing.
            if (WarSelekt != "")
            {
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            }
            // For idfirm "WPK" with wersjad false, the monthly rows come from ks_zszw_md instead.
            // The name ks_zszw_m occurs once, in the innermost FROM, so only that source changes.
            if (idfirm == "WPK" && wersjad == false)
            {
                s1 = Replace(s1, "ks_zszw_m", "ks_zszw_md");
            }

            // All text changes must be finished before this call, because the command text is
            // fixed here and the parameters are added to it afterwards.
            SqlSetCommand(s1);

            // mca is the closing month. With mca=3, the b_* and n_* columns cover months 0 to 3
            // and the m_* columns month 3 only. roka and ksiegia are cast to int2 inside the
            // query.
            SqlAddParameter("mies", mca);
            SqlAddParameter("roke", roka);
            SqlAddParameter("ksiegi", ksiegia);

            // p31 sets the length of the grouped account prefix and p32 the length of the parent
            // prefix. With p31=3, an account "201-01" is padded to 16 characters and reported
            // under "201".
            SqlAddParameter("p31", p31);
            SqlAddParameter("p32", p32);

            SqlOpenQuery(0, null);

            // Label for the columns that hold n_* plus b_* sums.
            nar_roczne = "narast.+ BO";

            // Positions 3 and 4 are hidden in both the "p" and "P" sets.
            ColumnHide("p", 3);
            ColumnHide("p", 4);

            ColumnHide("P", 3);
            ColumnHide("P", 4);

            // With wersja2, positions 5 and 6 are hidden as well, in both sets.
            if (wersja2)
            {
                ColumnHide("p", 5);
                ColumnHide("p", 6);

                ColumnHide("P", 5);
                ColumnHide("P", 6);
            }


            // The page orientation comes from the "p21" setting and is kept in orientacja.
            orientacja = SetOrientation("p21");

        }
    }
}
