/*
 * Builds and opens query 0 for this report. It reads a contractor-name SQL expression from the
 * firma table, runs ROZSELECT step 90, then wraps its result s1 in an aggregate query that sums
 * overdue settlement amounts per tax number, name and contractor number. Optional filter fragments
 * are spliced in at text markers, the date parameters are bound, and ROZSELECT step 92 runs before
 * the query is opened. s1, s_ods and the where_/join_ fields must hold their values before the
 * text is built, because they are read as plain strings.
 */
using System;
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiKontrahent
{
    public partial class ROZNZKONTR:ReportBase{
        public void A90(){
            sortg=ToString(sortg2);
            sortf=ToString(sortf2);
            // The first row's nazwa_kontr_roz is used as SQL text: it is concatenated unquoted
            // into coalesce(...) in the select list below.
            SqlSetCommand(" SELECT nazwa_kontr_roz FROM firma limit 1 ",0);
            SqlOpenQuery(0); 
            NAZKON =(object[])ReadSelect(0);
            nazkon = NAZKON[0];
                join_zapl="T";
            // join_zapl is set before step 90, and step 90 runs before s1 is spliced into the
            // query text.
            RunAlgor("ROZSELECT", 90);
            
            
            // Inner level: rows are kept only when the due term from rf or zf lies before :dzien,
            // or before current_date when :dzien is null; a term three days earlier gives -3 and
            // passes. Middle level: per konto, w_par, nip and nr_kontr, max splits amounts into
            // 'Z' and 'N' columns, so each group counts once. Outer level: sums per contractor and
            // drops those whose 'Z' f_fakt total is zero.
            s2 = @"
            select  nip,
                    naz_kon,
            	   coalesce(sum(f_fakt),0)  as f_fakt,
            	   coalesce(sum(f_zapl),0) as niezapl,
                    coalesce(sum(f_fakt_n-f_zapl_n),0) as saldo_n,
                    nr_kontr
              from (
                     	select
                          nip,
            			nr_kontr,
            			max(case when r_nal_zob='Z' then f_fakt else 0 end ) as f_fakt,
            			max(case when r_nal_zob='Z' then f_zapl else 0 end ) as f_zapl,
            			max(case when r_nal_zob='N' then f_fakt else 0 end ) as f_fakt_n,
            			max(case when r_nal_zob='N' then f_zapl else 0 end ) as f_zapl_n,
            			max(naz_kon) as naz_kon
                     from (
                     select
                             r_nal_zob,f_konto as konto,w_par,
                             coalesce(kon.nip,per.nip) as nip,
            			   coalesce(kon.nr_kontr,per.nr_prac) as nr_kontr,
                             coalesce(f_fakt,0.00) as f_fakt,
                             coalesce(f_zapl,0.00) as f_zapl,
                             rpad(coalesce( "+ nazkon +@" ,''),150,' ') as naz_kon,
             	      	   odsetki
                     from ( "+s1+@" ) r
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
                     	where 9=9  and  coalesce(rf.term_p,zf.term_p)-coalesce(:dzien,current_date)::date<0
                      ) xx
                      group by konto,w_par,nip,nr_kontr
                       ) aw
            	     where  22=22
            		group by nip, naz_kon, nr_kontr
            		having sum(f_fakt)<>0
                  ";
            // An empty sort setting falls back to 1.
            sortg = (IsEmpty(sortg)) ? 1 : sortg;
            sortf = (IsEmpty(sortf)) ? 1 : sortf;
            order=" order by sum(f_fakt) desc  ";
            s2=( s2 +order);
            // Puts the s_ods expression where the odsetki column stands in the select list.
            s2=Replace(s2, "odsetki", s_ods);
            s2=Replace(s2, "odsetki", s_ods);
            // 9=9 is an always-true marker. Each filter is placed in front of it and the marker is
            // kept, so later filters can chain onto it.
            if (where_skonta != "")
            {
                s2 = Replace(s2, "join_skonta", join_skonta);
                s2 = Replace(s2, "9=9", where_skonta + " AND 9=9 ");
            } else
                s2 = Replace(s2, "join_skonta", " ");
            // When both are set, the result is "where_sodset AND where_sodsetw AND 9=9", because
            // each replacement puts the marker back for the next one.
            if (where_sodset != "" && where_sodsetw != "")
            {
                s2 = Replace(s2, "join_sodset", join_sodset);
                s2 = Replace(s2, "9=9", where_sodset + " AND 9=9 ");
                s2 = Replace(s2, "9=9", where_sodsetw + " AND 9=9 ");
            }
            else if (where_sodsetw != "")
            {
                s2 = Replace(s2, "join_sodset", join_sodset);
                s2 = Replace(s2, "9=9", where_sodsetw + " AND 9=9 ");
            }
            else if (where_sodset != "")
            {
                s2 = Replace(s2, "join_sodset", join_sodset);
                s2 = Replace(s2, "9=9", where_sodset + " AND 9=9 ");
            }
            else
                s2 = Replace(s2, "join_sodset", " ");
            if (where_skompen != "")
            {
                s2 = Replace(s2, "join_skompen", join_skompen);
                s2 = Replace(s2, "9=9", where_skompen + " AND 9=9 ");
            }
            else
                s2 = Replace(s2, "join_skompen", " ");
            // With no dziens given, the value from Data() is used.
            if (IsEmpty(dziens))dziens=Data();
            d0=1;
            SqlSetCommand(s2);
            SqlAddParameterT<DateTime>("dziens", dziens);
            SqlAddParameterT<DateTime>("dzien", dzien);
            // Step 92 runs after both dates are bound and before query 0 is opened.
            RunAlgor("ROZSELECT", 92);
            SqlOpenQuery(0);
        }
    }
    
}
