/*
 * Builds and opens the main query for an age-based breakdown of open settlements. Open amounts are
 * split into columns kw0 to kw6 by the number of days between the report day and each item's due
 * date. The method reads a name expression from the firma table and runs ROZSELECT step 90. It
 * then wraps s1 in a larger SQL text and fills its placeholders (sortuj, odsetki, join_skonta and
 * the 9=9 and 22=22 anchors) according to the sort and report switches. Finally it defaults empty
 * bucket limits, hides their columns, binds the parameters, runs step 92 and opens query 0.
 */
using QualaTro.Report.F1;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class STRWIEKOWE : ReportBase
    {
                            public void A90()
        {
            sortg = ToString(sortg2);
            sortf = ToString(sortf2);
            
 // The first column of the first firma row is a SQL expression, not a value. It is pasted into the
 // query text as naz_kon and, when sorting by name, into the sort key.
 SqlSetCommand(@" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ");
            SqlOpenQuery(0);
            NAZKON  = (object[])(ReadSelect(0));
            nazkon = NAZKON[0];
            join_zapl = "T";


RunAlgor("ROZSELECT", 90);
// A positive f_id[3] joins ks_rozrachunki and a negative one joins ks_faz, so each due date and
// document date comes from whichever side matched. current_date is the fallback when neither has
// term_p. Buckets use day ranges; for example, d0=1 and d1=30 with a report day ten days past due
// puts f_fakt-f_zapl in kw1 and sets dni_zw to 10. Anything past d5 goes to kw6 only when
// drupozost is set. The outer filter drops rows whose amounts are all zero.
s2 = @"
            select    konto,
            	     f_nr_dowodu,
            		d_dowodu,
            		term_p,
            		dni_zw,
            		kw,kw0,kw1,kw2,kw3,kw4,kw5,kw6,
            		sort as srt,
            		naz_kon,
            		i_dnizaplaty,
            		i_dnizaplaty_z,
            		i_dnizaplaty_a,
                    f_fakt, lower(opis), sd, ndowo, rok_kal, mc_kal
              from (
                     select substring(rpad(f_konto,16) from 1 for 16) as konto,
                            coalesce(w_par,'') as f_nr_dowodu,
                            coalesce(rf.d_dowodu,zf.d_dowodu) as d_dowodu,
                            coalesce(rf.term_p,zf.term_p) as term_p,
                            f_fakt,
            			  f_zapl,
            			  sortuj,
            			  case when ((:p_dziens::date)-coalesce(rf.term_p,zf.term_p,current_date))>0         then (:p_dziens::date)-coalesce(rf.term_p,zf.term_p,current_date) else 0 end as dni_zw,
                            " + nazkon + @" as naz_kon,
                            case when (:drusaldo) then f_fakt-f_zapl else 0.0 end as kw,
            			  case when (:drutermin) and ((:p_dziens::date)-coalesce(rf.term_p,zf.term_p,current_date)<=0)  then f_fakt-f_zapl else 0 end  as kw0,
                            case when (:p_dziens::date)-coalesce(rf.term_p,zf.term_p,current_date) BETWEEN (:d0  ) and :d1 then f_fakt-f_zapl else 0 end  as kw1,
                            case when (:p_dziens::date)-coalesce(rf.term_p,zf.term_p,current_date) BETWEEN (:d1+1) and :d2 then f_fakt-f_zapl else 0 end  as kw2,
                            case when (:p_dziens::date)-coalesce(rf.term_p,zf.term_p,current_date) BETWEEN (:d2+1) and :d3 then f_fakt-f_zapl else 0 end  as kw3,
                            case when (:p_dziens::date)-coalesce(rf.term_p,zf.term_p,current_date) BETWEEN (:d3+1) and :d4 then f_fakt-f_zapl else 0 end  as kw4,
                            case when (:p_dziens::date)-coalesce(rf.term_p,zf.term_p,current_date) BETWEEN (:d4+1) and :d5 then f_fakt-f_zapl else 0 end  as kw5,
                            case when (:drupozost) and ((:p_dziens::date)-coalesce(rf.term_p,zf.term_p,current_date)>coalesce(:d5,0) )         then f_fakt-f_zapl else 0 end  as kw6 ,
            				kon.i_dnizaplaty,
            				kon.i_dnizaplaty_z,
            	              (coalesce(rf.term_p,zf.term_p,current_date)-coalesce(rf.d_dowodu,zf.d_dowodu)) as i_dnizaplaty_a,
                            rf.opis, sdf.sd, rf.ndowo, rf.rok_kal, rf.mc_kal
                            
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
                     LEFT JOIN ks_kasa         ka ON  ka.id = r.z_id[3]
                     LEFT JOIN ks_kasa_poz     kp ON  kp.id = r.z_id[4]
                     LEFT JOIN sl_kasa         sk ON  sk.id = ka.id_sl_kasa
                     LEFT JOIN ks_bank         ba ON  ba.id = r.z_id[5]
                     LEFT JOIN ks_bank_poz     bp ON  bp.id = r.z_id[6]
                     LEFT JOIN sl_bank         sb ON  sb.id = ba.id_sl_bank
               		join_skonta
                     	where 9=9
                      order by sort  ) aw
            	     where (kw<>0 or kw0<>0 or kw1<>0 or kw2<>0 or kw3<>0 or kw4<>0 or kw5<>0 or kw6<>0) and 22=22
                  ";
           if (IsEmpty(sortg))
                sortg = "1";
            if (IsEmpty(sortf))
                sortf = "1";

            // With sortf 2 the key is account, zero-padded year (4) and month (6), then document
            // number. Otherwise it is account cut to dl_konta, due date, then document number
            // left-padded to 50.
            if (sortf == "2")
            {
                sortuj = "f_konto||lpad(coalesce(rf.rok_kal,zf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,zf.mc_kal,0)::text,6)||coalesce(f_nr_dowodu,'') as sort";
            }
            else
            {
                sortuj = "substring(rpad(f_konto,16,' ') from 1 for :dl_konta)||coalesce(rf.term_p,zf.term_p,current_date)::text||lpad(coalesce(f_nr_dowodu,''),50,' ') as sort";
            }

            // Grouping by name prefixes the key with the name padded to 40 with '0' and the NIP
            // padded to 15, so documents of one counterparty sort together.
            if (sortg == "2")
            {
                sortuj = " rpad( "+nazkon+" ,40,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||"+sortuj;
                TKumul = Tabl(131, 71, 55, 0);
            }
            else
                {
                     TKumul = Tabl(60 + dl_konta, dl_konta, 0);
                }
            // This replaces both sortuj and TKumul whatever sortg and sortf chose, keying on the
            // full 16-character account, due date, document number and f_id[3].
            if (dl_konta < 16)
                {
                    sortuj = "rpad(f_konto,16,' ')||coalesce(rf.term_p,zf.term_p,current_date)::text||lpad(coalesce(f_nr_dowodu,''),50,' ')||f_id[3]::text as sort";
                    TKumul = Tabl(16, dl_konta, 0);
                }
             s2 = Replace(s2, "sortuj", sortuj);
             // s1 is already inlined into s2, so this replacement also reaches any odsetki
             // placeholder inside that text.
             s2 = Replace(s2, "odsetki", s_ods);



             // The skonta join and its condition are inserted together, and the condition is
             // placed before the 9=9 anchor so the WHERE stays valid. Without skonta the
             // placeholder is blanked so the SQL still parses.
             if (where_skonta != "")
             {
                 s2 = Replace(s2, "join_skonta", join_skonta);
                 s2 = Replace(s2, "9=9", where_skonta + " AND 9=9 ");
             }
             else
                 s2 = Replace(s2, "join_skonta", " ");

             // The collective variant additionally keeps only rows with an overdue amount in kw1
             // to kw6. Rows carrying only kw or kw0 are dropped.
             if (zbiorczy)
                 s2 = Replace(s2, "22=22", " ( kw1<>0 or kw2<>0 or kw3<>0 or kw4<>0 or kw5<>0 or kw6<>0 )  AND 22=22 ");
             if (zbiorczy)
                 ColumnHide("z", 10);
             else {
                 if (drusaldo == false)
                     ColumnHide("p", 6);
                 if (drutermin == false)
                     ColumnHide("p", 7);
                 if (drupozost == false)
                     ColumnHide("p", 13);
             }
             // These defaults run after the SQL text is built but before binding, which is when
             // they take effect.
             if (IsEmpty(dziens))
                 dziens = DataNowS("yyyy-MM-dd");
             if (IsEmpty(d0)) 
                 d0 = 1; 

              // An empty limit collapses its bucket to an empty range and hides its column. With
              // d0=1 and d1 empty, d1 becomes 0, so BETWEEN 1 AND 0 matches nothing. Each later
              // empty limit copies the previous one, so BETWEEN d+1 AND d is likewise empty.
              if (IsEmpty(d1))
              {
                  ColumnHide("p", 8);
                  d1 = ToInt(d0) - 1;
              }
              if (IsEmpty(d2))
              {
                  ColumnHide("p", 9);
                  d2 = d1;
              }
              if (IsEmpty(d3))
              {
                  ColumnHide("p", 10);
                  d3 = d2;
              }
              if (IsEmpty(d4))
              {
                  ColumnHide("p", 11);
                  d4 = d3;
              }
              if (IsEmpty(d5))
              {
                  ColumnHide("p", 12);
                  d5 = d4;
              }

              // Parameters are added after SqlSetCommand, and ROZSELECT step 92 runs after binding
              // and before the query is opened.
              SqlSetCommand(s2);

             SqlAddParameter("d0", ToInt(d0));
             SqlAddParameter("d1", ToInt(d1));
             SqlAddParameter("d2", ToInt(d2));
             SqlAddParameter("d3", ToInt(d3));
             SqlAddParameter("d4", ToInt(d4));
             SqlAddParameter("d5", ToInt(d5));

             SqlAddParameter("p_dziens", ToString(dziens));
             SqlAddParameter("drusaldo", drusaldo);
             SqlAddParameter("drutermin", drutermin);
             SqlAddParameter("drupozost", drupozost);
             SqlAddParameter("dl_konta", dl_konta);
              RunAlgor("ROZSELECT", 92);
              SqlOpenQuery(0);
          }
    
    }
}
