/*
 * Builds and runs a report query that totals money per budget object for one year, up to a chosen
 * month, from three sources: plan B rows tagged P, plan W rows tagged W, and report detail rows
 * tagged M. A90 writes the SQL text into s1 and splices the optional WarSelekt condition into it.
 * It then binds the year, month, ledger and version values and opens the query, so the rows are
 * left for the rest of the report to read.
 */
using System.Linq;
using QualaTro.Algor;


namespace QualaTro.Report.B1.BudzetObiekt3
{
    public partial class BUDZETOBIEKT8 : ReportBase
    {
        /// <summary>
        /// Overwrites s1, so any earlier command text in it is lost. It leaves the result set open
        /// and returns nothing.
        /// </summary>
        public void A90()
        {
            // Each branch groups rows by object and splits wartosc, or wart0 for report rows, into
            // seven source codes. Stages before _mc go to the psum columns, stage _mc goes to the
            // msum columns, and later stages are cut off by etap<=:_mc. For example, with _mc=3,
            // rows at stages 1 and 2 land in psum, a row at stage 3 lands in msum, and the
            // combined column adds the two. The version filter is a regex prefix match, so _wersja
            // '1' also matches versions 10 to 19. In the W branch the year is tested on pb.rok,
            // not so.rok. The plan values n_kw_p0 and n_kw_p0s come from budzet.sel_planzsz2
            // through a left join and become 0.0 for objects with no match. Rows whose position is
            // null are dropped. The position is padded to 8 characters as text.
            this.s1 = @"
            select y.wersja, rpad(y.pozycja::text,8,' ') as pozycja, y.pmw, s.nazwa, coalesce(x.n_kw_p0,0.0) as n_kw_p0, coalesce(x.n_kw_p0s,0.0) as n_kw_p0s,
                   psumR, psumM, psumS, psumP, psumK, psumO, psumE,
                   msumR, msumM, msumS, msumP, msumK, msumO, msumE,
                   psumR+msumR, psumM+msumM, psumS+msumS, psumP+msumP, psumK+msumK, psumO+msumO, psumE+msumE,
                   s.sub1, s.sub2, s.sub3, s.sub4,
                   s.kierownik
            from (
            select so.wersja,so.pozycja,'P' as pmw,pb.id_sl_obiekt,so.kierownik,
                   sum(case when zrodlo='R' and pb.etap<:_mc then wartosc else 0.0 end ) as psumR,
                   sum(case when zrodlo='M' and pb.etap<:_mc then wartosc else 0.0 end ) as psumM,
                   sum(case when zrodlo='S' and pb.etap<:_mc then wartosc else 0.0 end ) as psumS,
                   sum(case when zrodlo='P' and pb.etap<:_mc then wartosc else 0.0 end ) as psumP,
                   sum(case when zrodlo='K' and pb.etap<:_mc then wartosc else 0.0 end ) as psumK,
                   sum(case when zrodlo='O' and pb.etap<:_mc then wartosc else 0.0 end ) as psumO,
                   sum(case when zrodlo='E' and pb.etap<:_mc then wartosc else 0.0 end ) as psumE,
                   sum(case when zrodlo='R' and pb.etap=:_mc then wartosc else 0.0 end ) as msumR,
                   sum(case when zrodlo='M' and pb.etap=:_mc then wartosc else 0.0 end ) as msumM,
                   sum(case when zrodlo='S' and pb.etap=:_mc then wartosc else 0.0 end ) as msumS,
                   sum(case when zrodlo='P' and pb.etap=:_mc then wartosc else 0.0 end ) as msumP,
                   sum(case when zrodlo='K' and pb.etap=:_mc then wartosc else 0.0 end ) as msumK,
                   sum(case when zrodlo='O' and pb.etap=:_mc then wartosc else 0.0 end ) as msumO,
                   sum(case when zrodlo='E' and pb.etap=:_mc then wartosc else 0.0 end ) as msumE
            from ks_plan_b pb
            join sl_obiekt so on so.id=pb.id_sl_obiekt
            where so.rok=:_rok and pb.etap<=:_mc and so.wersja::text~('^'||:_wersja)
            group by so.wersja,so.pozycja,pb.id_sl_obiekt,so.kierownik
            union all
            select so.wersja,so.pozycja,'W' as pmw,pb.id_sl_obiekt,so.kierownik,
                   sum(case when zrodlo='R' and pb.etap<:_mc then wartosc else 0.0 end ) as psumR,
                   sum(case when zrodlo='M' and pb.etap<:_mc then wartosc else 0.0 end ) as psumM,
                   sum(case when zrodlo='S' and pb.etap<:_mc then wartosc else 0.0 end ) as psumS,
                   sum(case when zrodlo='P' and pb.etap<:_mc then wartosc else 0.0 end ) as psumP,
                   sum(case when zrodlo='K' and pb.etap<:_mc then wartosc else 0.0 end ) as psumK,
                   sum(case when zrodlo='O' and pb.etap<:_mc then wartosc else 0.0 end ) as psumO,
                   sum(case when zrodlo='E' and pb.etap<:_mc then wartosc else 0.0 end ) as psumE,
                   sum(case when zrodlo='R' and pb.etap=:_mc then wartosc else 0.0 end ) as msumR,
                   sum(case when zrodlo='M' and pb.etap=:_mc then wartosc else 0.0 end ) as msumM,
                   sum(case when zrodlo='S' and pb.etap=:_mc then wartosc else 0.0 end ) as msumS,
                   sum(case when zrodlo='P' and pb.etap=:_mc then wartosc else 0.0 end ) as msumP,
                   sum(case when zrodlo='K' and pb.etap=:_mc then wartosc else 0.0 end ) as msumK,
                   sum(case when zrodlo='O' and pb.etap=:_mc then wartosc else 0.0 end ) as msumO,
                   sum(case when zrodlo='E' and pb.etap=:_mc then wartosc else 0.0 end ) as msumE
            from ks_plan_w pb
            join sl_obiekt so on so.id=pb.id_sl_obiekt
            where pb.rok=:_rok and pb.etap<=:_mc and so.wersja::text~('^'||:_wersja)
            group by so.wersja,so.pozycja,pb.id_sl_obiekt,so.kierownik
            union all
            select so.wersja,so.pozycja,'M' as pmw,pm.id_sl_obiekt,so.kierownik,
                   sum(case when zrodlo='R' and pb.etap<:_mc then wart0 else 0.0 end ) as psumR,
                   sum(case when zrodlo='M' and pb.etap<:_mc then wart0 else 0.0 end ) as psumM,
                   sum(case when zrodlo='S' and pb.etap<:_mc then wart0 else 0.0 end ) as psumS,
                   sum(case when zrodlo='P' and pb.etap<:_mc then wart0 else 0.0 end ) as psumP,
                   sum(case when zrodlo='K' and pb.etap<:_mc then wart0 else 0.0 end ) as psumK,
                   sum(case when zrodlo='O' and pb.etap<:_mc then wart0 else 0.0 end ) as psumO,
                   sum(case when zrodlo='E' and pb.etap<:_mc then wart0 else 0.0 end ) as psumE,
                   sum(case when zrodlo='R' and pb.etap=:_mc then wart0 else 0.0 end ) as msumR,
                   sum(case when zrodlo='M' and pb.etap=:_mc then wart0 else 0.0 end ) as msumM,
                   sum(case when zrodlo='S' and pb.etap=:_mc then wart0 else 0.0 end ) as msumS,
                   sum(case when zrodlo='P' and pb.etap=:_mc then wart0 else 0.0 end ) as msumP,
                   sum(case when zrodlo='K' and pb.etap=:_mc then wart0 else 0.0 end ) as msumK,
                   sum(case when zrodlo='O' and pb.etap=:_mc then wart0 else 0.0 end ) as msumO,
                   sum(case when zrodlo='E' and pb.etap=:_mc then wart0 else 0.0 end ) as msumE
            from ks_meldunki_spec pb
            join ks_meldunki pm on pm.id=pb.id_ks_meldunki
            join sl_obiekt so on so.id=pm.id_sl_obiekt
            where so.rok=:_rok and pb.etap<=:_mc and so.wersja::text~('^'||:_wersja)
            group by so.wersja,so.pozycja,pm.id_sl_obiekt,so.kierownik
            order by wersja,pozycja,pmw
            ) y
            left join sl_obiekt s on s.id=y.id_sl_obiekt
            left join budzet.sel_planzsz2(:_rok::smallint, :_mc::smallint, :_ksiegi::smallint, :_wersja::character varying)
                             x( rok smallint, ksiegi smallint, wersja integer, id_ks_planzsz bigint, id_sl_obiekt bigint, pozycja integer,nazwa character varying,
                                sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                m_kw_p0 numeric, m_kw_p0s numeric, m_kw_w0 numeric, m_kw_w0s numeric, m_kw_w1 numeric, m_kw_w1s numeric,
                                n_kw_p0 numeric, n_kw_p0s numeric, n_kw_w0 numeric, n_kw_w0s numeric, n_kw_w1 numeric, n_kw_w1s numeric )
                      on y.id_sl_obiekt=x.id_sl_obiekt
            WHERE y.pozycja is not null
            order by y.wersja, y.pozycja, y.pmw
                                ";

            // The outer filter is the only uppercase WHERE in the text, because the inner branches
            // use lowercase where. A replacement that matches case therefore changes it to "WHERE
            // <WarSelekt> AND  y.pozycja is not null". The condition can use the aliases y, s and
            // x.
            if (this.WarSelekt != "") this.s1 = Replace(this.s1, "WHERE", "WHERE " + this.WarSelekt + " AND ");

            // The command text must be complete, including the WarSelekt splice, before it is set
            // here and before the parameters are added.
            this.SqlSetCommand(this.s1);
            // These names match the :_rok, :_mc, :_ksiegi and :_wersja placeholders in the SQL.
            // _ksiegi is used only as an argument to sel_planzsz2. The SQL casts _rok, _mc and
            // _ksiegi to smallint and _wersja to character varying, and it also casts _wersja to
            // text in the regex.
            this.SqlAddParameter("_rok", this.roka);
            this.SqlAddParameter("_mc", this.mca);
            this.SqlAddParameter("_ksiegi", this.ksiegia);
            this.SqlAddParameter("_wersja", this.wersja);

            // Runs the query only after the command and all four parameters are in place. The rows
            // come back ordered by version, position and source tag.
            this.SqlOpenQuery();
        }
    }
}
