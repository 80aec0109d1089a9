/*
 * Builds and opens a contractor ranking query over settlement data: it reads a contractor-name SQL
 * expression from the firma table, runs the ROZSELECT algorithm, and wraps the s1 subquery in
 * three grouping layers. Optional join and where fragments are then spliced into the text
 * according to which filters are non-empty. srt picks the title and sort column. Finally the query
 * is bound to the report dates and opened, with ROZSELECT run again in between.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{
  public partial class RANKING1: ReportBase
  {
    public void A90 ()
    {
      sortg = ToString(sortg2);
      sortf = ToString(sortf2);

      // Only the first column of the first row is used: it is an SQL expression, inserted unquoted
      // into the naz_kon column and right-padded to 150 characters.
      SqlSetCommand (" select nazwa_kontr_roz from firma limit 1 ");
      SqlOpenQuery();
      NAZKON = ReadSelect();
      nazkon = NAZKON[0];

      // join_zapl is set before ROZSELECT 90 runs; the template below then embeds s1 and the
      // join_/where_ fragments, which this method does not set itself.
      join_zapl ="T";
      RunAlgor("ROZSELECT", 90);

      // The innermost layer computes terminowe, the unpaid amount not yet overdue: if term_p is 3
      // days after :dzien (today when null), the difference is -3, so f_fakt-f_zapl counts as on
      // time. The middle layer takes max of the invoice columns per settlement, so an invoice
      // repeated across joined payment rows counts once, while z_kwods is summed. The outer layer
      // totals per contractor, with przeter as unpaid minus on-time.
      s2 = @"
            select  nip,
                    naz_kon,
                    sum(f_fakt)  as f_fakt,
                    sum(niezapl) as niezapl,
                    sum(niezapl-terminowe) as przeter,
                    sum(f_ods+z_ods)     as ods,
            	   nr_kontr
              from (
                     select r_nal_zob,
                            nip,
            			  nr_kontr,
                            max(f_fakt) as f_fakt,
                            max(f_fakt-f_zapl) as niezapl,
                            max(terminowe) as terminowe,
                            max(naz_kon) as naz_kon,
                            max(f_kwods) as f_ods,
                            sum(z_kwods) as z_ods
                     from (
                     select
                             r_nal_zob,f_konto as konto,w_par,
                             coalesce(kon.nip,per.nip) as nip,
            			   coalesce(kon.nr_kontr,per.nr_prac) as nr_kontr,
                             coalesce(f_fakt,0.00) as f_fakt,
                             coalesce(f_zapl,0.00) as f_zapl,
                             case when (coalesce(:dzien,current_date)::date)-coalesce(rf.term_p,zf.term_p)<=0
                                  then coalesce(f_fakt,0.00)-coalesce(f_zapl,0.00)
                                  else 0
                             end as terminowe,
                             rpad(coalesce( " + nazkon + @" ,''),150,' ') as naz_kon,
             	      	   odsetki
                     from ( " + s1 + @" ) r
                     LEFT JOIN ks_rozrachunki  rf ON  rf.id =  r.f_id[3]
                     LEFT JOIN ks_rozrachunki  zf ON  zf.id = -r.f_id[3]
                     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]
                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                     LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5]
                     LEFT JOIN sl_akwiz       akw ON akw.id = f_id[6]
                     LEFT JOIN sl_zlece       zle ON zle.id = f_id[7]
                     LEFT JOIN ks_rozrachunki  rz ON  rz.id = r.z_id[1]
                     LEFT JOIN sl_sd          sdz ON sdz.id = r.z_id[2]
                     LEFT JOIN ks_kasa         ka ON  ka.id = r.z_id[3]
                     LEFT JOIN ks_kasa_poz     kp ON  kp.id = r.z_id[4]
                     LEFT JOIN sl_kasa         sk ON  sk.id = ka.id_sl_kasa
                     LEFT JOIN ks_bank         ba ON  ba.id = r.z_id[5]
                     LEFT JOIN ks_bank_poz     bp ON  bp.id = r.z_id[6]
                     LEFT JOIN sl_bank         sb ON  sb.id = ba.id_sl_bank
                     join_skonta
                     join_sodset
                     join_skompen
                     	where 9=9
                      ) xx
                      /*group by r_nal_zob,konto,w_par,nip jnowak 15042011*/
                      group by r_nal_zob,konto,w_par,nip,nr_kontr
                       ) aw
            	     where  22=22
            group by nip, naz_kon, nr_kontr
                  ";

      // Empty sort values fall back to "1" and srt to 0, so an unset srt goes to the else branch
      // with no ordering.
      sortg=IsEmpty(sortg)?"1":sortg;
      sortf=IsEmpty(sortf)?"1":sortf;
      srt=IsEmpty(srt)?0:srt;
      // Each srt from 1 to 4 orders descending by one outer aggregate; for example, srt=2 ranks by
      // niezapl, the largest debtors first.
      if(this.srt == 1)
      {
         tytul = " Największe obroty";
         order = " order by f_fakt desc ";
      }
      else if( this.srt == 2 )
      {
         tytul = "Najwięksi dłużnicy";
         order = " order by niezapl desc ";
      }
      else if( this.srt == 3 )
      {
         tytul ="Największe przeterminowane zadłużenie";
         order = " order by przeter desc ";
      }
      else if( this.srt == 4 )
      {
         tytul = "Największe odsetki";
         order = " order by ods desc ";
      }
      else
      {
         order = "";
         tytul = "XXX";
      }

      // The ORDER BY is appended before the placeholders are replaced, so it sits after the outer
      // group by.
      s2 = s2 + order;

      // The odsetki placeholder in the inner select becomes the interest expression held in s_ods.
      s2 = Replace(s2, "odsetki", s_ods);
      if(where_skonta != "")
      {
         s2 = Replace(s2, "join_skonta", join_skonta);
         // Each filter is put in front of the 9=9 marker and the marker is kept, so later filters
         // can be added the same way, giving for example "where A AND B AND 9=9".
         s2 = Replace(s2, "9=9", where_skonta + " AND 9=9 ");
      }
      else s2 = Replace(s2, "join_skonta", " ");

      // When both sodset conditions are set, their join is added once and both conditions are
      // chained before the marker.
      if(where_sodset != "" && where_sodsetw != "" )
      {
         s2 = Replace(s2, "join_sodset", join_sodset);
         s2 = Replace(s2, "9=9", where_sodset + " AND 9=9 ");
         s2 = Replace(s2, "9=9", where_sodsetw + " AND 9=9 ");
      }
      else if(where_sodsetw != "")
      {
         s2 = Replace(s2, "join_sodset", join_sodset);
         s2 = Replace(s2, "9=9", where_sodsetw + " AND 9=9 ");
      }
      else if(where_sodset != "")
      {
         s2 = Replace(s2, "join_sodset", join_sodset);
         s2 = Replace(s2, "9=9", where_sodset + " AND 9=9 ");
      }
      else s2 = Replace(s2, "join_sodset", " ");

      // An empty filter still replaces its join placeholder with a space, so no placeholder word
      // is left in the SQL.
      if(where_skompen != "")
      {
         s2 = Replace(s2, "join_skompen", join_skompen);
         s2 = Replace(s2, "9=9", where_skompen + " AND 9=9 ");
      }
      else s2 = Replace(s2, "join_skompen", " ");

      // An empty dziens defaults to today's date, and the dzien parameter falls back to dziens, so
      // :dzien is bound to a date whenever dziens is set.
      if(IsEmpty(dziens))
         dziens = DataNowS("yyyy-MM-dd");
      d0 = 1;

      SqlSetCommand(s2);
      SqlAddParameterT<DateTime>("dziens",  dziens);
      SqlAddParameterT<DateTime>("dzien",  IsEmpty(dzien) ? dziens : dzien);
      // ROZSELECT 92 runs after the command and its parameters are set and before the query is
      // opened.
      RunAlgor("ROZSELECT", 92);
      SqlOpenQuery();
    }
  }
}
