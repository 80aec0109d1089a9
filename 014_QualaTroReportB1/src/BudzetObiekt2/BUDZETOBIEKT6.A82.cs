/*
 * Builds and runs the actual-figures query that A00 calls when pw is W. Each budget line from
 * budzet.sel_planzsz2 is left-joined to its ks_planobroty turnover rows, matched on version, on
 * all eight sub codes and on a period range. An optional WarSelekt condition is spliced into the
 * text, the period bounds and version are bound as parameters, and the query is opened.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt2
{
    public partial class BUDZETOBIEKT6 : ReportBase
    {
        
        
        public void A82()
            {

             // PEC lists sub3 first in the padded sub_obiekt label and in the sort order; other
             // firms lead with sub1. The two amount columns are n minus m figures, with nulls
             // taken as zero. Because the join is a left join, a budget line with no turnover in
             // range still appears, with 0 for kwota and kw_wyk_sprz0. The range compares (rok,
             // ksiegi, mc) as tuples, so with equal year and books, _mc 3 and _mc2 5 admit months
             // 3 to 5. Null sub codes on turnover rows are compared as empty strings.
             if (idfirm=="PEC") s1=  @" 
                      select rpad( x.sub3,5,' ')||x.sub1||'  '||x.sub2||'  '||x.sub4||'         '||x.sub5 as sub_obiekt,  x.pozycja, x.nazwa, coalesce(x.n_kw_w0,0.0)-coalesce(x.m_kw_w0,0.0)  , coalesce(x.n_kw_w0s,0.0)-coalesce(x.m_kw_w0s,0.0),
                             sd.sd, o.ndowo, o.lporz, o.d_dowodu, o.nr_dowodu, o.opis, coalesce(o.kwota,0.0), coalesce(o.kw_wyk_sprz0,0.0), o.rok_kal, o.mc_kal,o.konto_pk
                      from budzet.sel_planzsz2(:_rok::smallint, (:_mc)::smallint, :_ksiegi::smallint,:_wersja::character varying)
                                             x( rok smallint, ksiegi smallint, wersja integer, id_ks_planzsz bigint, id_sl_obiekt bigint, pozycja integer,nazwa character varying,
                                                sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                                m_kw_p0 numeric, m_kw_p0s numeric, m_kw_w0 numeric, m_kw_w0s numeric, m_kw_w1 numeric, m_kw_w1s numeric,
                                                n_kw_p0 numeric, n_kw_p0s numeric, n_kw_w0 numeric, n_kw_w0s numeric, n_kw_w1 numeric, n_kw_w1s numeric )
                      left join ks_planobroty o on o.wersja=x.wersja
                                                   and  (o.rok,o.ksiegi,o.mc)>=(x.rok,x.ksiegi,:_mc)
                                                   and  (o.rok,o.ksiegi,o.mc)<=(:_rok2,:_ksiegi2,:_mc2)
                                                   and array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]::text[]=array[x.sub1,x.sub2,x.sub3,x.sub4,x.sub5,x.sub6,x.sub7,x.sub8]::text[]
                      left join sl_sd sd on sd.id=o.id_sl_sd
                      join sl_obiekt so on so.id=x.id_sl_obiekt
                      WHERE true
                      order by x.sub3,x.sub1,x.sub2,o.rok,o.ksiegi,o.mc
                      ";
               else  s1=@" 
                      select rpad( x.sub1,5,' ')||x.sub2||'  '||x.sub3||'  '||x.sub4||'       '||x.sub5 as sub_obiekt,  x.pozycja, x.nazwa, coalesce(x.n_kw_w0,0.0)-coalesce(x.m_kw_w0,0.0), coalesce(x.n_kw_w0s,0.0)-coalesce(x.m_kw_w0s,0.0),
                             sd.sd, o.ndowo, o.lporz, o.d_dowodu, o.nr_dowodu, o.opis, coalesce(o.kwota,0.0), coalesce(o.kw_wyk_sprz0,0.0), o.rok_kal, o.mc_kal,o.konto_pk
                      from budzet.sel_planzsz2(:_rok::smallint, (:_mc)::smallint, :_ksiegi::smallint,:_wersja::character varying)
                                             x( rok smallint, ksiegi smallint, wersja integer, id_ks_planzsz bigint, id_sl_obiekt bigint, pozycja integer,nazwa character varying,
                                                sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                                m_kw_p0 numeric, m_kw_p0s numeric, m_kw_w0 numeric, m_kw_w0s numeric, m_kw_w1 numeric, m_kw_w1s numeric,
                                                n_kw_p0 numeric, n_kw_p0s numeric, n_kw_w0 numeric, n_kw_w0s numeric, n_kw_w1 numeric, n_kw_w1s numeric )
                      left join ks_planobroty o on o.wersja=x.wersja
                                                   and  (o.rok,o.ksiegi,o.mc)>=(x.rok,x.ksiegi,:_mc)
                                                   and  (o.rok,o.ksiegi,o.mc)<=(:_rok2,:_ksiegi2,:_mc2)
                                                   and array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]::text[]=array[x.sub1,x.sub2,x.sub3,x.sub4,x.sub5,x.sub6,x.sub7,x.sub8]::text[]
                      left join sl_sd sd on sd.id=o.id_sl_sd
                      join sl_obiekt so on so.id=x.id_sl_obiekt
                      WHERE true
                      order by x.sub1,x.sub2,x.sub3,o.rok,o.ksiegi,o.mc
                      ";

             // An empty WarSelekt leaves the query as it is.
             if (WarSelekt != "")
             {
                 // The query text contains "WHERE" only once, in "WHERE true", so this becomes
                 // "WHERE cond AND  true". The condition can use the aliases x, o, sd and so.
                 s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");

             }

             // The command is set first, so the parameters below attach to this query.
             SqlSetCommand(s1);
             
             // _rok, _ksiegi and _mc are the start of the period. _mc feeds both the function call
             // and the lower bound of the turnover range.
             SqlAddParameter("_rok", roka);
             SqlAddParameter("_ksiegi", ksiegia);
             SqlAddParameter("_mc", mca);
             // _rok2, _ksiegi2 and _mc2 form the upper bound of the range, inclusive.
             SqlAddParameter("_rok2", rokb);
             SqlAddParameter("_ksiegi2", ksiegib);
             SqlAddParameter("_mc2", mcb);
             // The SQL casts _wersja to character varying before passing it to sel_planzsz2.
             SqlAddParameterT<int>("_wersja", wersja);


             // Runs only after every parameter named in the text has been added.
             SqlOpenQuery(0, null);

             }
   
 


            

  

    }
}
