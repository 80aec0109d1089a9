/*
 * Builds and runs a per-currency account statement query for one year and ledger set, summing each
 * account's rows of kind B and M up to a chosen month in both the wn/ma columns and their
 * w-suffixed counterparts. A90 assembles the SQL in s1 and may narrow it with WarSelekt or, for
 * firm WPK without wersjad, switch the monthly table. It then binds parameters and opens the query
 * through the ReportBase helpers, in the order set command, add parameters, open.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe2
{
	public partial class ZOISWAL : ReportBase
	{
		/// <summary>
		/// Returns nothing: it leaves its result in the query opened by SqlOpenQuery and reads
		/// WarSelekt, idfirm, wersjad, mca, roka, ksiegia, p31 and p32 from class state.
		/// </summary>
		public void A90()
		{
			// The innermost query sums ks_zszw_m per record, month and kind for months 0 to :mies:
			// kind B up to :mies goes to b_*, kind M in exactly :mies to m_*, kind M up to :mies
			// to n_*; all-zero groups are dropped and the rest are summed per record. s_wn or s_ma
			// holds the net of b plus n on the larger side, e.g. b_wn 100, n_wn 50, b_ma 30, n_ma
			// 40 gives 150 against 70, so s_wn 80 and s_ma 0. The outer query groups by currency
			// and account prefixes and drops groups whose sums are all zero or NULL.
			s1 =   " select\r\n"
				 + "                         symbw,\r\n"
				 + "                         substring(konto for :p31) as konto,\r\n"
				 + "                         nazwa,\r\n"
				 + "                         substring(konto for :p32) as pk_konto,\r\n"
				 + "                         pk_nazwa,\r\n"
				 + "            \t        sum(b_wnw),\r\n"
				 + "            \t        sum(b_maw),\r\n"
				 + "                         sum(m_wnw),\r\n"
				 + "                         sum(m_maw),\r\n"
				 + "                         sum(n_wnw),\r\n"
				 + "                         sum(n_maw),\r\n"
				 + "                         sum(s_wnw),\r\n"
				 + "                         sum(s_maw),\r\n"
				 + "                         sum(b_wn),\r\n"
				 + "                         sum(b_ma),\r\n"
				 + "                         sum(m_wn),\r\n"
				 + "                         sum(m_ma),\r\n"
				 + "                         sum(n_wn),\r\n"
				 + "                         sum(n_ma),\r\n"
				 + "                         sum(s_wn),\r\n"
				 + "                         sum(s_ma)\r\n"
				 + "            from (\r\n"
				 + "                  select s.rok as rok,\r\n"
				 + "                         rpad(s.konto,16) as konto,\r\n"
				 + "                         modulf1.nazwa_konta(substring(s.konto from 1 for :p31)::varchar,s.rok::int2,s.ksiegi) as nazwa,\r\n"
				 + "                         pk.konto as pk_konto,\r\n"
				 + "                         modulf1.nazwa_konta(substring(s.konto from 1 for :p32)::varchar,s.rok::int2,s.ksiegi) as pk_nazwa,\r\n"
				 + "                         pk.poza_bil as pk_poza_bil,\r\n"
				 + "                         sm.b_wn as b_wn, sm.b_ma as b_ma,\r\n"
				 + "                         sm.m_wn as m_wn, sm.m_ma as m_ma,\r\n"
				 + "                         sm.n_wn as n_wn, sm.n_ma as n_ma,\r\n"
				 + "                         case when (sm.b_wn+sm.n_wn)>(sm.b_ma+sm.n_ma) then +(sm.b_wn+sm.n_wn)-(sm.b_ma+sm.n_ma) else 0 end as s_wn,\r\n"
				 + "                         case when (sm.b_wn+sm.n_wn)<(sm.b_ma+sm.n_ma) then -(sm.b_wn+sm.n_wn)+(sm.b_ma+sm.n_ma) else 0 end as s_ma,\r\n"
				 + "                         s.ksiegi,\r\n"
				 + "            \t        sm.b_wnw as b_wnw, sm.b_maw as b_maw,\r\n"
				 + "                         sm.m_wnw as m_wnw, sm.m_maw as m_maw,\r\n"
				 + "                         sm.n_wnw as n_wnw, sm.n_maw as n_maw,\r\n"
				 + "                         case when (sm.b_wnw+sm.n_wnw)>(sm.b_maw+sm.n_maw) then +(sm.b_wnw+sm.n_wnw)-(sm.b_maw+sm.n_maw) else 0 end as s_wnw,\r\n"
				 + "                         case when (sm.b_wnw+sm.n_wnw)<(sm.b_maw+sm.n_maw) then -(sm.b_wnw+sm.n_wnw)+(sm.b_maw+sm.n_maw) else 0 end as s_maw,\r\n"
				 + "                         rpad(wal.symbw,3) as symbw\r\n"
				 + "                         from ks_zszw       as s\r\n"
				 + "            \t\t   left join ks_waluta wal on wal.id=s.id_ks_waluta\r\n"
				 + "                         left join ks_plan_kont as pk on  s.rok=pk.rok and s.ksiegi=pk.ksiegi and position(pk.konto in s.konto)=1\r\n"
				 + "                         left join (  select sm0.id_ks_zszw,\r\n"
				 + "                                              coalesce(sum(sm0.b_wn),0) as b_wn,\r\n"
				 + "                                              coalesce(sum(sm0.b_ma),0) as b_ma,\r\n"
				 + "                                              coalesce(sum(sm0.m_wn),0) as m_wn,\r\n"
				 + "                                              coalesce(sum(sm0.m_ma),0) as m_ma,\r\n"
				 + "                                              coalesce(sum(sm0.n_wn),0) as n_wn,\r\n"
				 + "                                              coalesce(sum(sm0.n_ma),0) as n_ma,\r\n"
				 + "            \t\t\t\t  \t\t\tcoalesce(sum(sm0.b_wnw),0) as b_wnw,\r\n"
				 + "                                              coalesce(sum(sm0.b_maw),0) as b_maw,\r\n"
				 + "                                              coalesce(sum(sm0.m_wnw),0) as m_wnw,\r\n"
				 + "                                              coalesce(sum(sm0.m_maw),0) as m_maw,\r\n"
				 + "                                              coalesce(sum(sm0.n_wnw),0) as n_wnw,\r\n"
				 + "                                              coalesce(sum(sm0.n_maw),0) as n_maw\r\n"
				 + "                                              from ( select id_ks_zszw,mc,rodz,\r\n"
				 + "                                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mies then wn else 0 end ),0) as b_wn,\r\n"
				 + "                                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mies then ma else 0 end ),0) as b_ma,\r\n"
				 + "                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:mies then wn else 0 end ),0) as m_wn,\r\n"
				 + "                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:mies then ma else 0 end ),0) as m_ma,\r\n"
				 + "                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<=:mies then wn else 0 end ),0) as n_wn,\r\n"
				 + "                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<=:mies then ma else 0 end ),0) as n_ma,\r\n"
				 + "            \t\t\t\t\t\t\t\t\t\tcoalesce(sum( case when rodz='B' and mc>=0 and mc<=:mies then wnw else 0 end ),0) as b_wnw,\r\n"
				 + "                                                            coalesce(sum( case when rodz='B' and mc>=0 and mc<=:mies then maw else 0 end ),0) as b_maw,\r\n"
				 + "                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:mies then wnw else 0 end ),0) as m_wnw,\r\n"
				 + "                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc =:mies then maw else 0 end ),0) as m_maw,\r\n"
				 + "                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<=:mies then wnw else 0 end ),0) as n_wnw,\r\n"
				 + "                                                            coalesce(sum( case when rodz='M' and mc>=0 and mc<=:mies then maw else 0 end ),0) as n_maw\r\n"
				 + "                                                     from ks_zszw_m\r\n"
				 + "                                                     where mc<=:mies  and mc>=0\r\n"
				 + "                                                     group by id_ks_zszw,mc,rodz\r\n"
				 + "                                                    ) as sm0\r\n"
				 + "                                              where    sm0.b_wn <>0 or sm0.b_ma <>0 or sm0.n_wn <>0 or sm0.n_ma <>0 or sm0.m_wn <>0 or sm0.m_ma <>0\r\n"
				 + "                                                    or sm0.b_wnw<>0 or sm0.b_maw<>0 or sm0.n_wnw<>0 or sm0.n_maw<>0 or sm0.m_wnw<>0 or sm0.m_maw<>0\r\n"
				 + "                                              group by sm0.id_ks_zszw\r\n"
				 + "                                       ) as sm\r\n"
				 + "                                 on sm.id_ks_zszw=s.id\r\n"
				 + "             where (s.rok,s.ksiegi)=(:roke::int2,:ksiegi::int2)\r\n"
				 + "            ) s\r\n"
				 + "            WHERE (rok,ksiegi)=(:roke::int2,:ksiegi::int2)\r\n"
				 + "            group by symbw, substring(konto for :p31), nazwa, substring(konto for :p32), pk_nazwa\r\n"
				 + "            HAVING sum(b_wnw)<>0 or sum(b_maw)<>0 or sum(m_wnw)<>0 or sum(m_maw)<>0 or sum(n_wnw)<>0 or sum(n_maw)<>0\r\n"
				 + "                or sum(b_wn)<>0  or sum(b_ma)<>0  or sum(m_wn)<>0  or sum(m_ma)<>0  or sum(n_wn)<>0  or sum(n_ma)<>0\r\n"
				 + "            order by konto,symbw\r\n"
				 + "                ";
			if (WarSelekt != "")
			{
				// string.Replace is case-sensitive, so only the single upper-case WHERE of the
				// outer query matches and the lower-case inner clauses stay as they are. The
				// condition is therefore written against outer columns such as rok, ksiegi, symbw
				// and konto padded to 16, giving WHERE cond AND (rok,ksiegi)=...
				s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
			}
			// Any other firm code, or wersjad true, keeps the ks_zszw_m source.
			if (idfirm == "WPK" && wersjad == false)
			{
				// In this SQL the text ks_zszw_m occurs only as the monthly table name, since the
				// other ks_zszw names are not followed by _m. This runs after the WarSelekt
				// insertion, so the same text inside that condition is renamed too.
				s1 = s1.Replace("ks_zszw_m", "ks_zszw_md");
			}
			// The command must hold the final text before parameters are added and the query is
			// opened.
			SqlSetCommand(s1);
			// Names are given without the colon used in the SQL; :mies is the inclusive upper
			// month bound and the exact month for the m_ columns.
			SqlAddParameter("mies", mca);
			// roke and ksiegi are cast to int2 in the SQL and filter both the inner and the outer
			// query.
			SqlAddParameter("roke", roka);
			SqlAddParameter("ksiegi", ksiegia);
			// p31 and p32 are character counts that cut the padded account number into the grouped
			// account and the higher-level account, and each also cuts the account passed to
			// nazwa_konta for that level's name.
			SqlAddParameter("p31", p31);
			SqlAddParameter("p32", p32);
			SqlOpenQuery();
			// Set only after the query has opened, so it stays unchanged if an earlier step
			// throws.
			nar_roczne = "roczne";
		}
	}
}
