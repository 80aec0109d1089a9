/*
 * Builds and runs an aging query of open settlements as of a report date. Each document's unpaid
 * amount (f_fakt-f_zapl) is split into day-range columns kw0..kw6, with kw holding the full
 * balance. A90 reads a counterparty-name SQL expression from firma and runs ROZSELECT step 90. It
 * then wraps the query text in s1 inside s2 and swaps textual markers in s2 for sort, join and
 * filter fragments chosen from the fields. Only after that does it bind parameters, run ROZSELECT
 * step 92 and open the query, so the SQL text must be final before binding.
 */
using QualaTro.Algor;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class ZATORYPLAT : ReportBase
    {


        public void A90()
        {
            // The sort options are turned into strings so the comparisons with "1" and "2" below
            // work whatever type sortg2 and sortf2 hold.
            sortg = ToString(sortg2);
            sortf = ToString(sortf2);
            // The first column of the first firma row is an SQL expression, not a plain value. It
            // is pasted verbatim into the query as naz_kon and, for sortg "2", into the sort key.
            SqlSetCommand(" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ");
            SqlOpenQuery();
            NAZKON = ReadSelect();
            nazkon = NAZKON[0];

            join_zapl = "T";
            RunAlgor("ROZSELECT", 90);

            // dni_zw is the report date minus the document date, falling back to the due date and
            // then today, clamped at 0. Example with d0=1, d1=30, d2=60: a document 45 days old
            // lands only in kw2 (31..60), and one 0 days old lands in kw0 when drutermin is on.
            // The outer filter drops rows whose columns are all zero. The words sortuj,
            // join_skonta, 9=9 and 22=22 are markers replaced below.
            s2 = @"
            select  konto,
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
            			  case when ((:p_dziens::date)-coalesce(rf.d_dowodu,zf.d_dowodu,rf.term_p,zf.term_p,current_date))>0         then (:p_dziens::date)-coalesce(rf.d_dowodu,zf.d_dowodu,rf.term_p,zf.term_p,current_date) else 0 end as dni_zw,
                            " + nazkon + @" as naz_kon,
                            case when (:drusaldo) then f_fakt-f_zapl else 0.0 end as kw,
            			    case when (:drutermin) and ((:p_dziens::date)-coalesce(rf.d_dowodu,zf.d_dowodu,rf.term_p,zf.term_p,current_date)<=0)  then f_fakt-f_zapl else 0 end  as kw0,
                            case when (:p_dziens::date)-coalesce(rf.d_dowodu,zf.d_dowodu,rf.term_p,zf.term_p,current_date) BETWEEN (:d0  ) and :d1 then f_fakt-f_zapl else 0 end  as kw1,
                            case when (:p_dziens::date)-coalesce(rf.d_dowodu,zf.d_dowodu,rf.term_p,zf.term_p,current_date) BETWEEN (:d1+1) and :d2 then f_fakt-f_zapl else 0 end  as kw2,
                            case when (:p_dziens::date)-coalesce(rf.d_dowodu,zf.d_dowodu,rf.term_p,zf.term_p,current_date) BETWEEN (:d2+1) and :d3 then f_fakt-f_zapl else 0 end  as kw3,
                            case when (:p_dziens::date)-coalesce(rf.d_dowodu,zf.d_dowodu,rf.term_p,zf.term_p,current_date) BETWEEN (:d3+1) and :d4 then f_fakt-f_zapl else 0 end  as kw4,
                            case when (:p_dziens::date)-coalesce(rf.d_dowodu,zf.d_dowodu,rf.term_p,zf.term_p,current_date) BETWEEN (:d4+1) and :d5 then f_fakt-f_zapl else 0 end  as kw5,
                            case when (:drupozost) and ((:p_dziens::date)-coalesce(rf.d_dowodu,zf.d_dowodu,rf.term_p,zf.term_p,current_date)>coalesce(:d5,0) )         then f_fakt-f_zapl else 0 end  as kw6 ,
            				kon.i_dnizaplaty,
            				kon.i_dnizaplaty_z,
            	              (coalesce(rf.d_dowodu,zf.d_dowodu,rf.term_p,zf.term_p,current_date)-coalesce(rf.d_dowodu,zf.d_dowodu)) as i_dnizaplaty_a,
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
            // A missing sort choice falls back to option "1".
            if (IsEmpty(sortg))
            { sortg = "1"; }
            if (IsEmpty(sortf))
            { sortf = "1"; }
            if  (sortf == "2")
            {
                // Sorts by account, then the calendar year padded to 4 and the month padded to 6,
                // then the document number.
                sortuj = "f_konto||lpad(coalesce(rf.rok_kal,zf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,zf.mc_kal,0)::text,6)||coalesce(f_nr_dowodu,'') as sort";
            }
            else
            {
                // The account is cut to :dl_konta characters. The document number is left-padded
                // to 50 so that "2" sorts before "10", because a space compares below a digit.
                sortuj = "substring(rpad(f_konto,16,' ') from 1 for :dl_konta)||coalesce(rf.d_dowodu,zf.d_dowodu,rf.term_p,zf.term_p,current_date)::text||lpad(coalesce(f_nr_dowodu,''),50,' ') as sort";
            }
            if  (sortg == "2")
            {
                // Prefixes the key with the counterparty name padded to 40 and its NIP padded to
                // 15, so rows group per counterparty before the account order.
                sortuj = " rpad( " + nazkon + " ,40,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj;
                TKumul = Tabl(131,71,55,0);
            }
            else
            {
                TKumul = Tabl(60 + dl_konta, dl_konta, 0);
            }
            // With an account length under 16, this replaces whatever key was built above,
            // including the counterparty prefix. It appends the settlement id so rows with equal
            // keys keep a fixed order.
            if  (dl_konta < 16)
            {
                sortuj = "rpad(f_konto,16,' ')||coalesce(rf.d_dowodu,zf.d_dowodu,rf.term_p,zf.term_p,current_date)::text||lpad(coalesce(f_nr_dowodu,''),50,' ')||f_id[3]::text as sort";
                TKumul = Tabl(16, dl_konta,0);
            }
            // Replace hits every occurrence, so the marker text must not appear anywhere else in
            // s2.
            s2 = Replace(s2, "sortuj", sortuj);
            s2 = Replace(s2, "odsetki", s_ods);

            if (where_skonta != "")
            {
                s2 = Replace(s2, "join_skonta", join_skonta);
                // The 9=9 marker stays after the added condition so it still ends the where
                // clause.
                s2 = Replace(s2, "9=9", where_skonta + " AND 9=9 ");
            }
            else
            {
                // Removes the marker so no stray word is left in the SQL.
                s2 = Replace(s2, "join_skonta", " ");
            }

            if(zbiorczy)
            {
                // Summary mode also requires a non-zero overdue bucket, so rows with only kw or
                // kw0 amounts drop out.
                s2 = Replace(s2, "22=22", " ( kw1<>0 or kw2<>0 or kw3<>0 or kw4<>0 or kw5<>0 or kw6<>0 )  AND 22=22 ");
            }
            if (zbiorczy)
            {
                ColumnHide("z", 10);
            }
            else
            {
                // In detail mode, the columns for switched-off options are hidden; their values
                // are 0 anyway.
                if (drusaldo == false) { ColumnHide("p", 6); }
                if (drutermin == false) { ColumnHide("p", 7); }
                if (drupozost == false) { ColumnHide("p", 13); }
            }


            // uaktualni datę  

            if (IsEmpty(dziens))
            {
                // The yyyy-MM-dd format matches the ::date cast applied to :p_dziens in the SQL.
                dziens = DataNowS("yyyy-MM-dd");
            }
            if (IsEmpty(d0))
            {
                // Starting kw1 at 1 day keeps it apart from kw0, which takes ages of 0 or less.
                d0 = 1;
            }
            // Dni bez zaległości

            if (IsEmpty(d1))
            {
                ColumnHide("p", 8);
                // An empty bound is set equal to the previous one (d1 to d0 - 1, so kw1 is empty),
                // which makes the next bucket
                // empty. For example, with d0=1, d1=30 and d2 empty, d2 becomes 30, so kw3 covers
                // BETWEEN 31 AND 30 and always gives 0. The column is hidden to match.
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
            // For example, with d4=90 and d5 empty, d5 becomes 90, so kw6 collects everything
            // older than 90 days.
            if (IsEmpty(d5))
            {
                ColumnHide("p", 12);
                d5 = d4;
            }
            if (IsEmpty(d0))
            {
                d0 = 1;
            }

            SqlSetCommand(s2);
            // The bounds are sent as integers because the SQL does arithmetic on them (:d1+1) and
            // compares them with day differences.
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
            // dl_konta is bound because the sort expression chosen at 93 uses :dl_konta.
            SqlAddParameter("dl_konta", dl_konta);

            // Step 92 runs after all parameters are bound and before the query opens.
            RunAlgor("ROZSELECT", 92);//prot_info= 092 Zatory-Płatności

            SqlOpenQuery();
        }//a90

    }//class

}//namespace
