/*
 * Builds and opens the settlement listing for one contractor. It first reads that contractor's
 * short name, name and NIP by TKont[0], the firm header with a dated place line, and a SQL name
 * expression stored in firma. After algorithm ROZSELECT step 90, the inner query s1 is wrapped by
 * s2, which joins document, person and dictionary tables, keeps only that contractor and orders
 * rows by a computed sort key. Step 92 runs after the command and parameter are set and before the
 * query opens.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
    public partial class KONTRROZFAK : ReportBase
    {
        public void A90()
        {
            this.SqlSetCommand(@" SELECT skrot, nazwa1, nip FROM kontr WHERE id=:_id ");
            this.SqlAddParameter("_id",TKont[0]);
            this.SqlOpenQuery();
            this.KONTR=this.ReadSelect();

            d=this.Data();

            // The last column joins the firm's place with d formatted as day.month.year followed
            // by ' r.'.
            this.SqlSetCommand(@" SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text||', dn. '::text||to_char(:d::timestamp,'dd.mm.yyyy r.'::text) FROM iksys.v_firma ");
            this.SqlAddParameter("d", d);
            this.SqlOpenQuery();
            this.TFirma = this.ReadSelect();

            this.SqlSetCommand(@" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ");
            this.SqlOpenQuery();
            this.NAZKON = this.ReadSelect();
            // Only the first value is used. It is pasted into the SQL as an expression, so it is
            // evaluated per row as naz_kon and in the grouped sort key.
            this.nazkon = NAZKON[0];

            join_zapl="N";

            this.RunAlgor("ROZSELECT",90);

            // s1 becomes subquery r. A positive f_id[3] matches ks_rozrachunki and a negative one
            // matches ks_faz, so each coalesce pair takes whichever row joined. With a linked
            // project the description becomes e.g. 'P=<year>/<register>/0042.<suffix>', with the
            // project number padded to four digits.
            s2 =
@"
                     select r_nal_zob,
                            coalesce(rf.rok_kal,zf.rok_kal),
                            coalesce(rf.mc_kal,zf.mc_kal),
                            sdf.sd,
                            akw.nr_akwiz,
                            w_par as f_nr_dowodu,
                            case when pr_pr.id is null then   coalesce(rf.opis,zf.opis,'')
                                 else  coalesce('P='||pr_pr.rok_kal||'/'||pr_re.rejestr||'/'||lpad(pr_pr.nr_projekt::text,4,'0')||'.'||pr_pr.nr_projekt2,'')
                                       || coalesce(' Z='||substring(pr_pr.nr_zlec_obcy for 10),'')
                            end ,
                            coalesce(rf.term_p,zf.term_p),
                            f_fakt,
                            f_zapl,
                            f_konto,
                            " + nazkon + @" as naz_kon,
                            zle.nr_zlece,
                            sortuj
                     from ( "+ s1 +
                  @" ) r
                     LEFT JOIN ks_rozrachunki  rf ON  rf.id =  r.f_id[3]
                     LEFT JOIN ks_faz          zf ON  zf.id = -r.f_id[3]
                     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]
                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                     LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5]
                     LEFT JOIN sl_akwiz       akw ON akw.id = f_id[6]
                     LEFT JOIN sl_zlece       zle ON zle.id = f_id[7]
                     left join mg_sprzedaz               mg_sp on mg_sp.id=rf.id_mg_sprzedaz
                     left join produkcja.projekt         pr_pr on pr_pr.id=mg_sp.id_projekt
                     left join produkcja.projekt_rejestr pr_re on pr_re.id=pr_pr.id_projekt_rejestr
                     where (f_fakt<>0.0 or f_zapl<>0.0) and 9=9 and kon.id=:_id
                     order by sort
                  ";

            // Empty sort options default to '1'.
            sortg = IsEmpty(sortg) ? "1" : sortg;
            sortf = IsEmpty(sortf) ? "1" : sortf;

            // Option '2' orders within type and account by year, then month. Otherwise rows are
            // ordered by due date, using current_date when there is none, and f_nr_dowodu breaks
            // ties.
            if (sortf=="2")
            {
                sortuj =
@"r_nal_zob||f_konto||lpad(coalesce(rf.rok_kal,zf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,zf.mc_kal,0)::text,6)||f_nr_dowodu as sort";
            }
            else
            {
                sortuj =
@"r_nal_zob||f_konto||coalesce(rf.term_p,zf.term_p,current_date)::text||f_nr_dowodu as sort";
            }

            if(sortg=="2")
            {
                // Grouping by contractor puts the name first, right-padded with '0' to 30
                // characters. For example, 'ABC' becomes ABC followed by 27 zeros, so names
                // compare at a fixed width.
                sortuj = " rpad( " + nazkon + " ,30,'0' )||" + sortuj;

                TKumul=Tabl(47,31,30,0);
            }
            else
            {
                TKumul=Tabl(17,1,0);
            }

            // The placeholder sortuj becomes the expression named sort, which the order by clause
            // uses. odsetki is replaced with s_ods anywhere in the text, including the inserted
            // s1.
            s2 = Replace(s2,"sortuj",sortuj);
            s2 = Replace(s2,"odsetki",s_ods);

            this.SqlSetCommand(s2);
            this.SqlAddParameter("_id",TKont[0]);
            this.RunAlgor("ROZSELECT",92);
            this.SqlOpenQuery();
        }
    }
}
