/*
 * Builds and opens the settlements report query after loading the company header row. It reads a
 * column expression from the firma table, sets defaults for kpi, sortg and sortf, and runs an
 * algorithm step that the rest of the method relies on for s1, s_ods and the where_/join_ strings.
 * Those strings are then spliced into a text template through placeholder tokens and chained "N=N"
 * markers. Finally the command is set, algorithm step 92 runs, and the query is opened.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZenteTro
  {
    public partial class RNALKONAUB: QualaTro.Algor.ReportBase
      {
       /// <summary>
       /// The placeholder replacements must run in this order: "sortuj" first, because the sort
       /// expression is inserted before the query is fixed. Each filter keeps its "9=9" marker, so
       /// later filters can still attach.
       /// </summary>
       public void A90 ()
        {
        d= Data() ;
        // The :d parameter is bound on the next line, so the header query takes its date from
        // Data() rather than from literal text.
        SqlSetCommand ( "SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text||', dn. '::text||to_char(:d::timestamp,'dd.mm.yyyy r.'::text) FROM iksys.v_firma ") ;
        SqlAddParameter ( "d",  d) ;
        SqlOpenQuery () ;  TFirma=ReadSelect ( 0 ) ;

         // The first column read here is spliced into the query as SQL text, not bound as a
         // parameter. It becomes the naz_kon column and, when sortg is 2, the start of the sort
         // key.
         SqlSetCommand ( " select nazwa_kontr_roz from firma limit 1 " ) ;
         SqlOpenQuery () ; NAZKON=ReadSelect ( 0 ) ;
         nazkon=NAZKON[ 0 ] ;
         join_zapl="T";
         // Blank settings fall back to defaults: kpi becomes an empty string, and sortg and sortf
         // become 1. The comparisons below can then use ToString without null checks.
         kpi= ( IsEmpty ( kpi )?"":kpi);
         sortg= ( IsEmpty ( sortg )?1:sortg);
         sortf= ( IsEmpty ( sortf )?1:sortf);

         // The ROZSELECTKONTR step 90 runs only when kpi is "I" and grouping by contractor (sortg
         // 2) is chosen. Every other case runs ROZSELECT step 90.
         if ( (kpi== "I") &&  (ToString ( sortg )=="2") )
            RunAlgor ( "ROZSELECTKONTR", 90 ) ;
         else
           {RunAlgor ( "ROZSELECT", 90 ) ;    }

         // The template has placeholder tokens that are replaced below: sortuj, odsetki,
         // join_skonta, join_sodset, join_skompen and the 9=9 marker. With sortf 2, the key is
         // account, then year padded to 4 and month padded to 6, then w_par, then the settlement's
         // year and month. For example, month 3 pads to five spaces plus "3", so text order
         // matches number order. Otherwise the key uses the due date and the payment date, with
         // today's date when either is null.
         s2= "\r\n                     select f_konto,\r\n                            w_par as f_nr_dowodu,\r\n                            coalesce(rf.rok_kal,zf.rok_kal),\r\n                            coalesce(rf.mc_kal,zf.mc_kal),\r\n                            coalesce(rf.d_dowodu,zf.d_dowodu),\r\n                            coalesce(rf.term_p,zf.term_p),\r\n                            case when pr_pr.id is null then   coalesce(rf.opis,zf.opis)\r\n                                 else  coalesce('P='||pr_pr.rok_kal||'/'||pr_re.rejestr||'/'||lpad(pr_pr.nr_projekt::text,4,'0')||'.'||pr_pr.nr_projekt2,'')\r\n                                       || coalesce(' Z='||pr_pr.nr_zlec_obcy,'')\r\n                            end ,\r\n                            sdf.sd,\r\n                            rf.ndowo,\r\n                            coalesce(rz.d_dowodu,zf.d_dowodu),\r\n                            case\r\n                              when rz.id_ks_kasa_poz is not null then sk.kods\r\n                              when rz.id_ks_bank_poz is not null then sb.kods\r\n                              else ''\r\n                            end as kasa_bank,\r\n                            case\r\n                              when rz.id_ks_kasa is not null then ka.nr_rap\r\n                              when rz.id_ks_bank is not null then ba.nr_rap\r\n                              else 0\r\n                            end as nr_rap,\r\n                            sdz.sd,\r\n                            rz.ndowo,\r\n                            rz.rok_kal,\r\n                            rz.mc_kal,\r\n                            coalesce(pr_pr.rok_kal||'/'||pr_re.rejestr||'/'||lpad(pr_pr.nr_projekt::text,4,'0')||'.'||pr_pr.nr_projekt2,''),\r\n                            coalesce(pr_pr.nr_zlec_obcy,''),\r\n                            " + nazkon  + " as naz_kon,\r\n                            f_fakt,\r\n                            z_kwot,\r\n                            sortuj,\r\n                            odsetki,\r\n                            rpad(coalesce(kon.nip,per.nip,''),15,' ') as kp_nip,\r\n                            f_id[3]::text,fakt_idy  ,\r\n                            f_id[2]\r\n                     from ( " + s1 + " ) r\r\n                     LEFT JOIN ks_rozrachunki  rf ON  rf.id =r.f_id[3]\r\n                     LEFT JOIN ks_faz          zf ON  zf.id = -r.f_id[3]\r\n                     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]\r\n                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text\r\n                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)\r\n                     LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5]\r\n                     LEFT JOIN sl_akwiz       akw ON akw.id = f_id[6]\r\n                     LEFT JOIN sl_zlece       zle ON zle.id = f_id[7]\r\n                     LEFT JOIN ks_rozrachunki  rz ON  rz.id = r.z_id[1]\r\n                     LEFT JOIN sl_sd          sdz ON sdz.id = r.z_id[2]\r\n                     LEFT JOIN ks_kasa         ka ON  ka.id = r.z_id[3]\r\n                     LEFT JOIN ks_kasa_poz     kp ON  kp.id = r.z_id[4]\r\n                     LEFT JOIN sl_kasa         sk ON  sk.id = ka.id_sl_kasa\r\n                     LEFT JOIN ks_bank         ba ON  ba.id = r.z_id[5]\r\n                     LEFT JOIN ks_bank_poz     bp ON  bp.id = r.z_id[6]\r\n                     LEFT JOIN sl_bank         sb ON  sb.id = ba.id_sl_bank\r\n                     left join mg_sprzedaz               mg_sp on mg_sp.id=rf.id_mg_sprzedaz\r\n                     left join produkcja.projekt         pr_pr on pr_pr.id=mg_sp.id_projekt\r\n                     left join produkcja.projekt_rejestr pr_re on pr_re.id=pr_pr.id_projekt_rejestr\r\n                     join_skonta\r\n                     join_sodset\r\n                     join_skompen\r\n                     where 9=9\r\n                     order by sort\r\n                  "; if ( ToString ( sortf ) =="2")  sortuj="f_konto||lpad(coalesce(rf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,0)::text,6)||w_par||lpad(coalesce(rz.rok_kal,0)::text,4)||lpad(coalesce(rz.mc_kal,0)::text,6)  as sort";else sortuj="f_konto||coalesce(rf.term_p,zf.term_p,current_date)::text||w_par||coalesce(rz.d_dowodu,current_date)::text  as sort";
         // Padding the contractor expression to 30 characters with '0' keeps fixed-width groups
         // ahead of the rest of the key. The two Tabl argument sets change together with this
         // grouping choice.
         if ( ToString ( sortg ) =="2")
           { sortuj=" rpad( "  +nazkon + " ,30,'0' )||"   +sortuj  ;   TKumul=Tabl ( 76,46,30,0 ) ;}
         else
           {                                               TKumul=Tabl ( 46,16,0 ) ; }

         // The sort key ends in "as sort", which is why "order by sort" in the template works.
         s2=Replace ( s2, "sortuj" ,sortuj ) ;  s2=Replace ( s2, "odsetki" ,s_ods )  ;
         if ( where_skonta!="" )
           {
            // Keeping " AND 9=9 " after each inserted filter leaves the marker in place for the
            // next filter.
            s2=Replace ( s2, "join_skonta" , join_skonta ) ; s2=Replace ( s2, "9=9" , where_skonta + " AND 9=9 " ) ;
           }
         else
           {
           s2=Replace ( s2, "join_skonta" , " " ) ;
           }
          // If both filters are present, one join is added and both conditions are attached. If
          // only one is present, that one is used. If neither is present, the join token is
          // blanked and b_odset is set to false.
          if ( ( where_sodset!="" ) &&  ( where_sodsetw!="" ) )
           {
             s2=Replace ( s2, "join_sodset" , join_sodset ) ;  s2=Replace ( s2, "9=9" , where_sodset + " AND 9=9 " ) ;  s2=Replace ( s2, "9=9" , where_sodsetw + " AND 9=9 " ) ;
           }
          else
                {   if (where_sodsetw!="")
                     {
                     s2=Replace ( s2, "join_sodset" , join_sodset ) ;  s2=Replace ( s2, "9=9" , where_sodsetw + " AND 9=9 " ) ;
                     }
                    else
                     {
                      if (where_sodset!="")
                       {
                        s2=Replace ( s2, "join_sodset" , join_sodset ) ;  s2=Replace ( s2, "9=9" , where_sodset + " AND 9=9 " ) ;
                       }
                      else
                       {
                        // This is the only place in this method that changes b_odset, and only to
                        // false.
                        s2=Replace ( s2, "join_sodset" , " " ) ;  b_odset=false ;
                       }
                     }
                 }


         // Placeholders that are not used are replaced with a space, so no literal token text is
         // left in the SQL.
         if (  where_skompen!="")
           {
            s2=Replace ( s2, "join_skompen" , join_skompen );   s2=Replace ( s2, "9=9" , where_skompen + " AND 9=9 " ) ;
           }
         else
           {
            s2=Replace ( s2, "join_skompen" , " " );
           }
         // The 31=31 and 32=32 markers are not in the template literal, so only the s1 text
         // spliced into the FROM clause can supply them.
         WarSelekt1=SubWarSelekt ( WarSelekt,  "konto,nr_dowodu" );
         if ( !IsEmpty ( WarSelekt1 ) )   {s2=Replace ( s2, "31=31" , WarSelekt1 + " AND 31=31 " ) ;   }

         WarSelekt2=SubWarSelekt ( WarSelekt,  "nip" );
         if ( !IsEmpty ( WarSelekt2 ) )   {s2=Replace ( s2, "32=32" , WarSelekt2 + " AND 32=32 " ) ;   }

         // The full text is set as the command before step 92 runs, so that step runs against the
         // finished SQL.
         SqlSetCommand ( s2 ) ;

         RunAlgor ( "ROZSELECT", 92 ) ;

        // The query opens only after step 92, so anything that step changes takes effect in the
        // executed query.
        SqlOpenQuery () ;
      }
     }
  }
