/*
 * Builds and opens the aging query for open settlement items. It reads company header data and a
 * counterparty-name SQL expression, then runs ROZSELECT step 90 and wraps `s1` in an outer select.
 * That select splits each outstanding amount (invoiced minus paid) into overdue buckets by days
 * past the due date as of the report day. Text markers in the SQL are then replaced by sort and
 * filter fragments, limits d0–d5 are defaulted, parameters are bound, step 92 runs, and the query
 * is opened.
 */
using System.Linq;

using QualaTro.Algor;

namespace QualaTro.Report.F1.RozStrukturyPrzeterm
{
  public partial class KONTOSTRWIEKOWE:QualaTro.Algor.ReportBase
  {
    public void A90()
    {


      //-- konwersja na 'string' --
      sortg     = ToString(sortg2);
      sortf     = ToString(sortf2);
      //----------------------------


      SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
      SqlOpenQuery();
      TFirma    = ReadSelect();



      SqlSetCommand(" select nazwa_kontr_roz from firma limit 1 ");
      SqlOpenQuery();
      NAZKON     = ReadSelect();                //-- c=0 bo jedna kolumna
      // Only the first value of the single-column result is used; it is spliced into the SQL as
      // text, both as `naz_kon` and in the name-grouped sort key, not bound as a parameter.
      nazkon     = NAZKON[0];


      join_zapl  = "T" ;                                      // default

      RunAlgor("ROZSELECT",90);


      // The due date comes from the item matched by `f_id[3]`, else from the one matched by its
      // negation. `kw0` takes items not yet due or without a due date, `kw1`–`kw5` take days
      // overdue in [d0,d1], [d1+1,d2] and so on, and `kw6` takes anything beyond d5; e.g. with
      // d1=30 and d2=60, 45 days overdue lands in `kw2`.
      s2 = @"
            select    konto,
            	     f_nr_dowodu,
            		d_dowodu,
            		term_p,
            		dni_zw,
            		kw,kw0,kw1,kw2,kw3,kw4,kw5,kw6,
            		sort as srt,
            		naz_kon
              from (
                     select f_konto as konto,
                            f_nr_dowodu,
                            coalesce(rf.d_dowodu,zf.d_dowodu) as d_dowodu,
                            coalesce(rf.term_p,zf.term_p) as term_p,
                            f_fakt,
            			  f_zapl,
            			  sortuj,
              			case when ((:p_dzien::date)-coalesce(rf.term_p,zf.term_p))>0         then(:p_dzien::date)-coalesce(rf.term_p,zf.term_p) else 0 end as dni_zw,
                            " + nazkon + @" as naz_kon,
                            f_fakt-f_zapl as kw,
            			  case when (:p_dzien::date)-coalesce(rf.term_p,zf.term_p)<=0 OR coalesce(rf.term_p,zf.term_p) is null then f_fakt-f_zapl else 0 end  as kw0,
                            case when (:p_dzien::date)-coalesce(rf.term_p,zf.term_p) BETWEEN (:d0  ) and :d1 then f_fakt-f_zapl else 0 end  as kw1,
                            case when (:p_dzien::date)-coalesce(rf.term_p,zf.term_p) BETWEEN (:d1+1) and :d2 then f_fakt-f_zapl else 0 end  as kw2,
                            case when (:p_dzien::date)-coalesce(rf.term_p,zf.term_p) BETWEEN (:d2+1) and :d3 then f_fakt-f_zapl else 0 end  as kw3,
                            case when (:p_dzien::date)-coalesce(rf.term_p,zf.term_p) BETWEEN (:d3+1) and :d4 then f_fakt-f_zapl else 0 end  as kw4,
                            case when (:p_dzien::date)-coalesce(rf.term_p,zf.term_p) BETWEEN (:d4+1) and :d5 then f_fakt-f_zapl else 0 end  as kw5,
                            case when (:p_dzien::date)-coalesce(rf.term_p,zf.term_p)>coalesce(:d5,0)         then f_fakt-f_zapl else 0 end  as kw6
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
                     	where 9=9
                      order by sort  ) aw
            	     where 22=22
                  ";

      //---------------------
      // zmienne sortowania
      //---------------------
      sortg = IsEmpty(sortg) ? "1" : sortg;
      sortf = IsEmpty(sortf) ? "1" : sortf;


      // Sort option 2 orders by account, padded year, padded month, then document number;
      // otherwise by right-aligned account, due date (today when missing), then padded document
      // number.
      if(sortf == "2")
        sortuj    = "f_konto||lpad(coalesce(rf.rok_kal,zf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,zf.mc_kal,0)::text,6)||f_nr_dowodu as sort";
      else
        sortuj    = "lpad(f_konto,16,' ')||coalesce(rf.term_p,zf.term_p,current_date)::text||lpad(f_nr_dowodu,50,' ') as sort";

      if(sortg == "2")                        // pierwsze
      {
        // Grouping option 2 puts the counterparty name, padded to 30 characters, in front of the
        // sort key and uses a larger cumulation table.
        sortuj = " rpad( " + nazkon + " ,30,'0' )||" + sortuj;
        TKumul = Tabl(106, 46, 0);
      }
      else
        TKumul = Tabl(46, 16, 0);


      s2     = Replace(s2, "sortuj"  ,sortuj);
      s2     = Replace(s2, "odsetki" ,s_ods);

      // With a discount filter, the join fragment is inserted and its condition is prepended to
      // the `9=9` marker; otherwise the `join_skonta` marker is blanked so it does not stay in the
      // SQL text.
      if(where_skonta != "" )    // jest parametr - skonta

      {
        s2     = Replace(s2, "join_skonta" , join_skonta);
        s2     = Replace(s2, "9=9" , where_skonta + " AND 9=9 ");
      }
      else
      {
        s2     = Replace(s2, "join_skonta" , " ");
       }



      //==================
      // licza dni
      //==================

      if(IsEmpty(dzien))     dzien = DataNowS("yyyy-MM-dd");       //------ jako string


      if(IsEmpty(d0))        d0    = 1;


      // An unset limit hides its column and collapses its bucket into an empty range. E.g. d0=1
      // with d1–d5 empty gives d1=0, so BETWEEN 1 AND 0 and the later ranges match nothing, and
      // every overdue item falls into `kw6` (more than 0 days).
      if(IsEmpty(d1)){ColumnHide("p" , 7);  d1 = ToInt(d0)-1;}              // 1-szy przedzial =  parametrowi
      if(IsEmpty(d2)){ColumnHide("p" , 8);  d2 = d1;}
      if(IsEmpty(d3)){ColumnHide("p" , 9);  d3 = d2;}
      if(IsEmpty(d4)){ColumnHide("p" , 10); d4 = d3;}
      if(IsEmpty(d5)){ColumnHide("p" , 11); d5 = d4;}


      // d0 was already defaulted above, so the else branch runs; when d0 exceeds 1, the outer
      // filter keeps only rows at least d0 days overdue.
      if(IsEmpty(d0))        d0    = 1;
      else
      {
        if(d0 > 1)    s2 = Replace(s2, "22=22" , "dni_zw>=:d0");
      }


      SqlSetCommand(s2);

      // Limits are bound as integers, while the report day is passed as text and cast to a date
      // inside the SQL.
      SqlAddParameter(  "d0" ,  ToInt(d0));
      SqlAddParameter(  "d1" ,  ToInt(d1));
      SqlAddParameter(  "d2" ,  ToInt(d2));
      SqlAddParameter(  "d3" ,  ToInt(d3));
      SqlAddParameter(  "d4" ,  ToInt(d4));
      SqlAddParameter(  "d5" ,  ToInt(d5));
      SqlAddParameter(  "d5" ,  ToInt(d5));                        // dwa razy !
      SqlAddParameter("p_dzien" ,  ToString(dzien));
      // ROZSELECT step 92 runs after the SQL text and parameters are set and before the query is
      // opened.
      RunAlgor("ROZSELECT",92);
      SqlOpenQuery();
    }                                // a90
  }
}
