/*
 * Builds and opens an aging query over open settlement items, where each item's unpaid amount
 * (f_fakt minus f_zapl) goes into one of kw0 to kw6 by how many days past due it is on the report
 * day. A90 reads nazkon and runs ROZSELECT step 90, then wraps s1 in the SQL text s2. It then
 * chooses the sort key and TKumul and fills the text placeholders in s2. Last, it sets the
 * command, binds dl_konta, runs step 92 and opens the query. iksys.select_do_baz returns each row
 * as a text array, which the outer select casts back to typed columns.
 */
using QualaTro.Algor;
using System;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class PWTRANS : ReportBase
    {

        public void A90()
        {

            sortg = ToString(sortg2);
            sortf = ToString(sortf2);

            SqlSetCommand(@" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ");
            SqlOpenQuery(0);
            // nazkon is the first value read, and it is pasted unquoted into the SQL as naz_kon
            // and, for sortg 2, into the sort key, so it acts as an SQL expression over the joined
            // tables.
            NAZKON = ReadSelect(0);
            nazkon = NAZKON[0];

            join_zapl = "T";
            // Whatever s1 holds once this step returns becomes the r subquery in the text built
            // below.
            RunAlgor("ROZSELECT", 90);

            // dni_zw counts days from the due date (rf.term_p, else zf.term_p, else today) to
            // :p_dziens, floored at 0. kw0 takes the balance when the item is not yet due and
            // :drutermin is true, kw1 covers :d0 to :d1, kw2 covers :d1+1 to :d2 and so on, and
            // kw6 covers days above :d5 when :drupozost is true. For example, with d0=1 and d1 to
            // d5 all 30, an item 10 days overdue lands in kw1 and one 40 days overdue lands in
            // kw6.
            s2 = @"

SELECT  a[1] as konto,
        a[2] as nr_dowodu,
        a[3]::date as d_dowodu,
        a[4]::date as term_p,
        a[5]::int as dni_zw,
        a[6]::numeric(12,2) as kw,
        a[7]::numeric(12,2) as kw0,
        a[8]::numeric(12,2) as kw1,
        a[9]::numeric(12,2) as kw2,
        a[10]::numeric(12,2) as kw3,
        a[11]::numeric(12,2) as kw4,
        a[12]::numeric(12,2) as kw5,
        a[13]::numeric(12,2) as kw6,
        a[14] as sort,
        a[15] as naz_kon,
        a[16]::int as i_dnizaplaty,
        a[17]::int as i_dnizaplaty_z,
        a[18]::int as i_dnizaplaty_a,
        a[19]::numeric(12,2) as f_fakt, 
        a[20] as opis, 
        a[21]::text as sd, 
        a[22]::int as ndowo, 
        a[23]::int as rok_kal, 
        a[24]::int as mc_kal,
        a[25] as rodzaj_windykacji,
        a[26] as oddzial

from iksys.select_do_baz($$

            select  array[
                    konto::text,
            	    f_nr_dowodu::text,
            		d_dowodu::text,
            		termin_czarny(term_p)::text,
            		case when kw=0.0 then 0 else dni_zw end::text,
            		kw::text,
                    kw0::text,
                    kw1::text,
                    kw2::text,
                    kw3::text,
                    kw4::text,
                    kw5::text,
                    kw6::text,
            		sort,
            		naz_kon,
            		i_dnizaplaty::text,
            		i_dnizaplaty_z::text,
            		i_dnizaplaty_a::text,
                    f_fakt::text, 
                    lower(opis)::text, 
                    sd::text, 
                    ndowo::text, 
                    rok_kal::text, 
                    mc_kal::text,
                    case when rodzaj_windykacji=1 then 'K'
                         when rodzaj_windykacji=2 then 'R'
                         else ''
                    end::text,
                    oddzial
] as a

            from (

                     select substring(rpad(f_konto,16) from 1 for 16) as konto,                           
                            case when coalesce(rf.wyrpar::text,'')<>'' and trim(coalesce(rf.wyrpar::text,''))=trim(coalesce(w_par::text,'')) 
                                      then trim(coalesce(w_par::text,''))||':'||coalesce(rf.nr_dowodu::text,'')
                                      else coalesce(w_par,'')
                                 end as f_nr_dowodu,
                            coalesce(rf.d_dowodu,zf.d_dowodu) as d_dowodu,
                            coalesce(rf.term_p,zf.term_p) as term_p,
                            f_fakt,
            			    f_zapl,
            			    sortuj,

            			    case when ((':p_dziens'::date)-coalesce(rf.term_p,zf.term_p,current_date))>0         then (':p_dziens'::date)-coalesce(rf.term_p,zf.term_p,current_date) else 0 end as dni_zw,
                            " + nazkon + @" as naz_kon,
                            case when (':drusaldo'::bool) then f_fakt-f_zapl else 0.0 end as kw,                       
            		 	    case when (':drutermin'::bool) and ((':p_dziens'::date)-coalesce(rf.term_p,zf.term_p,current_date)<=0)   then f_fakt-f_zapl else 0 end  as kw0,
                            case when (':p_dziens'::date)-coalesce(rf.term_p,zf.term_p,current_date) BETWEEN (':d0'::int  ) and ':d1'::int then f_fakt-f_zapl else 0 end  as kw1,
                            case when (':p_dziens'::date)-coalesce(rf.term_p,zf.term_p,current_date) BETWEEN (':d1'::int+1) and ':d2'::int then f_fakt-f_zapl else 0 end  as kw2,
                            case when (':p_dziens'::date)-coalesce(rf.term_p,zf.term_p,current_date) BETWEEN (':d2'::int+1) and ':d3'::int then f_fakt-f_zapl else 0 end  as kw3,
                            case when (':p_dziens'::date)-coalesce(rf.term_p,zf.term_p,current_date) BETWEEN (':d3'::int+1) and ':d4'::int then f_fakt-f_zapl else 0 end  as kw4,
                            case when (':p_dziens'::date)-coalesce(rf.term_p,zf.term_p,current_date) BETWEEN (':d4'::int+1) and ':d5'::int then f_fakt-f_zapl else 0 end  as kw5,
                            case when (':drupozost'::bool) and ((':p_dziens'::date)-coalesce(rf.term_p,zf.term_p,current_date)>coalesce(':d5'::int,0) )         then f_fakt-f_zapl else 0 end  as kw6 ,

            				kon.i_dnizaplaty,
            				kon.i_dnizaplaty_z,
            	            (coalesce(rf.term_p,zf.term_p,current_date)-coalesce(rf.d_dowodu,zf.d_dowodu)) as i_dnizaplaty_a,
                            rf.opis, 
                            sdf.sd, 
                            rf.ndowo, 
                            rf.rok_kal, 
                            rf.mc_kal,
                            rf.rodzaj_windykacji,
                            substring(f_konto,4,1) as oddzial 
                            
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
                   	 where  case when ':wirt'='K' then  rf.rodzaj_windykacji=1
                                 when ':wirt'='R' then  rf.rodzaj_windykacji=2
                                 else true
                            end 
                            and case when ':oddz'<>'' then substring(rf.konto,4,1)=':oddz' else true end
                            and 9=9
                     order by sort  
                 ) aw
             where 22=22


$$::text,':oddz' ) x (baza text,a text[])

                ";
            

            sortg = ToString(sortg2);
            sortf = ToString(sortf2);
            // Empty sort choices fall back to "1", which gives the key account, then due date,
            // then document number.
            sortg = IsEmpty(sortg) ? "1" : sortg;
            sortf = IsEmpty(sortf) ? "1" : sortf;

            if (sortf == "2")
            {
                sortuj = "rpad(f_konto,16,' ')||lpad(coalesce(rf.rok_kal,zf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,zf.mc_kal,0)::text,6)||coalesce(f_nr_dowodu,'') as sort";
            }
            else
            {
                // :dl_konta is not replaced as text; it is left for the SqlAddParameter call near
                // the end, so only the first dl_konta account characters enter the key.
                sortuj = "substring(rpad(f_konto,16,' ') from 1 for :dl_konta)||coalesce(rf.term_p,zf.term_p,current_date)::text||lpad(coalesce(f_nr_dowodu,''),50,' ') as sort";
            }

            // Each later match overwrites both sortuj and TKumul, so dl_konta below 16 beats sortg
            // 2, and sortg 3 or 4 beats both.
            if (sortg == "2" )
            {
                // Puts nazkon padded to 40 characters and the NIP (kon, else per, padded to 15) in
                // front of the key, so rows group by name first.
                sortuj = " rpad( " + nazkon +" ,40,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj;
                TKumul = Tabl(131, 71, 55, 0);
            }
            else
            {
                TKumul = Tabl(60 + dl_konta, dl_konta, 0);
            }

            if (dl_konta < 16)
            {
                // Uses the full 16-character account and appends f_id[3] as a final tiebreaker.
                sortuj = "rpad(f_konto,16,' ')||coalesce(rf.term_p,zf.term_p,current_date)::text||lpad(coalesce(f_nr_dowodu,''),50,' ')||f_id[3]::text as sort";
                TKumul = Tabl(16, dl_konta, 0);
            }
            if (sortg == "3")
            {
                sortuj = "coalesce(rf.term_p,zf.term_p,current_date)::text||rpad(f_konto,16,' ')||lpad(coalesce(f_nr_dowodu,''),50,' ')||f_id[3]::text as sort";
                TKumul = Tabl(22, 0);
            }
            if (sortg == "4")
            {
                sortuj = "(-9999000000000.00+(f_fakt-f_zapl))::text||rpad(f_konto,16,' ')||lpad(coalesce(f_nr_dowodu,''),50,' ')||f_id[3]::text as sort";
                TKumul = Tabl(36, 0);
            }
            // sortuj, join_skonta, 9=9 and 22=22 are plain text markers, and since s1 is already
            // embedded its text is searched as well.
            s2 = Replace(s2, "sortuj", sortuj);
            s2 = Replace(s2, "odsetki", s_ods);


            // The skonto condition is ANDed in front of the always-true 9=9 anchor; without it the
            // join marker is blanked so the SQL stays valid.
            if (where_skonta != "")
            {
                s2 = Replace(s2, "join_skonta", join_skonta);
                s2 = Replace(s2, "9=9", where_skonta + " AND 9=9 ");
            }
            else
                s2 = Replace(s2, "join_skonta", " ");


            if (zbiorczy)
            {
                // This keeps rows with a nonzero kw and at least one day overdue; since kw is 0
                // whenever drusaldo is false, that case returns no rows.
                s2 = Replace(s2, "22=22", " ( kw<>0 and dni_zw>0 )  AND 22=22 " );
            }
            ColumnHide("z", 10);
            
            // The SQL casts this value with ::date, so the default uses the yyyy-MM-dd form.
            if (IsEmpty(dziens)) dziens = DataNowS("yyyy-MM-dd");
            // Each empty threshold copies the previous one, so with d0 empty, d1=30 and d2 to d5
            // empty, d0 becomes 1 and d1 to d5 become 30. That makes kw2 to kw5 cover the empty
            // range 31 to 30, and everything past 30 days goes to kw6.
            if (IsEmpty(d0)) d0 = 1;
            if (IsEmpty(d1)) d1 = d0;
            if (IsEmpty(d2)) d2 = d1;
            if (IsEmpty(d3)) d3 = d2;
            if (IsEmpty(d4)) d4 = d3;
            if (IsEmpty(d5)) d5 = d4;

            s2 = s2.Replace(":p_dziens", ToString(dziens));
            s2 = s2.Replace(":drutermin", ToString(drutermin));
            s2 = s2.Replace(":drusaldo", ToString(drusaldo));
            s2 = s2.Replace(":drupozost", ToString(drupozost));

            s2 = s2.Replace(":d0", ToString(d0));
            s2 = s2.Replace(":d1", ToString(d1));
            s2 = s2.Replace(":d2", ToString(d2));
            s2 = s2.Replace(":d3", ToString(d3));
            s2 = s2.Replace(":d4", ToString(d4));
            s2 = s2.Replace(":d5", ToString(d5));
            // oddz and wirt sit inside single-quoted literals, so their quotes are doubled. oddz
            // is matched against the fourth character of rf.konto, and wirt K or R selects
            // rodzaj_windykacji 1 or 2, while any other value keeps every row.
            s2 = s2.Replace(":oddz", ToString(oddz).Replace("'", "''"));
            s2 = s2.Replace(":wirt", ToString(wirt).Replace("'", "''"));
            s2 = s2.Replace(":saldo_fak", ToString(saldo_fak));
            s2 = s2.Replace(":rok_mc1", ToString(rok_mc1));
            s2 = s2.Replace(":rok_mc2", ToString(rok_mc2));

            // The command is set first, then the parameter is bound and step 92 runs, and only
            // then is the query opened into slot 0.
            SqlSetCommand(s2);
            SqlAddParameter("dl_konta", dl_konta);
            RunAlgor("ROZSELECT", 92);
            
            SqlOpenQuery(0);

        }


    }
}
