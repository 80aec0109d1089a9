/*
 * Builds and opens a ranking of counterparties by their settlements as of the date in dzien. A90
 * reads a company-level name expression, runs algorithm ROZSELECT 90, and then builds an outer
 * query around the s1 subquery. That query sums invoiced, unpaid, overdue and interest amounts per
 * nip and name. It then picks the ordering and title from srt and fills the optional join and
 * filter placeholders from the where_ fields. Finally it sets the command, runs ROZSELECT 92,
 * binds dzien and opens the query.
 */
using System.Linq;
using System.Resources;

using QualaTro.Algor;


namespace QualaTro.Report.F1.RozRankingi
{
    public partial class ROZLISTYRANK : ReportBase  
    {

//------------------------------------------------------------------------------
// Algor 90
//------------------------------------------------------------------------------
        public void A90()
        {
            sortg = ToString(sortg2);
            sortf = ToString(sortf2);
            // The single firma row supplies nazwa_kontr_roz, whose text is spliced verbatim into
            // the query below as the argument of coalesce for naz_kon.
            SqlSetCommand (@" select nazwa_kontr_roz from firma limit 1 ");
            SqlOpenQuery();
            NAZKON = (object[])ReadSelect();
            nazkon  = NAZKON[0];
            // join_zapl is set before RunAlgor so that algorithm 90 runs with it already set to
            // "T".
            join_zapl = "T";

            RunAlgor ("ROZSELECT", 90);
            // niezapl is f_fakt minus f_zapl, and przeter counts it only when dni_zw is positive.
            // For example, with dzien 10 days after term_p, an item with f_fakt 100 and f_zapl 40
            // adds 60 to both niezapl and przeter.
            s2 = @"
            select  nip,
                    naz_kon,
                    sum(f_fakt)  as f_fakt,
                    sum(niezapl) as niezapl,
                    sum(przeter) as przeter,
                    sum(ods)     as ods
            from (
                   select r_nal_zob,
            			nip,
                          rpad(naz_kon,150,' ') as naz_kon,
                          f_fakt,
                          case when dni_zw>0 then f_fakt-f_zapl else 0 end as przeter,
                          f_fakt-f_zapl as niezapl,
                          z_kwods+f_kwods as ods
                    from (
                           select r_nal_zob,
                                  coalesce(f_fakt,0.00) as f_fakt,
                                  coalesce(f_zapl,0.00) as f_zapl,
                                  coalesce( " + nazkon + @" ,'') as naz_kon,
            	     		   odsetki,
            		             case when k_p.kp='K' then coalesce(kon.nip,'') else coalesce(per.nip,'') end as nip,
                                  (:dzien::date)-coalesce(rf.term_p,zf.term_p) as dni_zw
                           from ( " + s1 + @" ) r
                           LEFT JOIN ks_rozrachunki  rf ON  rf.id =  r.f_id[3]
                           LEFT JOIN ks_faz          zf ON  zf.id = -r.f_id[3]
                           LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]
                           LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                           LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                           LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5]
                           LEFT JOIN sl_akwiz       akw ON akw.id = f_id[6]
                           LEFT JOIN sl_zlece       zle ON zle.id = f_id[7]
            	          LEFT JOIN ks_rozrachunki  rz ON  rz.id = r.z_id[1]
                    	     LEFT JOIN sl_sd          sdz ON sdz.id = r.z_id[2]
                           join_skonta
                           join_sodset
                           join_skompen
                           where (f_fakt<>0.0 or f_zapl<>0.0) and 9=9
                         ) xx
                 )xxx
            group by nip, naz_kon
                  ";

            sortg = IsEmpty(sortg) ? "1" : sortg;
            sortf = IsEmpty(sortf) ? "1" : sortf;

            // Any srt outside 1 to 4 leaves order empty, so rows stay unsorted and the title is
            // "XXX".
            if (srt == 1) { tytul = " Największe obroty"; order = " order by f_fakt desc "; } else
            if (srt == 2) { tytul = "Najwięksi dłużnicy"; order = " order by niezapl desc "; } else
            if (srt == 3) { tytul = "Największe przeterminowane zadłużenie"; order = " order by przeter desc "; } else
            if (srt == 4) { tytul = "Największe odsetki";  order = " order by ods desc " ; } else
            {             order = ""; tytul = "XXX"; }
  
            // The order clause follows the group by, so it sorts the aggregated columns.
            s2 = s2 + order;

            // The odsetki placeholder in the inner select is swapped for the interest expression
            // held in s_ods.
            s2 = Replace (s2, "odsetki", s_ods);
            // Each filter is inserted in front of " AND 9=9 ", which keeps the marker for the next
            // filter. Two filters X then Y give "X AND Y AND 9=9".
            if (where_skonta != "")
                 {s2 = Replace(s2, "join_skonta", join_skonta); s2 = Replace (s2, "9=9", where_skonta + " AND 9=9 "); }
            else s2 = Replace(s2, "join_skonta", " ");

            // join_sodset is added once whenever either sodset filter is present, and the filters
            // are then chained onto the marker.
            if (where_sodset != "" && where_sodsetw != "") 
               { s2 = Replace(s2, "join_sodset", join_sodset); s2 = Replace (s2, "9=9", where_sodset + " AND 9=9 "); s2 = Replace (s2, "9=9", where_sodsetw + " AND 9=9 "); }
            else if (where_sodsetw != "")
               { s2 = Replace(s2, "join_sodset", join_sodset); s2 = Replace (s2, "9=9", where_sodsetw + " AND 9=9 "); }
            else if (where_sodset != "")
               { s2 = Replace(s2, "join_sodset", join_sodset); s2 = Replace (s2, "9=9", where_sodset + " AND 9=9 "); }
            else
               s2 = Replace(s2, "join_sodset", " ");

            // When a filter is absent, its join placeholder becomes a blank so that no literal
            // placeholder text reaches the database.
            if (where_skompen != "")
                 {s2 = Replace(s2, "join_skompen", join_skompen); s2 = Replace (s2, "9=9", where_skompen + " AND 9=9 "); }
            else
                 s2 = Replace(s2, "join_skompen", " ");

            SqlSetCommand (s2);
            // Algorithm 92 runs after the final text is set as the command and before the date
            // parameter is bound.
            RunAlgor ("ROZSELECT", 92);
            // dzien feeds :dzien::date, the reference date for dni_zw and hence for przeter.
            SqlAddParameter ("dzien",dzien);
            SqlOpenQuery();
        }
    }
}
