/*
 * Builds and runs the query behind a budget-by-object report, reading plan rows from
 * budzet.sel_planzsz2 and joining each to its sl_obiekt record. A90 picks one of two SQL texts by
 * firm, splices in the optional WarSelekt filter, binds the period, ledger and version values from
 * the base report, and opens the query. The command must be set before parameters are added, and
 * both must happen before the query is opened.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt2
{
    public partial class BUDZETOBIEKT5 : ReportBase  
    {
		dynamic r4,r5,r6,r7,r8,r9,r10;
		dynamic k0,k7,k8,k9,k10;
		dynamic dru1,dru2;
			
        public void A90()
        {
  			// For "PEC" the label starts with sub3 padded to five characters, then sub1 and sub2,
  			// and rows sort by sub3, sub1, sub2. Other firms lead with sub1 and add sub2 to sub5.
  			// For example, sub3 'AB' becomes 'AB   ' before sub1 is appended.
  			if (idfirm == "PEC") 
  				{s1=@" select rpad( x.sub3,5,' ')||x.sub1||'  '||x.sub2 as sub_obiekt, x.pozycja,  x.nazwa,
                             coalesce(m_kw_p0,0.0), coalesce(m_kw_p0s,0.0), coalesce(m_kw_w0,0.0), coalesce(m_kw_w0s,0.0), coalesce(m_kw_w1,0.0), coalesce(m_kw_w1s,0.0),
                             coalesce(n_kw_p0,0.0), coalesce(n_kw_p0s,0.0), coalesce(n_kw_w0,0.0), coalesce(n_kw_w0s,0.0), coalesce(n_kw_w1,0.0), coalesce(n_kw_w1s,0.0),
                            (:_rok_kal,:_mc_kal)>( extract(year from coalesce(so.term_real_do,'2099-12-31'::date))::smallint,extract(month from coalesce(so.term_real_do,'2099-12-31'::date))::smallint  ) as term_end,
                             coalesce(so.term_real_do,'2099-12-31'::date) as term_do,coalesce(so.status,true) as status
                      from budzet.sel_planzsz2(:_rok::smallint, :_mc::smallint, :_ksiegi::smallint, :_wersja::character varying)
                                 x( rok smallint, ksiegi smallint, wersja integer, id_ks_planzsz bigint, id_sl_obiekt bigint, pozycja integer,nazwa character varying,
                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                    m_kw_p0 numeric, m_kw_p0s numeric, m_kw_w0 numeric, m_kw_w0s numeric, m_kw_w1 numeric, m_kw_w1s numeric,
                                    n_kw_p0 numeric, n_kw_p0s numeric, n_kw_w0 numeric, n_kw_w0s numeric, n_kw_w1 numeric, n_kw_w1s numeric )
                      left join sl_obiekt so on so.id=x.id_sl_obiekt
                      WHERE true
                      order by x.sub3,x.sub1,x.sub2
                    ";
  				}
			else
  				{s1=@" select rpad( x.sub1,5,' ')||x.sub2||'  '||x.sub3||'  '||x.sub4||'  '||x.sub5 as sub_obiekt, x.pozycja,  x.nazwa,
                             coalesce(m_kw_p0,0.0), coalesce(m_kw_p0s,0.0), coalesce(m_kw_w0,0.0), coalesce(m_kw_w0s,0.0), coalesce(m_kw_w1,0.0), coalesce(m_kw_w1s,0.0),
                             coalesce(n_kw_p0,0.0), coalesce(n_kw_p0s,0.0), coalesce(n_kw_w0,0.0), coalesce(n_kw_w0s,0.0), coalesce(n_kw_w1,0.0), coalesce(n_kw_w1s,0.0),
                             (:_rok_kal,:_mc_kal)>( extract(year from coalesce(so.term_real_do,'2099-12-31'::date))::smallint,extract(month from coalesce(so.term_real_do,'2099-12-31'::date))::smallint  ) as term_end,
                             coalesce(so.term_real_do,'2099-12-31'::date) as term_do,coalesce(so.status,true) as status
                      from budzet.sel_planzsz2(:_rok::smallint, :_mc::smallint, :_ksiegi::smallint, :_wersja::character varying)
                                 x( rok smallint, ksiegi smallint, wersja integer, id_ks_planzsz bigint, id_sl_obiekt bigint, pozycja integer,nazwa character varying,
                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                    m_kw_p0 numeric, m_kw_p0s numeric, m_kw_w0 numeric, m_kw_w0s numeric, m_kw_w1 numeric, m_kw_w1s numeric,
                                    n_kw_p0 numeric, n_kw_p0s numeric, n_kw_w0 numeric, n_kw_w0s numeric, n_kw_w1 numeric, n_kw_w1s numeric )
                      left join sl_obiekt so on so.id=x.id_sl_obiekt
                      WHERE true
                      order by x.sub1,x.sub2,x.sub3
                    ";
  				}
  				
  			// The only uppercase "WHERE" is the "WHERE true" placeholder. The filter therefore
  			// lands as "WHERE <filter> AND true" and keeps the ORDER BY intact.
  			if (WarSelekt!="") s1=s1.Replace("WHERE","WHERE " + WarSelekt + " AND ");

            // Each name here must match a colon-prefixed placeholder in s1. The SQL casts _rok,
            // _mc and _ksiegi to smallint and _wersja to varchar.
            SqlSetCommand(s1);
  			SqlAddParameter("_rok"     ,  roka     );
  			SqlAddParameter("_ksiegi"  ,  ksiegia  );
  			SqlAddParameter("_mc"      ,  mca      );
  			SqlAddParameter("_rok_kal" ,  rokKala  );
  			SqlAddParameter("_mc_kal"  ,  mcKala   );
  			SqlAddParameter("_wersja"  ,  wersja   );
  			
            SqlOpenQuery(0, null);
		}
	}

}
