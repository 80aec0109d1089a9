/*
 * Builds and opens the invoice-and-payment settlement query for this report. A90 normalizes the
 * sort settings, reads company header fields and the contractor-name value from the database, and
 * runs a selection algorithm. It then wraps the inner query held in s1 in a larger SELECT whose
 * placeholder tokens (sortuj, join_skonta, join_sodset, join_skompen, 9=9) are filled from fields
 * on the base class. The finished text becomes the current command, ROZSELECT step 92 runs, and
 * the query is opened on cursor 0.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
    public partial class ROZFAKTURY : ReportBase
    {
        public void A90()
        {
            base.sortg = ToString(base.sortg2);
            base.sortf = ToString(base.sortf2);
            // The date read here is bound as :d and formatted into the place-and-date column of
            // the company row.
            base.d = base.Data();
            base.SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text||', dn. '::text||to_char(:d::timestamp,'dd.mm.yyyy r.'::text) FROM iksys.v_firma ", 0);
            SqlAddParameter("d", base.d);
            base.SqlOpenQuery(0, null);
            base.TFirma = base.ReadSelect(0);
            base.SqlSetCommand(" select nazwa_kontr_roz from firma limit 1 ", 0);
            base.SqlOpenQuery(0, null);
            base.NAZKON = base.ReadSelect(0);
            // The first element of this result is spliced verbatim into the SQL text, as the
            // naz_kon column and, when sortg is "2", at the front of the sort key.
            base.nazkon = base.NAZKON[0];
            base.join_zapl = "N";
            // Empty settings are normalized: kpi becomes an empty string, and both sort codes
            // default to "1".
            base.kpi = (IsEmpty(base.kpi) ? "" : base.kpi);
            base.sortg = (IsEmpty(base.sortg) ? "1" : base.sortg);
            base.sortf = (IsEmpty(base.sortf) ? "1" : base.sortf);
            // Only the kpi "I" plus sortg "2" combination uses ROZSELECTKONTR; every other
            // combination uses ROZSELECT.
            if(base.kpi == "I" && base.sortg == "2") {
                base.RunAlgor("ROZSELECTKONTR", 90);
            }            
            else {
                base.RunAlgor("ROZSELECT", 90);
            }
            // The inner query s1 is spliced in here as text. "9=9" is always true and serves as an
            // anchor: each filter below replaces it with "condition AND 9=9", so the anchor
            // remains for the next filter.
            base.s2 = "\r\n                     select coalesce(r_nal_zob,'A'),\r\n                            coalesce(rf.rok_kal,zf.rok_kal),\r\n                            coalesce(rf.mc_kal,zf.mc_kal),\r\n                            sdf.sd,\r\n                            akw.nr_akwiz,\r\n                            w_par as f_nr_dowodu,\r\n                            case when pr_pr.id is null then   lower(coalesce(rf.opis,zf.opis,''))\r\n                                 else  coalesce('P='||pr_pr.rok_kal||'/'||pr_re.rejestr||'/'||lpad(pr_pr.nr_projekt::text,4,'0')||'.'||pr_pr.nr_projekt2,'')\r\n                                       || coalesce(' Z='||substring(pr_pr.nr_zlec_obcy for 10),'')\r\n                            end ,\r\n                            coalesce(rf.term_p,zf.term_p),\r\n                            f_fakt,\r\n                            f_zapl,\r\n                            rpad(f_konto,16,' '),\r\n                            rpad(coalesce(  " + base.nazkon + " ,''),40,'') as naz_kon,\r\n                            zle.nr_zlece,\r\n                            sortuj,\r\n                            rpad(coalesce(kon.nip,per.nip,''),15,' ') as kp_nip\r\n                     from ( " + base.s1 + " ) r\r\n                     LEFT JOIN ks_rozrachunki  rf ON  rf.id =  r.f_id[3]\r\n                     LEFT JOIN ks_faz          zf ON  zf.id = -r.f_id[3]\r\n                     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]\r\n                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text\r\n                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)\r\n                     LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5]\r\n                     LEFT JOIN sl_akwiz       akw ON akw.id = f_id[6]\r\n                     LEFT JOIN sl_zlece       zle ON zle.id = f_id[7]\r\n                     left join mg_sprzedaz               mg_sp on mg_sp.id=rf.id_mg_sprzedaz\r\n                     left join produkcja.projekt         pr_pr on pr_pr.id=mg_sp.id_projekt\r\n                     left join produkcja.projekt_rejestr pr_re on pr_re.id=pr_pr.id_projekt_rejestr\r\n                     join_skonta\r\n                     join_sodset\r\n                     join_skompen\r\n                     where (f_fakt<>0.0 or f_zapl<>0.0) and 9=9\r\n                     order by sort\r\n                  ";
            // sortf "2" orders by year and month after type and account, each padded to a fixed
            // width; for example, month 5 becomes five spaces then "5". Any other value orders by
            // payment term, with current_date when both terms are null.
            base.sortuj = ((base.sortf == "2") ? "r_nal_zob||rpad(f_konto,16,' '::text)||lpad(coalesce(rf.rok_kal,zf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,zf.mc_kal,0)::text,6)||f_nr_dowodu as sort" : "r_nal_zob||rpad(f_konto,16,' '::text)||coalesce(rf.term_p,zf.term_p,current_date)::text||f_nr_dowodu as sort");
            if(base.sortg == "2") {
                // The contractor name padded to 100 and the NIP padded to 15 are put in front of
                // the key, so rows group by contractor before the account-level order.
                base.sortuj = " rpad( " + base.nazkon + " ,100,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + base.sortuj;
                base.TKumul = base.Tabl(new Object[]
                {
                    132,
                    116,
                    115,
                    0
                });
            }            
            else {
                base.TKumul = base.Tabl(new Object[]
                {
                    17,
                    1,
                    0
                });
            }
            // This replaces the sortuj column in the select list with the "... as sort" expression
            // that ORDER BY sort refers to.
            base.s2 = Replace(base.s2, "sortuj", base.sortuj);
            base.s2 = Replace(base.s2, "odsetki", base.s_ods);
            // The join and its condition are added together; when the condition is empty the join
            // token is blanked.
            if(base.where_skonta != "") {
                base.s2 = Replace(base.s2, "join_skonta", base.join_skonta);
                base.s2 = Replace(base.s2, "9=9", base.where_skonta + " AND 9=9 ");
            }            
            else {
                base.s2 = Replace(base.s2, "join_skonta", " ");
            }
            // When both interest conditions are set, the join is inserted once, and both
            // conditions are prepended in turn through the remaining 9=9 anchor.
            if(base.where_sodset != "" && base.where_sodsetw != "") {
                base.s2 = Replace(base.s2, "join_sodset", base.join_sodset);
                base.s2 = Replace(base.s2, "9=9", base.where_sodset + " AND 9=9 ");
                base.s2 = Replace(base.s2, "9=9", base.where_sodsetw + " AND 9=9 ");
            }            
            else {
                if(base.where_sodsetw != "") {
                    base.s2 = Replace(base.s2, "join_sodset", base.join_sodset);
                    base.s2 = Replace(base.s2, "9=9", base.where_sodsetw + " AND 9=9 ");
                }                
                else {
                    if(base.where_sodset != "") {
                        base.s2 = Replace(base.s2, "join_sodset", base.join_sodset);
                        base.s2 = Replace(base.s2, "9=9", base.where_sodset + " AND 9=9 ");
                    }                    
                    else {
                        base.s2 = Replace(base.s2, "join_sodset", " ");
                    }
                }
            }
            // Same join-then-condition pattern as skonta; an empty condition only blanks the
            // token.
            if(base.where_skompen != "") {
                base.s2 = Replace(base.s2, "join_skompen", base.join_skompen);
                base.s2 = Replace(base.s2, "9=9", base.where_skompen + " AND 9=9 ");
            }            
            else {
                base.s2 = Replace(base.s2, "join_skompen", " ");
            }
            // The command must be set before ROZSELECT step 92 runs, because the query is opened
            // only after that step.
            SqlSetCommand(base.s2);
            base.RunAlgor("ROZSELECT", 92);
            base.SqlOpenQuery(0, null);
        }
    }
}
