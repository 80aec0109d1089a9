/*
 * Runs the pre-print checks for a journal report by totalling debit (wn) and credit (ma) turnover
 * for one year, ledger set and month. It totals first from the per-month summaries of accounts
 * that are not off-balance, then from the individual postings. Each result is read from cursor 0
 * and kept in a field, ts for the summaries and td for the postings, where other members of the
 * class can read them. Both queries bind the same year, ledger and month fields, so those must be
 * set before A81 runs.
 */
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Report;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DZIENDOWOD : ReportBase
    {
		public void A81()													//	Kontrole przed drukiem 
		{
			 // The inner query adds rows with rodz 'B' into b (months before mca) and k (month
			 // mca), and rows with rodz 'M' into p and m the same way. The outer query marks each
			 // pair whose wn and ma differ with an error text, so a pair with wn 120.00 and ma
			 // 100.00 gets 'Błąd !!!!!'. An account joins the plan entry whose code is a prefix of
			 // its own, via position(...)=1.
			 sum_s = @"
            select case when coalesce(b_wn,0.00)=coalesce(b_ma,0.00) then '' else 'Błąd !!!!!' end as b_blad,
                   case when coalesce(k_wn,0.00)=coalesce(k_ma,0.00) then '' else 'Błąd !!!!!' end as k_blad,
                   case when coalesce(p_wn,0.00)=coalesce(p_ma,0.00) then '' else 'Błąd !!!!!' end as p_blad,
                   case when coalesce(m_wn,0.00)=coalesce(m_ma,0.00) then '' else 'Błąd !!!!!' end as m_blad,
                   ile_rek,
                   coalesce(b_wn,0.00) as b_wn, coalesce(b_ma,0.00) as b_ma,
                   coalesce(k_wn,0.00) as k_wn, coalesce(k_ma,0.00) as k_ma,
                   coalesce(p_wn,0.00) as p_wn, coalesce(p_ma,0.00) as p_ma,
                   coalesce(m_wn,0.00) as m_wn, coalesce(m_ma,0.00) as m_ma,
                   coalesce(p_wn,0.00)+coalesce(m_wn,0.00) as r_wn, coalesce(p_ma,0.00)+coalesce(m_ma,0.00) as r_ma,
                   coalesce(b_wn,0.00)+coalesce(k_wn,0.00)+coalesce(p_wn,0.00)+coalesce(m_wn,0.00) as n_wn, coalesce(b_ma,0.00)+coalesce(k_ma,0.00)+coalesce(p_ma,0.00)+coalesce(m_ma,0.00) as n_ma,
                   p_wn+m_wn as r_wn, p_ma+m_ma as r_ma,
                   b_wn+k_wn+p_wn+m_wn as n_wn, b_ma+k_ma+p_ma+m_ma as n_ma
            from (
                   select sum( case when rodz='B' and m.mc>=0 and m.mc< :mca then coalesce(m.wn,0) else 0 end ) as b_wn,
                          sum( case when rodz='B' and m.mc>=0 and m.mc< :mca then coalesce(m.ma,0) else 0 end ) as b_ma,
                          sum( case when rodz='B' and m.mc =:mca then coalesce(m.wn,0) else 0 end ) as k_wn,
                          sum( case when rodz='B' and m.mc =:mca then coalesce(m.ma,0) else 0 end ) as k_ma,
                          sum( case when rodz='M' and m.mc>=0 and m.mc< :mca then coalesce(m.wn,0) else 0 end ) as p_wn,
                          sum( case when rodz='M' and m.mc>=0 and m.mc< :mca then coalesce(m.ma,0) else 0 end ) as p_ma,
                          sum( case when rodz='M' and m.mc =:mca then coalesce(m.wn,0) else 0 end ) as m_wn,
                          sum( case when rodz='M' and m.mc =:mca then coalesce(m.ma,0) else 0 end ) as m_ma,
                          sum( 1 ) as ile_rek
                   from ks_zsz_m m
                   left join ks_zsz s on s.id=m.id_ks_zsz
                   left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                   where s.rok=:roka and s.ksiegi=:ksiegia and m.mc>=0 and m.mc<=:mca and (pk.poza_bil=false /*or pk.poza_bil=:poza_bil*/)
                 ) x
                 ";
			SqlSetCommand( sum_s );
			SqlAddParameter( "roka", roka );
			SqlAddParameter( "ksiegia", ksiegia );
			SqlAddParameter( "mca", mca );
			SqlAddParameter( "poza_bil", druk_poza_bil );
			
            // The whole single-row result goes into ts as an object array.
            SqlOpenQuery( 0, null );
            ts = (object[])ReadSelect(0);
			
            // Operations 1 and 3 feed wn and operations 2 and 4 feed ma, with 3 and 4 subtracted.
            // In month mca, opera 1 with kwota 100 and opera 3 with kwota 30 give m_wn 70. Earlier
            // months here start at mc>0, not mc>=0 as above, and postings whose document kind is
            // 'BO' are left out. The outer coalesce turns the null sums of an empty set into 0.00.
            string s = @"
            select coalesce(p_wn,0.00) as p_wn,coalesce(p_ma,0.00) as p_ma,coalesce(m_wn,0.00) as m_wn,coalesce(m_ma,0.00) as m_ma
            from (
                   select sum(case when mc>0 and mc< :mca and opera=1 then  coalesce(kwota,0.00)  when mc>0 and mc< :mca and opera=3 then coalesce(-kwota,0.00) end) as p_wn,
                          sum(case when mc>0 and mc< :mca and opera=2 then  coalesce(kwota,0.00)  when mc>0 and mc< :mca and opera=4 then coalesce(-kwota,0.00) end) as p_ma,
                          sum(case when mc =:mca and opera=1 then  coalesce(kwota,0.00)  when mc =:mca and opera=3 then coalesce(-kwota,0.00) end) as m_wn,
                          sum(case when mc =:mca and opera=2 then  coalesce(kwota,0.00)  when mc =:mca and opera=4 then coalesce(-kwota,0.00) end) as m_ma
                   from ks_dekret s
            	  left join sl_sd sd on sd.id=s.id_sl_sd
                   WHERE s.rok=:roka and s.ksiegi=:ksiegia and mc>=0 and mc<=:mca and sd.sd<>'BO' and 6=6 and (poza_bil=false /*or poza_bil=:poza_bil*/)
            ) x
                 ";
            // In this query s is ks_dekret and the document kind code sits on the sl_sd alias sd,
            // so every s.sd in the selection filter is rewritten to sd.sd.
            SubWarSelekt( WarSelekt, "s.sd" );
            if (WarSelekt != "")   s = Replace(s, "WHERE", "WHERE " + Replace(WarSelekt, "s.sd", "sd.sd") + " AND ");
            var war = Replace(WarSelekt, "s.sd", "sd.sd");
            // 6=6 is an always-true placeholder that stays in place when no selection filter is
            // set.
            if (war != "")   s = Replace(s, "6=6", war);
			SqlSetCommand( s, 0 );
			SqlAddParameter( "roka", roka );
			SqlAddParameter( "ksiegia", ksiegia );
			SqlAddParameter( "mca", mca );
			SqlAddParameter( "poza_bil", druk_poza_bil );

            // The posting totals go into td, to be set against the summary totals in ts.
            SqlOpenQuery( 0, null );
            td = (object[])ReadSelect(0);
			
        }
    }
}
