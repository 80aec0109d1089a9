/*
 * Builds and opens the main selection query for a report over account settlement rows. It first
 * loads side data: a latest-payment table per account for two firm codes, company header fields
 * with a formatted date, and an SQL expression used as the counterparty name. It then sets
 * defaults and runs a selection algorithm. Next it assembles query text s2 around the subquery in
 * s1 and fills its placeholder tokens by string replacement: sort key, interest column, optional
 * joins and marker-anchored filters. All replacements must happen after s2 is built and before
 * SqlSetCommand, and the query is opened last.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Report.F1.RozPln
{
    public partial class RNALKONTO
    {
        public void A90()
        {
            if (idfirm == "SLA" || idfirm == "DEM")
            {
                // The table is dropped before reloading, so each run gets a fresh copy. DISTINCT
                // ON (konto) keeps the first row per account in the ORDER BY order: the latest
                // d_dowodu, and the larger kwota on a date tie.
                DTVRemove("ZAPL");
                SqlSetCommand(" select distinct on (konto) konto, d_dowodu, kwota from ks_rozrachunki "+
                              " where id_ks_kasa_poz>0 or id_ks_bank_poz>0 "+
                              "order by konto, d_dowodu desc, kwota desc ");
                SqlOpenQuery();
                DTVSqlLoad("ZAPL");
            }
            d = Data();
            // The last column joins miejsc with ', dn. ' and the bound date :d formatted as
            // 'dd.mm.yyyy r.', ready for a place-and-date heading.
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text||', dn. '::text||to_char(:d::timestamp,'dd.mm.yyyy r.'::text) FROM iksys.v_firma ");
            SqlAddParameter("d", d);
            SqlOpenQuery();
            TFirma = ReadSelect();
            SqlSetCommand(" select nazwa_kontr_roz from firma limit 1 ");
            SqlOpenQuery();
            NAZKON = ReadSelect();
            // Only the first value of the row is used. It is spliced unquoted into the select list
            // and the sort key, so it must be a valid SQL expression, such as a column name.
            nazkon = NAZKON[0];

            join_zapl = "T";
            kpi = IsEmpty(kpi) ? "" : kpi;
            // Empty sort options default to 1. Only sortg "2" with kpi "I" switches to the
            // counterparty-based selection algorithm.
            sortg = IsEmpty(sortg) ? 1 : sortg;
            sortf = IsEmpty(sortf) ? 1 : sortf;
            if (kpi == "I" && ToString(sortg) == "2")
            {
                RunAlgor("ROZSELECTKONTR", 90);
            }
            else
            {
                RunAlgor("ROZSELECT", 90);
            }

            // f_id[3] links two ways: a positive value joins ks_rozrachunki (rf), and a negative
            // one joins ks_faz (zf) through its negation. The number column becomes
            // "w_par:nr_dowodu" only when the trimmed rf.wyrpar equals the trimmed w_par. When a
            // project is linked, the description reads "P=year/register/0012.x", with nr_projekt
            // padded to 4 digits, plus " Z=" and the first 10 characters of the external order
            // number. The words sortuj, odsetki and join_* are placeholders replaced below.
            s2 = " select   f_konto, "+
                       "    case when coalesce(rf.wyrpar::text,'')<>'' and trim(coalesce(rf.wyrpar::text,''))=trim(coalesce(w_par::text,'')) then trim(coalesce(w_par::text,''))||':'||coalesce(rf.nr_dowodu::text,'') "+
                       "         else w_par "+
                       "    end as f_nr_dowodu, "+
                       "    coalesce(rf.rok_kal,zf.rok_kal), "+
                       "    coalesce(rf.mc_kal,zf.mc_kal), "+
                       "    coalesce(rf.d_dowodu,zf.d_dowodu), "+
                       "    coalesce(rf.term_p,zf.term_p), "+
                        " case when pr_pr.id is null "+
                        "      then coalesce(rf.opis,zf.opis,'')  "+
                        "      else coalesce('P='||pr_pr.rok_kal||'/'||pr_re.rejestr||'/'||lpad(pr_pr.nr_projekt::text,4,'0')||'.'||pr_pr.nr_projekt2,'') "+
                              " || coalesce(' Z='||substring(pr_pr.nr_zlec_obcy for 10),'') "+
                        " end , "+
                        "    sdf.sd, "+
                        "    rf.ndowo, "+
                        "    rz.d_dowodu, "+

                        "    case when rz.id_ks_kasa_poz is not null then sk.kods  "+
                        "         when rz.id_ks_bank_poz is not null then sb.kods  "+
                        "         else '' "+
                        "         end as kasa_bank, "+
                        "    case when rz.id_ks_kasa is not null then ka.nr_rap "+
                        "         when rz.id_ks_bank is not null then ba.nr_rap "+
                        "         else 0 "+
                        "         end as nr_rap, "+

                        "    sdz.sd, "+
                        "    rz.ndowo, "+
                        "    rz.rok_kal, "+
                        "    rz.mc_kal, "+
                        "    akw.nr_akwiz, "+
                        "    zle.nr_zlece, "+
                        "    " + nazkon + " as naz_kon, "+
                        "    f_fakt, "+

                        "    z_kwot, "+
                        "    sortuj, "+
                        "    odsetki, "+
                        "    rpad(coalesce(kon.nip,per.nip,''),15,' ') as kp_nip, "+
                        "    f_id[3]::text,fakt_idy  , "+
                        "    f_id[2], "+
                        "    f_ch[4] as R_Z "+
                       "     from ( " + s1 + " ) r "+

                       "     LEFT JOIN ks_rozrachunki  rf ON  rf.id =r.f_id[3] "+
                       "     LEFT JOIN ks_faz          zf ON  zf.id = -r.f_id[3] "+
                       "     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3] "+
                       "     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text "+
                       "     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text) "+
                       "     LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5] "+
                       "     LEFT JOIN sl_akwiz       akw ON akw.id = f_id[6] "+
                       "     LEFT JOIN sl_zlece       zle ON zle.id = f_id[7] "+
                       "     LEFT JOIN ks_rozrachunki  rz ON  rz.id = r.z_id[1] "+
                       "     LEFT JOIN sl_sd          sdz ON sdz.id = r.z_id[2] "+
                       "     LEFT JOIN ks_kasa         ka ON  ka.id = r.z_id[3] "+
                       "     LEFT JOIN ks_kasa_poz     kp ON  kp.id = r.z_id[4] "+
                       "     LEFT JOIN sl_kasa         sk ON  sk.id = ka.id_sl_kasa "+
                       "     LEFT JOIN ks_bank         ba ON  ba.id = r.z_id[5] "+
                       "     LEFT JOIN ks_bank_poz     bp ON  bp.id = r.z_id[6] "+
                       "     LEFT JOIN sl_bank         sb ON  sb.id = ba.id_sl_bank "+
                        "     left join mg_sprzedaz               mg_sp on mg_sp.id=rf.id_mg_sprzedaz "+
                        "     left join produkcja.projekt         pr_pr on pr_pr.id=mg_sp.id_projekt "+
                        "     left join produkcja.projekt_rejestr pr_re on pr_re.id=pr_pr.id_projekt_rejestr "+
                       "     join_skonta "+
                       "     join_sodset "+
                       "     join_skompen "+
                       "     where 9=9 "+
                       "     order by sort ";

            // The sort key is compared as text, so numbers are space-padded to fixed width. Month
            // 5 becomes "     5" and sorts before "    12", and a null year becomes "   0".
            if (sortf == 2)
            {
                sortuj = "f_konto||lpad(coalesce(rf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,0)::text,6)||w_par||lpad(coalesce(rz.rok_kal,0)::text,4)||lpad(coalesce(rz.mc_kal,0)::text,6)  as sort";
            }
            else
            {
                sortuj = "f_konto||coalesce(rf.term_p,zf.term_p,current_date)::text||w_par||coalesce(rz.d_dowodu,current_date)::text  as sort";
            }

            if (ToString(sortg) == "2")
            {

                // Sorting by counterparty prefixes the name expression padded, or cut, to 100
                // characters with '0'. Rows then group by name before account.
                sortuj = " rpad( " + nazkon + " ,100,'0' )||" + sortuj;
                TKumul = Tabl(176, 116, 100, 0);
            }
            else
            {
                TKumul = Tabl(76, 16, 0);
            }



            s2 = Replace(s2, "sortuj", sortuj);
            s2 = Replace(s2, "odsetki", s_ods);

            if (where_skonta != "")
            {
                s2 = Replace(s2, "join_skonta", join_skonta);
                // The filter is inserted before "9=9" and the marker is kept, so later filters can
                // chain. With skonta "a>0" and then sodset "b", the clause becomes "where a>0 AND
                // b AND 9=9".
                s2 = Replace(s2, "9=9", where_skonta + " AND 9=9 ");
            }
            else
            {
                s2 = Replace(s2, "join_skonta", " ");
            }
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
            {
                // Each unused join placeholder becomes a blank, because the bare word would break
                // the SQL. b_odset is cleared only when neither interest filter is set.
                s2 = Replace(s2, "join_sodset", " ");
                b_odset = false;
            }
            if (where_skompen != "")
            {
                s2 = Replace(s2, "join_skompen", join_skompen);
                s2 = Replace(s2, "9=9", where_skompen + " AND 9=9 ");
            }
            else
            {
                s2 = Replace(s2, "join_skompen", " ");
            }

            // The markers 31=31, 32=32 and 1=1 do not appear in the literal text of s2, so these
            // filters take effect only where s1 or the fragments carry them.
            WarSelekt1 = SubWarSelekt(WarSelekt, "konto,nr_dowodu");
            if (!(IsEmpty(WarSelekt1)))
            {
                s2 = Replace(s2, "31=31", WarSelekt1 + " AND 31=31 ");
            }

            WarSelekt2 = SubWarSelekt(WarSelekt, "nip");
            if (!(IsEmpty(WarSelekt2)))
            {
                s2 = Replace(s2, "32=32", WarSelekt2 + " AND 32=32 ");
            }

            var pr_stara = SubWarSelekt(WarSelekt, "fr.id_kontr_perso");
            if (!IsEmpty(pr_stara))
            {
                s2 = Replace(s2, "1=1", pr_stara + " AND 1=1 ");

            }

            if (idfirm == "WPK")
            {
                // The column rf.term_p00 is renamed for a moment, so the rf.term_p replacement
                // does not rewrite it, then restored. Every rf.term_p, including the one in the
                // sort key, becomes a case where dates on or before 2018-01-01 map to 2018-01-02
                // and later ones pass through termin_czarny.
                s2 = Replace(s2, "rf.term_p00", "rf.term_xxxp00");
                s2 = Replace(s2, "rf.term_p", " " + 
                                             "case when rf.term_p<='2018-01-01'::date" + 
                                             " then '2018-01-02'::date"+
                                             " else termin_czarny(rf.term_p) "+
                                             "end " +
                                             " ");
                s2 = Replace(s2, "rf.term_xxxp00", "rf.term_p00");
            }
            // The command text is set before algorithm step 92 runs, and the query opens only
            // after that step.
            SqlSetCommand(s2);
            RunAlgor("ROZSELECT", 92);
            SqlOpenQuery();
        }
    }
}
