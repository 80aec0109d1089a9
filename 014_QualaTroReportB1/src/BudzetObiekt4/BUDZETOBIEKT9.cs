/*
 * Runs the object budget report: A90 first reads the iksys.v_firma columns into TFirma, then
 * builds one SQL statement that totals values per source letter for each object and opens it with
 * the year, month, ledger and version fields bound. The statement stacks three row sets per
 * object, tagged P, W and M, then joins each row to the object's sl_obiekt record and to the
 * figures returned by budzet.sel_planzsz2. An optional WarSelekt condition is spliced into the
 * outer filter before the parameters are added.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt4
{
	///<summary>
	///Raport  Budzet obiektu
	///</summary>
	public partial class BUDZETOBIEKT9 : ReportBase
	{
        public void A90() // na realu uruchom raport
        {
            SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
            // The cast throws InvalidCastException if ReadSelect returns anything other than an
            // object array.
            SqlOpenQuery(0, null); TFirma = (object[])ReadSelect(0);

            // Each branch spreads wartosc (wart0 for M) into seven columns by zrodlo letter R, M,
            // S, P, K, O, E; other letters count nowhere. With _mc = 3, P sums etap up to 3, W
            // sums only etap below 3, and M sums only etap 3. W filters the year on pb.rok, while
            // P and M filter on so.rok. Rows sort by wersja, pozycja, then pmw, so each object's
            // rows come as M, P, W.
            s1= @"
            select y.wersja, rpad(y.pozycja::text,5,' ') as pozycja, y.pmw, coalesce(s.nazwa,''), x.n_kw_p0, x.n_kw_p0s,
                   sumR, sumM, sumS, sumP, sumK, sumO, sumE,
                   coalesce(s.sub1,''), coalesce(s.sub2,''), coalesce(s.sub3,''), s.sub4,
                   coalesce(s.kierownik,''), s.term_real_od, s.term_real_do
            from (
            select so.wersja,so.pozycja,'P' as pmw,pb.id_sl_obiekt,so.kierownik, so.term_real_od, so.term_real_do,
                   sum(case when zrodlo='R' and pb.etap<=:_mc then wartosc else 0.0 end ) as sumR,
                   sum(case when zrodlo='M' and pb.etap<=:_mc then wartosc else 0.0 end ) as sumM,
                   sum(case when zrodlo='S' and pb.etap<=:_mc then wartosc else 0.0 end ) as sumS,
                   sum(case when zrodlo='P' and pb.etap<=:_mc then wartosc else 0.0 end ) as sumP,
                   sum(case when zrodlo='K' and pb.etap<=:_mc then wartosc else 0.0 end ) as sumK,
                   sum(case when zrodlo='O' and pb.etap<=:_mc then wartosc else 0.0 end ) as sumO,
                   sum(case when zrodlo='E' and pb.etap<=:_mc then wartosc else 0.0 end ) as sumE
            from ks_plan_b pb
            join sl_obiekt so on so.id=pb.id_sl_obiekt
            where so.rok=:_rok and pb.etap<=:_mc and so.wersja::text~('^'||:_wersja)
            group by so.wersja,so.pozycja,pb.id_sl_obiekt,so.kierownik, so.term_real_od, so.term_real_do
            union all
            select so.wersja,so.pozycja,'W' as pmw,pb.id_sl_obiekt,so.kierownik, so.term_real_od, so.term_real_do,
                   sum(case when zrodlo='R' and pb.etap<:_mc then wartosc else 0.0 end ) as sumR,
                   sum(case when zrodlo='M' and pb.etap<:_mc then wartosc else 0.0 end ) as sumM,
                   sum(case when zrodlo='S' and pb.etap<:_mc then wartosc else 0.0 end ) as sumS,
                   sum(case when zrodlo='P' and pb.etap<:_mc then wartosc else 0.0 end ) as sumP,
                   sum(case when zrodlo='K' and pb.etap<:_mc then wartosc else 0.0 end ) as sumK,
                   sum(case when zrodlo='O' and pb.etap<:_mc then wartosc else 0.0 end ) as sumO,
                   sum(case when zrodlo='E' and pb.etap<:_mc then wartosc else 0.0 end ) as sumE
            from ks_plan_w pb
            join sl_obiekt so on so.id=pb.id_sl_obiekt
            where pb.rok=:_rok and pb.etap<=:_mc and so.wersja::text~('^'||:_wersja)
            group by so.wersja,so.pozycja,pb.id_sl_obiekt,so.kierownik, so.term_real_od, so.term_real_do
            union all
            select so.wersja,so.pozycja,'M' as pmw,pm.id_sl_obiekt,so.kierownik, so.term_real_od, so.term_real_do,
                   sum(case when zrodlo='R' and pb.etap=:_mc then wart0 else 0.0 end ) as sumR,
                   sum(case when zrodlo='M' and pb.etap=:_mc then wart0 else 0.0 end ) as sumM,
                   sum(case when zrodlo='S' and pb.etap=:_mc then wart0 else 0.0 end ) as sumS,
                   sum(case when zrodlo='P' and pb.etap=:_mc then wart0 else 0.0 end ) as sumP,
                   sum(case when zrodlo='K' and pb.etap=:_mc then wart0 else 0.0 end ) as sumK,
                   sum(case when zrodlo='O' and pb.etap=:_mc then wart0 else 0.0 end ) as sumO,
                   sum(case when zrodlo='E' and pb.etap=:_mc then wart0 else 0.0 end ) as sumE
            from ks_meldunki_spec pb
            join ks_meldunki pm on pm.id=pb.id_ks_meldunki
            join sl_obiekt so on so.id=pm.id_sl_obiekt
            where so.rok=:_rok and pb.etap<=:_mc and so.wersja::text~('^'||:_wersja)
            group by so.wersja,so.pozycja,pm.id_sl_obiekt,so.kierownik, so.term_real_od, so.term_real_do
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
                                " ;

            // String.Replace is case-sensitive and the inner filters are written as lowercase
            // where, so only the outer WHERE gains the condition. The condition can therefore use
            // the y, s and x aliases and is ANDed ahead of y.pozycja is not null. The empty check
            // avoids leaving a dangling AND.
            if (WarSelekt != ""){ s1= s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");}
			SqlSetCommand(s1);
			// _ksiegi reaches only the sel_planzsz2 call. _wersja is also matched as a regex
			// prefix of the version text in all three branches, so 12 matches versions 12, 120 and
			// 1234.
			SqlAddParameter("_rok",roka);
			SqlAddParameter("_mc",mca);
			SqlAddParameter("_ksiegi", ksiegia);
			SqlAddParameter("_wersja", wersja);

			// Opens the assembled statement; this method reads none of its rows.
			SqlOpenQuery(0, null);

        }



	}
}
