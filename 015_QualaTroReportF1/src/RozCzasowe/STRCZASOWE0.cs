/*
 * Builds and opens an aging query for unsettled items, splitting each open balance into columns by
 * the number of days from a report date to the payment due date. A90 first reads the company
 * header and a counterparty-name SQL expression, then runs ROZSELECT step 90. It splices the row
 * source s1 into the query text s2 and fills placeholders for the sort key, the discount join and
 * the discount filter. Empty interval bounds are normalised, and their columns are hidden. The
 * parameters are bound, step 92 runs, and the query is opened.
 */
using System.Linq;
using QualaTro.Report;             
using QualaTro.Algor;                                        


namespace QualaTro.Report.F1.RozCzasowe
{
  public partial class STRCZASOWE0 : ReportBase
  {     
     public void A90()
     {
      // The sort options are read as strings, so the "1"/"2" tests below compare text.
      sortg=ToString(sortg2);    
      sortf=ToString(sortf2);    
SqlSetCommand(  @"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
      SqlOpenQuery(0);
      // The company header row from v_firma is kept in TFirma.
      TFirma= ((object[])ReadSelect(0));                             
      SqlSetCommand(  $" select nazwa_kontr_roz from firma limit 1 ");  
      SqlOpenQuery(0);
      NAZKON=((object[])ReadSelect(0));  
      // The first field of the firma row is spliced into the SQL as raw text, both as naz_kon and
      // in the group sort key. It must therefore be a valid expression over the joined tables.
      nazkon=NAZKON[0]; 
      join_zapl="T";                                                           
      RunAlgor ("ROZSELECT",90);  
       // dni_zw is the due date minus p_dziens, so a negative value means overdue. Each of
       // kw1..kw6 takes f_fakt-f_zapl only when dni_zw falls in its range. For example, with d0=1,
       // d1=30 and d2=60, an item due 45 days after p_dziens lands in kw2. The outer filter drops
       // rows where every amount column is zero.
       s2=  @$"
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
                            w_par as f_nr_dowodu,
                            coalesce(rf.d_dowodu,zf.d_dowodu) as d_dowodu,
                            coalesce(rf.term_p,zf.term_p) as term_p,
                            f_fakt,
            			  f_zapl,
            			  sortuj,
            			  coalesce(coalesce(rf.term_p,zf.term_p)-(:p_dziens::date),0) as dni_zw,
                            "+nazkon+$@" as naz_kon,
                            case when (:drusaldo) then f_fakt-f_zapl else 0.0 end as kw,
            			  case when (:drutermin) and (coalesce(rf.term_p,zf.term_p)-(:p_dziens::date)>=0) then f_fakt-f_zapl else 0 end  as kw0,
                            case when coalesce(rf.term_p,zf.term_p)-(:p_dziens::date)  BETWEEN  (:d0 ) and :d1 then f_fakt-f_zapl else 0 end  as kw1,
                            case when coalesce(rf.term_p,zf.term_p)-(:p_dziens::date)  BETWEEN (:d1+1) and :d2 then f_fakt-f_zapl else 0 end  as kw2,
                            case when coalesce(rf.term_p,zf.term_p)-(:p_dziens::date)  BETWEEN (:d2+1) and :d3 then f_fakt-f_zapl else 0 end  as kw3,
                            case when coalesce(rf.term_p,zf.term_p)-(:p_dziens::date)  BETWEEN (:d3+1) and :d4 then f_fakt-f_zapl else 0 end  as kw4,
                            case when coalesce(rf.term_p,zf.term_p)-(:p_dziens::date)  BETWEEN (:d4+1) and :d5 then f_fakt-f_zapl else 0 end  as kw5,
                            case when coalesce(rf.term_p,zf.term_p)-(:p_dziens::date) > coalesce(:d5,0)        then f_fakt-f_zapl else 0 end  as kw6
                     from ( "+s1 +$@" ) r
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

      // An empty grouping option falls back to "1", so the sortg=="2" test below fails.
      if(IsEmpty(sortg)) { sortg="1"; };

       if(IsEmpty(sortf)) { sortf="1";   };
      
      // In mode 2, items sort by account, then accounting year and month, then document number.
      // Otherwise they sort by account, then due date, with current_date when there is none, then
      // document number left-padded to 50. Padding the account to 16 keeps accounts of different
      // lengths in order.
      if( sortf == "2") { sortuj="lpad(f_konto,16,' ')||lpad(coalesce(rf.rok_kal,zf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,zf.mc_kal,0)::text,6)||f_nr_dowodu as sort";    }
      else              { sortuj="lpad(f_konto,16,' ')||coalesce(rf.term_p,zf.term_p,current_date)::text||lpad(f_nr_dowodu,50,' ') as sort";     };

      // Grouping by counterparty puts the name padded to 40 and the NIP padded to 15 in front of
      // the item key, and picks a different TKumul.
      if( sortg == "2" ) { sortuj=" rpad( "+nazkon+" ,40,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||"+sortuj;
                           TKumul= Tabl(131,71,55,0);                                       }
      else               { TKumul= Tabl(76,16,0);   };  

      // Replace works on the whole text, including what came from s1.
      s2= Replace(s2,"sortuj",sortuj);
      s2= Replace(s2,"odsetki",s_ods);
      // A discount filter is added only together with its join. The "9=9" marker stays in place so
      // the condition can be extended.
      if(where_skonta != "")  
        { s2= Replace(s2,"join_skonta",join_skonta);
          s2= Replace(s2,"9=9",where_skonta+" AND 9=9 ");
        }
      else
        { s2= Replace(s2,"join_skonta"," ");      };

       // With no report date, today is used as yyyyMMdd, and the SQL casts that to date.
       if (IsEmpty(dziens)) { dziens=DataNowS("yyyyMMdd"); }
         else                { dziens=dziens;               }; 
                                                                      
      
       // The saldo and not-yet-due columns are hidden when their flags are off. Their SQL values
       // are also 0 then.
       if ( drusaldo == false ) ColumnHide("p",  5);
       if ( drutermin== false ) ColumnHide("p",  6);

       // An unused interval takes the previous bound, the first one takes d0-1. Its range (prev+1..prev) then matches
       // nothing, so the hidden column stays zero. The following bounds chain from it, so these
       // checks must run in ascending order.
       if ( IsEmpty(d1)) {  ColumnHide("p",  7);d1=(IsEmpty(d0) ? 1 : ToInt(d0))-1;};

       // Each later empty bound copies the one before it. Its range then runs from prev+1 to prev
       // and stays empty.
       if ( IsEmpty(d2)) {  ColumnHide("p",  8);d2=d1;};

       if ( IsEmpty(d3)) {  ColumnHide("p",  9);d3=d2;};

       if ( IsEmpty(d4)) {  ColumnHide("p", 10);d4=d3;};

       if ( IsEmpty(d5)) {  ColumnHide("p", 11);d5=d4;};

              
       // d0 gets its default only after the chain above. The d1 fallback has already handled an
       // empty d0 itself.
       if ( IsEmpty(d0) ) { d0=1; };

          // All bounds are sent as integers, because the BETWEEN ranges do day arithmetic with
          // them.
          SqlSetCommand(s2);
          SqlAddParameter("d0", ToInt(d0) );
          SqlAddParameter("d1", ToInt(d1) );
          SqlAddParameter("d2", ToInt(d2) );
          SqlAddParameter("d3", ToInt(d3) );
          SqlAddParameter("d4", ToInt(d4) );
          SqlAddParameter("d5", ToInt(d5) );
          SqlAddParameter("d5", ToInt(d5) );
          SqlAddParameter("p_dziens",ToString(dziens));
          SqlAddParameter("drusaldo", drusaldo);         
          SqlAddParameter("drutermin",drutermin);                         

      // ROZSELECT step 92 runs after the command and its parameters are set and before the query
      // is opened.
      RunAlgor("ROZSELECT",92);
      SqlOpenQuery(0);


     } //A90
    

  } //STRCZASOWE0

} //QualaTro.Report.F1.RozCzasowe
