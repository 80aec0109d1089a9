/*
 * Builds the data query for a settlement report listing invoices and their payments that are due
 * on or before a cutoff date, plus a company header row. A90 first reads the firm's header fields
 * and a counterparty-name column expression. It then runs a selection algorithm step that the
 * outer SQL wraps as subquery s1. After that it fills the placeholders of the s2 template with the
 * sort key, the interest expression, optional joins and filters, before binding term_p and opening
 * the query.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.SyreRen {
    public partial class SIKF05:ReportBase {
      public void A90() {
        d     = Data();
        // The last column joins the firm's place with the report date d, formatted as
        // day.month.year followed by " r.", for use in the header.
        SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text||', dn. '::text||to_char(:d::timestamp,'dd.mm.yyyy r.'::text) FROM iksys.v_firma ");
        SqlAddParameter("d", d);
        SqlOpenQuery();
        TFirma= ReadSelect();
        SqlSetCommand(" select nazwa_kontr_roz from firma limit 1 ");
        SqlOpenQuery();
        NAZKON =  ReadSelect();
        // The first value read is spliced verbatim into the SQL text as a column expression, in
        // both the select list and the counterparty sort prefix, so it must be valid SQL and not a
        // plain literal.
        nazkon = NAZKON [0];
        join_zapl    = "T";
        // Counterparty grouping with kpi "I" switches the selection step to the contractor
        // variant; every other case uses the default one.
        if(kpi=="I" && ToString(sortg)=="2"){
            RunAlgor("ROZSELECTKONTR", 90);
        }else{
            RunAlgor("ROZSELECT", 90);
        }
        // Words such as sortuj, odsetki, join_skonta, join_sodset and join_skompen are
        // placeholders replaced below. The marker 9=9 is the anchor for extra WHERE conditions.
        // The WHERE clause keeps only items whose due date is not after term_p; dni_termp is the
        // day count, so a due date ten days before term_p gives 10.
        s2 = @"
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
                            " + nazkon+@" as naz_kon,
                            f_fakt,
                            z_kwot,
                            sortuj,
                            odsetki,
                            rpad(coalesce(kon.nip,per.nip,''),15,' ') as kp_nip,
                            f_id[3]::text,fakt_idy  ,
                            f_id[2],
                            :term_p::date-coalesce(rf.term_p,zf.term_p) as dni_termp
                     from ( " + s1 + @" ) r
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
                     where :term_p::date-coalesce(rf.term_p,zf.term_p) >=0 and 9=9
                     order by sort
                  ";
                // Empty sort options fall back to "1", which selects the due-date ordering and no
                // counterparty grouping.
                sortg =IsEmpty( sortg)?"1":sortg;
                sortf =IsEmpty( sortf)?"1":sortf;
            if(ToString(sortf)=="2"){
                // Sorts by account, then invoice year and month, then w_par, then payment year and
                // month. lpad pads with spaces, so month 5 becomes five spaces and "5", and the
                // text still sorts in numeric order.
                sortuj  = "f_konto||lpad(coalesce(rf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,0)::text,6)||w_par||lpad(coalesce(rz.rok_kal,0)::text,4)||lpad(coalesce(rz.mc_kal,0)::text,6)  as sort";
            }else{
                // Sorts by account, due date, w_par and payment date; a missing date sorts as
                // today's date.
                sortuj  = "f_konto||coalesce(rf.term_p,zf.term_p,current_date)::text||w_par||coalesce(rz.d_dowodu,current_date)::text  as sort";
            }
            if(ToString(sortg)=="2"){
                // Prefixes the key with the counterparty name, padded with '0' to 30 characters,
                // so all rows of one counterparty stay together. TKumul gets a different shape to
                // match this grouping.
                sortuj  = " rpad( "+nazkon+ " ,30,'0' )||"+sortuj;
                TKumul = Tabl( 106, 46,30, 0);
            }else{
                TKumul = Tabl( 46,16, 0);
            }

            // sortuj ends in "as sort", which the template's "order by sort" refers to.
            s2 = Replace (s2, "sortuj",  sortuj ); //wstawia sortuj

            //wygeneruj subalgorytm join_skonta - jesli puste, uwzglednij wszystkie rozrachunki/zaplaty
            s2 = Replace (s2, "odsetki", s_ods );
            // Each filter replaces 9=9 with "condition AND 9=9 ". The marker survives every step,
            // so later filters can still attach to it.
            if(where_skonta != "" ){
                s2 = Replace (s2, "join_skonta", join_skonta ); //wstawia join_skonta
                s2 = Replace (s2, "9=9", where_skonta + " AND 9=9 ");
            }else{
                s2 = Replace (s2, "join_skonta", " ");
            };
            //wygeneruj subalgorytm join_sodset - jesli puste, uwzglednij wszystkie rozrachunki/zaplaty
            if(where_sodset != "" && where_sodsetw != "" ){
                // When both interest filters are present, both are added behind the same join.
                s2 = Replace (s2, "join_sodset", join_sodset ); //wstawia join_sodset
                s2 = Replace (s2, "9=9", where_sodset + " AND 9=9 ");
                s2 = Replace (s2, "9=9", where_sodsetw + " AND 9=9 ");
            }else{
                if(where_sodsetw != "" ){
                    s2 = Replace (s2, "join_sodset", join_sodset ); //wstawia join_sodset
                    s2 = Replace (s2, "9=9", where_sodsetw + " AND 9=9 ");
                }else{
                    if(where_sodset != "" ){
                        s2 = Replace (s2, "join_sodset", join_sodset ); //wstawia join_sodset
                        s2 = Replace (s2, "9=9", where_sodset + " AND 9=9 ");
                    }else{
                        // With no interest filter the join is dropped and b_odset is cleared.
                        s2 = Replace (s2, "join_sodset", " " );
                        b_odset = false; // w tym przypadku nie wyswietla sie tabela rozrachunkow
                    }
                }
            };
            // Applied after the interest filters, so its condition is placed nearest the remaining
            // 9=9 marker.
            if(where_skompen !="" ){
                s2 = Replace (s2, "join_skompen", join_skompen ); //wstawia join_skompen
                s2 = Replace (s2, "9=9", where_skompen + " AND 9=9 ");
            }else{
                s2 = Replace (s2, "join_skompen", " ");
            };

            // Only the parts of WarSelekt for konto and nr_dowodu go here; they are inserted at
            // the 31=31 marker, which is kept for further use.
            WarSelekt1=SubWarSelekt(WarSelekt, "konto,nr_dowodu");
            if(!IsEmpty(WarSelekt1)){
                s2 = Replace (s2, "31=31", WarSelekt1 + " AND 31=31 "); //wstawia WarSelekt( ) - audytor
            }
            // The nip part of WarSelekt goes separately to the 32=32 marker.
            WarSelekt2=SubWarSelekt(WarSelekt, "nip");
            if(!IsEmpty(WarSelekt2)){
                s2 = Replace (s2, "32=32", WarSelekt2 + " AND 32=32 "); //wstawia WarSelekt( ) - audytor
            }
            SqlSetCommand(s2);
            RunAlgor("ROZSELECT", 92);
            // Bound after the command is set; :term_p appears both in dni_termp and in the WHERE
            // clause.
            SqlAddParameterT<DateTime>("term_p", term_p);
            SqlOpenQuery();
      }
    }
}
