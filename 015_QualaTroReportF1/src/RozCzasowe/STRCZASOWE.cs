/*
 * Builds the data for a report that splits unpaid settlement amounts into columns by how many days
 * lie between each item's due date and a report date. A90 reads the company header and a
 * contractor-name expression from the database, then fills a SQL template with the chosen sort
 * order and an optional discount join and filter. It then defaults the day thresholds, hides
 * report columns whose options are empty, binds the parameters and opens the query. RunAlgor hooks
 * 90 and 92 run before the template is built and just before the query opens.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Report.F1.RozCzasowe
{
    public partial class STRCZASOWE : ReportBase
    {
        public void A90()
        {
            sortg=ToString(sortg2);
            sortf=ToString(sortf2);
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery();
            // TFirma keeps the company header row selected from iksys.v_firma.
            TFirma=ReadSelect();
            SqlSetCommand(" select nazwa_kontr_roz from firma limit 1 ");
            SqlOpenQuery();
            NAZKON=ReadSelect();
            // The first value read from firma is inserted verbatim into the SQL as the
            // contractor-name column and, for grouped sorting, as a sort prefix.
            nazkon=NAZKON[0];
            join_zapl = "T";
            
            RunAlgor("ROZSELECT",90);
            
            // Each row's open amount is f_fakt-f_zapl, and the day count is term_p minus the
            // report date. kw0 takes rows with a count of zero or more, kw1 to kw5 take the ranges
            // d0..d1, d1+1..d2 and so on, and kw6 takes counts above d5. The words sortuj and
            // join_skonta and the marker 9=9 are placeholders replaced below. Rows whose amounts
            // are all zero are dropped.
            s2=@"
            select    konto,
            	     f_nr_dowodu,
            		d_dowodu,
            		term_p,
            		dni_zw,
            		kw, kw-kw0,
                      kw0,kw1,kw2,kw3,kw4,kw5,kw6,
            		naz_kon,
            		sort as srt,
            		i_dnizaplaty,
            		i_dnizaplaty_z,
            		i_dnizaplaty_a
              from (
                     select substring(rpad(f_konto,16) from 1 for 16) as konto,
                            coalesce(w_par,'') as f_nr_dowodu,
                            coalesce(rf.d_dowodu,zf.d_dowodu) as d_dowodu,
                            coalesce(rf.term_p,zf.term_p) as term_p,
                            f_fakt,
            			  f_zapl,
            			  sortuj,
            			  coalesce(coalesce(rf.term_p,zf.term_p)-(:p_dziens::date),0) as dni_zw,
                            "+nazkon+@" as naz_kon,
                            case when (true) then f_fakt-f_zapl else 0.0 end as kw,
            			  case when (true) and (coalesce(rf.term_p,zf.term_p)-(:p_dziens::date)>=0) then f_fakt-f_zapl else 0 end  as kw0,
                            case when coalesce(rf.term_p,zf.term_p)-(:p_dziens::date)  BETWEEN  (:d0 ) and :d1 then f_fakt-f_zapl else 0 end  as kw1,
                            case when coalesce(rf.term_p,zf.term_p)-(:p_dziens::date)  BETWEEN (:d1+1) and :d2 then f_fakt-f_zapl else 0 end  as kw2,
                            case when coalesce(rf.term_p,zf.term_p)-(:p_dziens::date)  BETWEEN (:d2+1) and :d3 then f_fakt-f_zapl else 0 end  as kw3,
                            case when coalesce(rf.term_p,zf.term_p)-(:p_dziens::date)  BETWEEN (:d3+1) and :d4 then f_fakt-f_zapl else 0 end  as kw4,
                            case when coalesce(rf.term_p,zf.term_p)-(:p_dziens::date)  BETWEEN (:d4+1) and :d5 then f_fakt-f_zapl else 0 end  as kw5,
                            case when coalesce(rf.term_p,zf.term_p)-(:p_dziens::date) > coalesce(:d5,0)        then f_fakt-f_zapl else 0 end  as kw6,
            				kon.i_dnizaplaty,
            				kon.i_dnizaplaty_z,
            	              (coalesce(rf.term_p,zf.term_p)-coalesce(rf.d_dowodu,zf.d_dowodu)) as i_dnizaplaty_a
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
               		join_skonta
                     	where 9=9
                      order by sort  ) aw
            	     where (kw<>0 or kw0<>0 or kw1<>0 or kw2<>0 or kw3<>0 or kw4<>0 or kw5<>0 or kw6<>0) and 22=22
                  ";
            sortg=IsEmpty(sortg)?"1":sortg;
            sortf=IsEmpty(sortf)?"1":sortf;
            // When sortf is "2", rows sort by the account padded to 16, then year, month and
            // document number. Otherwise they sort by the account cut to dl_konta, then the due
            // date, then the padded document number.
            if(sortf=="2"){
            	sortuj="rpad(f_konto,16,' ')||lpad(coalesce(rf.rok_kal,zf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,zf.mc_kal,0)::text,6)||f_nr_dowodu as sort";   
            }else{
            	sortuj="substring(rpad(f_konto,16,' ') from 1 for :dl_konta)||coalesce(rf.term_p,zf.term_p,current_date)::text||lpad(f_nr_dowodu,50,' ') as sort";
            }
            // When sortg is "2", the contractor name padded to 40 and the NIP padded to 15 are put
            // in front of the sort key, so rows group by contractor.
            if(sortg=="2"){
            	sortuj=" rpad( "+nazkon+" ,40,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||"+sortuj;
            	TKumul=Tabl(131,71,55,0);
            }else{             
            	TKumul=Tabl(46,16,0);
            	TKumul=Tabl(60+dl_konta,dl_konta,0);
            }
            // Any account length below 16 replaces the whole sort key and TKumul, which also drops
            // the contractor prefix added just above.
            if(dl_konta<16){
            	sortuj="rpad(f_konto,16,' ')||coalesce(rf.term_p,zf.term_p,current_date)::text||lpad(coalesce(f_nr_dowodu,''),50,' ') as sort";
            	TKumul=Tabl(16,dl_konta,0);
            }
            s2=Replace(s2,"sortuj",sortuj); 
            s2=Replace(s2,"odsetki",s_ods);
            
            // The discount filter is ANDed in front of the 9=9 marker, so the WHERE clause stays
            // valid. With no filter, the join placeholder is blanked.
            if(where_skonta!=""){
              s2=Replace(s2,"join_skonta",join_skonta);
              s2=Replace(s2,"9=9",where_skonta+" AND 9=9 ");
            }else{
              s2=Replace(s2,"join_skonta"," ");
            }    
            
            // With no report date given, today's date is used in yyyy-MM-dd form, which the SQL
            // casts with ::date.
            if(IsEmpty(dziens)){
                dziens=DataNowS("yyyy-MM-dd");
            }
            if(drusaldo==false){ColumnHide("p",6);}
            if(drutermin==false){ColumnHide("p",8);}
        	if(IsEmpty(d0)){d0=1;}            
        	// Each empty threshold hides its column and takes an empty range. For example, with
        	// d0=1, d1 becomes 0, so BETWEEN 1 AND 0 matches nothing. d2 then becomes 0, giving
        	// BETWEEN 1 AND 0 again. If every threshold is empty, d5 is 0 and kw6 takes all counts
        	// above 0.
        	if(IsEmpty(d1)){ColumnHide("p",9);d1=ToInt(d0)-1;}
        	if(IsEmpty(d2)){ColumnHide("p",10);d2=d1;}
        	if(IsEmpty(d3)){ColumnHide("p",11);d3=d2;}
        	if(IsEmpty(d4)){ColumnHide("p",12);d4=d3;}
        	if(IsEmpty(d5)){ColumnHide("p",13);d5=d4;}
        	
        	if(IsEmpty(d0)){d0=1;}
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
        	SqlAddParameter("dl_konta",dl_konta);
            // Hook 92 runs after every parameter is bound and before the query opens.
            RunAlgor("ROZSELECT",92);

			SqlOpenQuery();
        }

    }



}
