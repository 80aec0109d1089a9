/*
 * Reads a counterparty-name SQL expression from the firma table and runs ROZSELECT at step 90. It
 * then wraps the query held in s1 in a larger select that joins settlement, counterparty, tax,
 * agent and order tables. Placeholder words in that template are replaced by a sort key, the
 * interest expression held in s_ods and optional join and filter fragments. The finished text is
 * set as the command, ROZSELECT runs at step 92, and query 0 is opened.
 */
using System.Linq;


namespace QualaTro.Report.F1.RozRankingi
{
    public partial class ROZLISTYRANK0 : QualaTro.Algor.ReportBase
    {
        public void A90()//skompens
        {
            SqlSetCommand(@" select nazwa_kontr_roz from firma limit 1 ", 0);
            SqlOpenQuery(0);

            NAZKON = ReadSelect(0);
            // The first value read is spliced into the SQL below as a column expression, not bound
            // as data.
            nazkon = NAZKON[0];

            join_zapl = "T";
            RunAlgor("ROZSELECT", 90);

            // The sign of f_id[3] picks the source: a positive id joins ks_rozrachunki, a negative
            // one joins ks_faz. The words sortuj, odsetki, join_* and 9=9 are placeholders
            // replaced below.
            s2 = @"
                     select r_nal_zob,
                            coalesce(rf.rok_kal,zf.rok_kal,rz.rok_kal),
                            coalesce(rf.mc_kal,zf.mc_kal,rz.mc_kal),
                            coalesce(sdf.sd,sdz.sd,''),
                            akw.nr_akwiz,
                            f_nr_dowodu,
                            coalesce(rf.opis,zf.opis),
                            coalesce(rf.term_p,zf.term_p),
                            coalesce(f_fakt,0.00),
                            coalesce(f_zapl,0.00),
                            f_konto,
                            coalesce( " + nazkon + @" ,'') as naz_kon,
                            zle.nr_zlece,
                            sortuj,
            			  odsetki,
            			  case when k_p.kp='K' then coalesce(kon.nip,'') else coalesce(per.nip,'') end as nip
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
                     join_skonta
                     join_sodset
                     join_skompen
                     where (f_fakt<>0.0 or f_zapl<>0.0) and 9=9
                     order by sort
                  ";

            // An empty sort setting falls back to "1".
            sortg = IsEmpty(sortg) ? "1" : sortg;
            sortf = IsEmpty(sortf) ? "1" : sortf;

            // With "2", year 2023 and month 5 give "2023" plus "5" left-padded to six characters,
            // then the document number. Otherwise the key is the due date, or today when it is
            // missing.
            if (sortf == "2")
            {
                sortuj = "lpad(coalesce(rf.rok_kal,zf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,zf.mc_kal,0)::text,6)||coalesce(f_nr_dowodu,'') as sort";
            }
            else
            {
                sortuj = "coalesce(rf.term_p,zf.term_p,current_date)::text||coalesce(f_nr_dowodu,'') as sort";
            }

            // The grouping prefix goes in front of the key: the name right-padded to 150
            // characters, or r_nal_zob plus the account zero-padded to 16. TKumul gets 151 or 17
            // entries to match.
            if (sortg == "2")
            {
                sortuj = " rpad( coalesce("+nazkon+@",'') ,150,'0')||coalesce(r_nal_zob,' ')||" + sortuj;
                TKumul = Tabl(151);
            }
            else
            {
                sortuj = "r_nal_zob||lpad(coalesce(rf.konto,zf.konto,''),16,'0')||" + sortuj;
                TKumul = Tabl(17);
            }
            // The expression ends in "as sort", which the order by clause uses.
            s2 = Replace(s2, "sortuj", sortuj);
            s2 = Replace(s2, "odsetki", s_ods);
            // Each filter is put in front of "9=9" and writes "9=9" back, so a later filter can
            // still attach there.
            if(where_skonta != "")
            {
            	s2 = Replace(s2, "join_skonta", join_skonta);
            	s2 = Replace(s2, "9=9", where_skonta + " AND 9=9 ");
            }
            else
            	s2 = Replace(s2, "join_skonta", " ");
            if(where_sodset != "")
            {
            	s2 = Replace(s2, "join_sodset", join_sodset);
            	s2 = Replace(s2, "9=9", where_sodset + " AND 9=9 ");
            }
        	else
        		s2 = Replace(s2, "join_sodset", " ");
        	if(where_skompen != "")
        	{
        		s2 = Replace(s2, "join_skompen", join_skompen);
        		s2 = Replace(s2, "9=9", where_skompen + " AND 9=9 ");
        	}
        	else
        		s2 = Replace(s2, "join_skompen", " ");


			SqlSetCommand(s2);
            RunAlgor("ROZSELECT", 92);
            SqlOpenQuery(0);
        }
    }
}
