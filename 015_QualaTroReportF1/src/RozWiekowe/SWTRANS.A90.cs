/*
 * Builds and opens the ageing query for the overdue-transactions report. It reads a
 * contractor-name SQL expression from the firma table and runs stage 90 of ROZSELECT. It then
 * builds s2 from a template, embedding that expression and the inner source query s1, and puts the
 * chosen sort key and optional filters in place of marker words such as sortuj, join_skonta, 9=9,
 * 13=13 and 22=22. Bucket limits, the cutoff date and the option flags are bound as parameters
 * after SqlSetCommand, and stage 92 runs last before the query is opened.
 */
#pragma warning disable 1591      // Г bњdzie ostrzeЩone o braku komentarza


namespace QualaTro.Report.F1.RozWiekowe
{
public partial class SWTRANS : QualaTro.Algor.ReportBase
{

public void A90()  {
   sortg=ToString(sortg2);
   sortf=ToString(sortf2);
   SqlSetCommand(@" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ");
   // Only the first column of the first firma row is used; its text is an SQL expression that
   // becomes the naz_kon column and part of the sortg "2" sort key.
   SqlOpenQuery(0,null);NAZKON=ReadSelect(0);
   nazkon= NAZKON[0];
     join_zapl="T";
     RunAlgor("ROZSELECT",90);
     // The outer filter on non-zero amounts is commented out, so rows whose amounts are all zero
     // pass unless the summary filter is added at 22=22. The outer dni_zw is forced to 0 when kw
     // is 0, which happens for every row when drusaldo is false. The document number gets ":" plus
     // nr_dowodu when rf.wyrpar matches w_par after trimming.
     s2=@"
            select    konto,
            	     f_nr_dowodu,
            		d_dowodu,


--case when term_p<'2017-12-30'::date then '2017-12-31'::date 
--                                           when term_p='2017-12-30'::date or term_p='2017-12-31'::date  then '2018-01-01'::date 
--                                           else term_p 
--                                      end as
            		termin_czarny(term_p),

            		case when kw=0.0 then 0 else dni_zw end as dni_zw,
            		kw,kw0,kw1,kw2,kw3,kw4,kw5,kw6,
            		sort as srt,
            		naz_kon,
            		i_dnizaplaty,
            		i_dnizaplaty_z,
            		i_dnizaplaty_a,
                    f_fakt, lower(opis), sd, ndowo, rok_kal, mc_kal
              from (
                     select substring(rpad(f_konto,16) from 1 for 16) as konto,
                            --coalesce(w_par,'') as f_nr_dowodu,
                            case when coalesce(rf.wyrpar::text,'')<>'' and trim(coalesce(rf.wyrpar::text,''))=trim(coalesce(w_par::text,'')) then trim(coalesce(w_par::text,''))||':'||coalesce(rf.nr_dowodu::text,'')
                                 else coalesce(w_par,'')
                            end as f_nr_dowodu,

                            coalesce(rf.d_dowodu,zf.d_dowodu) as d_dowodu,
                            coalesce(rf.term_p,zf.term_p) as term_p,
                            f_fakt,
            			  f_zapl,
            			  sortuj,
            			  case when ((:p_dziens::date)-coalesce(rf.term_p,zf.term_p,current_date))>0         then (:p_dziens::date)-coalesce(rf.term_p,zf.term_p,current_date) else 0 end as dni_zw,

--                          case when ((:p_dziens::date)-coalesce(case when rf.term_p<'2017-12-30'::date then '2017-12-31'::date 
--                                                                     when rf.term_p='2017-12-30'::date or rf.term_p='2017-12-31'::date  then '2018-01-01'::date 
--                                                                     else rf.term_p 
--                                                                end, zf.term_p,current_date))>0       
--                               then (:p_dziens::date)-coalesce(case when rf.term_p<'2017-12-30'::date then '2017-12-31'::date 
--                                                                    when rf.term_p='2017-12-30'::date or rf.term_p='2017-12-31'::date  then '2018-01-01'::date 
--                                                                    else rf.term_p 
--                                                                end,zf.term_p,current_date) else 0 end as dni_zw,

                            "+nazkon+@" as naz_kon,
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
                            
                     from ( "+s1+@" ) r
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
                     left join mg_sprzedaz     s  on  s.id=rf.id_mg_sprzedaz 
               		join_skonta
                     	where  9=9 and 13=13
                      order by sort  ) aw
            	     where /*(kw<>0 or kw0<>0 or kw1<>0 or kw2<>0 or kw3<>0 or kw4<>0 or kw5<>0 or kw6<>0) and*/ 22=22
                ";

    // An empty choice falls back to option "1" for both grouping and sorting.
    sortg= IsEmpty(sortg) ? "1" : sortg;
    sortf= IsEmpty(sortf) ? "1" : sortf;

    if(sortf=="2")
    {
     sortuj="f_konto||lpad(coalesce(rf.rok_kal,zf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,zf.mc_kal,0)::text,6)||coalesce(f_nr_dowodu,'') as sort"; 
    }

    else
    {
     // :dl_konta cuts the account to the chosen length, followed by the due date and the document
     // number padded to 50 characters.
     sortuj="substring(rpad(f_konto,16,' ') from 1 for :dl_konta)||coalesce(rf.term_p,zf.term_p,current_date)::text||lpad(coalesce(f_nr_dowodu,''),50,' ') as sort"; 
     }

    if(sortg=="2")
    {
     sortuj=" rpad( "+nazkon+" ,40,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||"+sortuj;
     TKumul=Tabl(131,71,55,0);
    }
    else
    {
     TKumul=Tabl(60+dl_konta,dl_konta,0);
    }


    // Below 16 this replaces the sort key and TKumul set by sortf and sortg "2", and adds f_id[3]
    // last so rows with equal account, date and number still get distinct keys.
    if(dl_konta<16)
     {
     sortuj=@"rpad(f_konto,16,' ')||coalesce(rf.term_p,zf.term_p,current_date)::text||lpad(coalesce(f_nr_dowodu,''),50,' ')||f_id[3]::text as sort";
     TKumul=Tabl(16,dl_konta,0);

      }

      // Checked after the dl_konta branch, so sortg "3" and "4" override it whatever the account
      // length; "3" puts the due date first.
      if(sortg=="3")
      {
           sortuj=@"coalesce(rf.term_p,zf.term_p,current_date)::text||rpad(f_konto,16,' ')||lpad(coalesce(f_nr_dowodu,''),50,' ')||f_id[3]::text as sort";
           TKumul=Tabl(22,0);
      }

     if(sortg=="4")
     {
           // The balance is offset before the text cast: a balance of 150.00 gives
           // -9998999999850.00, followed by the account and document keys.
           sortuj=@"(-9999000000000.00+(f_fakt-f_zapl))::text||rpad(f_konto,16,' ')||lpad(coalesce(f_nr_dowodu,''),50,' ')||f_id[3]::text as sort";  
           TKumul=Tabl(36,0);
     }

    // Every sortuj token is replaced, including the plain column in the inner select, so the key
    // must be final at this point.
    s2=Replace(s2,"sortuj",sortuj);

          s2=Replace(s2,"odsetki",s_ods);

    if(where_skonta!="")
     {
    s2=Replace(s2,"join_skonta",join_skonta);
    // The filter goes in front of 9=9 and the marker is kept so later replacements can still find
    // it.
    s2=Replace(s2,"9=9",where_skonta+" AND 9=9 ");
         }
    else
     {
    s2=Replace(s2,"join_skonta"," ");
     }

     if(zbiorczy)
      {
        // The summary view keeps only rows with a non-zero kw and at least one day overdue; dni_zw
        // here is the inner column, read before the outer select zeroes it.
        s2=Replace(s2,"22=22"," ( kw<>0 and dni_zw>0 )  AND 22=22 ");
        }

      if(!IsEmpty(osoba_w))
        {
       // Unlike 9=9, the 13=13 marker is replaced outright by a condition on s.osoba_add from the
       // mg_sprzedaz join.
       s2=Replace(s2,"13=13"," s.osoba_add=:osoba_w");
        }


  // Column 10 of the "z" layout is hidden in every mode.
  ColumnHide("z",10);

  if(IsEmpty(dziens))
  {
   dziens=DataNowS("yyyy-MM-dd");
  }

   // kw1 starts at d0, so by default it begins one day overdue and rows with zero or fewer days
   // fall only into kw0.
   if(IsEmpty(d0))
   {
    d0=1;
   }

    // A missing limit copies the previous one and no column is hidden. With d0=1 and d1 to d5
    // empty, kw1 covers exactly one day, kw2 to kw5 get ranges such as BETWEEN 2 AND 1 and sum to
    // zero, and kw6 takes everything over one day.
    if(IsEmpty(d1)) d1=d0;
    if(IsEmpty(d2)) d2=d1;
    if(IsEmpty(d3)) d3=d2;
    if(IsEmpty(d4)) d4=d3;
    if(IsEmpty(d5)) d5=d4;

   SqlSetCommand(s2);
   SqlAddParameter("d0",ToInt(d0));
   SqlAddParameter("d1",ToInt(d1));
   SqlAddParameter("d2",ToInt(d2));
   SqlAddParameter("d3",ToInt(d3));
   SqlAddParameter("d4",ToInt(d4));
   SqlAddParameter("d5",ToInt(d5));
   SqlAddParameter("p_dziens",ToString(dziens));
   SqlAddParameter("drusaldo",drusaldo);
   SqlAddParameter("drutermin",drutermin);
   SqlAddParameter("drupozost",drupozost);
   SqlAddParameter("dl_konta",dl_konta);
   // :osoba_w appears in the query only when the 13=13 replacement ran, so the parameter is bound
   // under the same test.
   if(!IsEmpty(osoba_w))
   {
    SqlAddParameter("osoba_w",osoba_w);
   }

   // Stage 92 runs after every parameter is bound and just before the query is opened.
   RunAlgor("ROZSELECT",92);
   SqlOpenQuery(0,null);
}//A90

}//SWTRANS
}//QualaTro.Report.F1.RozWiekowe
