/*
 * Builds and opens the data query for a report of settlement items due on or before a chosen date
 * (term_p). A90 first reads the firm header and a signature line stamped with the report date. It
 * then runs selection algorithm step 90 and wraps s1 as a subquery in a larger select that joins
 * document, payment, counterparty, cash/bank and project details. Placeholder words in that SQL
 * text are then swapped for sort, interest and filter fragments before term_p is bound and the
 * query is opened. sortf picks the ordering, and sortg optionally adds a grouping prefix and a
 * different TKumul layout.
 */
using System;
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.F1.SyreRen
{
    public partial class SIKF06 : QualaTro.Algor.ReportBase
    {
        public void A90() {
            this.d = (object)this.Data();
            // to_char turns :d into dd.mm.yyyy followed by " r.", appended to the place name after
            // ", dn. " to form the signature line in the last column of TFirma.
            this.SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text||', dn. '::text||to_char(:d::timestamp,'dd.mm.yyyy r.'::text) FROM iksys.v_firma ");
            this.SqlAddParameter("d", this.d);
            this.SqlOpenQuery();
            this.TFirma = (object[])this.ReadSelect();
            //------------------- ? w firmie
            this.SqlSetCommand(@" select nazwa_kontr_roz from firma limit 1 ");
            this.SqlOpenQuery();
            this.NAZKON = (object[])this.ReadSelect();
            // First column of the single row (limit 1). Its value is pasted into the SQL as raw
            // text, once as naz_kon and, when sortg is "2", inside rpad, so it must be a valid
            // expression in that select.
            this.nazkon = this.NAZKON[0];
            this.join_zapl = "T";
            // sortg is tested here before it is defaulted below, so an empty sortg takes the
            // ROZSELECT branch.
            if (kpi == "I" && ToString(this.sortg) == "2") this.RunAlgor("ROZSELECTKONTR", 90);
            else this.RunAlgor("ROZSELECT", 90);
            //---------------------
            this.s2 = @"
                     select f_konto,
                            w_par as f_nr_dowodu,
                            coalesce(rf.rok_kal,zf.rok_kal),
                            coalesce(rf.mc_kal,zf.mc_kal),
                            coalesce(rf.d_dowodu,zf.d_dowodu),
                            coalesce(rf.term_p,zf.term_p),
                            case when pr_pr.id is null then   coalesce(rf.opis,zf.opis)
                                 else  coalesce('P='||pr_pr.rok_kal||'/'||pr_re.rejestr||'/'||lpad(pr_pr.nr_projekt::text,4,'0')||'.'||pr_pr.nr_projekt2,'')
                                       || coalesce(' Z='||pr_pr.nr_zlec_obcy,'')
                            end ,
                            sdf.sd,
                            rf.ndowo,
                            coalesce(rz.d_dowodu,zf.d_dowodu),
                            case
                              when rz.id_ks_kasa_poz is not null then sk.kods
                              when rz.id_ks_bank_poz is not null then sb.kods
                              else ''
                            end as kasa_bank,
                            case
                              when rz.id_ks_kasa is not null then ka.nr_rap
                              when rz.id_ks_bank is not null then ba.nr_rap
                              else 0
                            end as nr_rap,
                            sdz.sd,
                            rz.ndowo,
                            rz.rok_kal,
                            rz.mc_kal,
                            coalesce(pr_pr.rok_kal||'/'||pr_re.rejestr||'/'||lpad(pr_pr.nr_projekt::text,4,'0')||'.'||pr_pr.nr_projekt2,''),
                            coalesce(pr_pr.nr_zlec_obcy,''),
                            " + this.nazkon + @" as naz_kon,
                            f_fakt,
                            z_kwot,
                            sortuj,
                            odsetki,
                            rpad(coalesce(kon.nip,per.nip,''),15,' ') as kp_nip,
                            f_id[3]::text,fakt_idy  ,
                            f_id[2],
                            :term_p::date-coalesce(rf.term_p,zf.term_p) as dni_termp
                     from ( " + this.s1 + @" ) r
                     LEFT JOIN ks_rozrachunki  rf ON  rf.id =r.f_id[3]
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
                     left join mg_sprzedaz               mg_sp on mg_sp.id=rf.id_mg_sprzedaz
                     left join produkcja.projekt         pr_pr on pr_pr.id=mg_sp.id_projekt
                     left join produkcja.projekt_rejestr pr_re on pr_re.id=pr_pr.id_projekt_rejestr
                     join_skonta
                     join_sodset
                     join_skompen
                     where  :term_p::date-coalesce(rf.term_p,zf.term_p) >=0 and 9=9
                     order by sort
                  ";
            // An empty sort choice counts as "1".
            this.sortg = (IsEmpty(this.sortg) ? "1" : this.sortg);
            this.sortf = (IsEmpty(this.sortf) ? "1" : this.sortf);
            // lpad pads with spaces, so year 2023 becomes "2023" and month 5 becomes five spaces
            // then "5". Keys therefore compare as text in account, period, w_par and
            // payment-period order. Otherwise the order is due date then payment date, with
            // current_date standing in for missing dates.
            if (ToString(this.sortf) == "2") { this.sortuj = "f_konto||lpad(coalesce(rf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,0)::text,6)||w_par||lpad(coalesce(rz.rok_kal,0)::text,4)||lpad(coalesce(rz.mc_kal,0)::text,6)  as sort"; }
            else { this.sortuj = "f_konto||coalesce(rf.term_p,zf.term_p,current_date)::text||w_par||coalesce(rz.d_dowodu,current_date)::text  as sort"; }
            if (ToString(this.sortg) == "2")
            {
                // Prefixing the name expression, padded with '0' to 30 characters, makes rows
                // group by counterparty before the account-based key.
                this.sortuj = " rpad( " + nazkon + " ,30,'0' )||" + this.sortuj;
                // The accumulator table shape follows the grouping choice: three sizes plus 0 when
                // grouped, two sizes plus 0 otherwise.
                this.TKumul = this.Tabl(106, 46, 30, 0);
            }
            else this.TKumul = this.Tabl(46, 16, 0);
            // "sortuj" in the select list becomes the chosen key with alias sort, which the
            // closing order by uses.
            this.s2 = Replace(this.s2, "sortuj", this.sortuj);
            this.s2 = Replace(this.s2, "odsetki", this.s_ods);
            // Each optional fragment pair works the same way: the join text replaces its marker
            // word, or a blank if the filter is empty. The filter goes in front of "9=9" with "
            // AND 9=9 " re-appended, so the marker survives for later conditions.
            if (this.where_skonta != "")
            {
                this.s2 = Replace(this.s2, "join_skonta", this.join_skonta);
                this.s2 = Replace(this.s2, "9=9", (this.where_skonta + " AND 9=9 "));
            }
            else { this.s2 = Replace(this.s2, "join_skonta", " "); }
            // With both interest filters present, the second replacement hits the re-appended
            // marker, giving where_sodset AND where_sodsetw AND 9=9.
            if (this.where_sodset != "" && this.where_sodsetw != "")
            {
                this.s2 = Replace(this.s2, "join_sodset", this.join_sodset);
                this.s2 = Replace(this.s2, "9=9", (this.where_sodset + " AND 9=9 "));
                this.s2 = Replace(this.s2, "9=9", (this.where_sodsetw + " AND 9=9 "));
            }
            else if (this.where_sodsetw != "")
            {
                this.s2 = Replace(this.s2, "join_sodset", this.join_sodset);
                this.s2 = Replace(this.s2, "9=9", (this.where_sodsetw + " AND 9=9 "));
            }
            else if (this.where_sodset != "")
            {
                this.s2 = Replace(this.s2, "join_sodset", this.join_sodset);
                this.s2 = Replace(this.s2, "9=9", (this.where_sodset + " AND 9=9 "));
            }
            else { 
            this.s2 = Replace(this.s2, "join_sodset", " ");
            // Neither interest filter is present, so b_odset is cleared.
            this.b_odset = false;
            }
            if (this.where_skompen != "")
            {
                this.s2 = Replace(this.s2, "join_skompen", this.join_skompen);
                this.s2 = Replace(this.s2, "9=9", (this.where_skompen + " AND 9=9 "));
            }
            else { this.s2 = Replace(this.s2, "join_skompen", " "); }
            // "31=31" and "32=32" are not in the literal text of s2, so these account/document and
            // NIP filters only take effect through text spliced in from s1 or the fragments.
            this.WarSelekt1 = this.SubWarSelekt(this.WarSelekt, "konto,nr_dowodu");
            if (!(IsEmpty(this.WarSelekt1))) { this.s2 = Replace(this.s2, "31=31", (this.WarSelekt1 + " AND 31=31 ")); }
            this.WarSelekt2 = this.SubWarSelekt(this.WarSelekt, "nip");
            if (!(IsEmpty(this.WarSelekt2))) { this.s2 = Replace(this.s2, "32=32", (this.WarSelekt2 + " AND 32=32 ")); }
            // Only rows whose due date is on or before term_p are kept. The due date comes from rf
            // (id = f_id[3]) or else zf (id = -f_id[3]). dni_termp is days overdue: due 10 days
            // before term_p gives 10, due one day after gives -1 and is dropped. A row with
            // neither due date gives a null difference and is also dropped.
            this.SqlSetCommand(s2);
            this.RunAlgor("ROZSELECT", 92);
            // The single named parameter serves both :term_p uses in s2. It is bound after
            // algorithm step 92 and before the query is opened.
            this.SqlAddParameterT<DateTime>("term_p", this.term_p);
            this.SqlOpenQuery();
        } //A90

    }//class
}//Nam
