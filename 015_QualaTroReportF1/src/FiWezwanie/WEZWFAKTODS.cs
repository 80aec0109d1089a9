/*
 * Gathers the inputs for a report of overdue, unpaid settlements, then builds and opens its main
 * query. A90 first loads several things: the print lines for the current wersja, the company
 * record, a name expression, the highest numer_lp for the save year and month, and a list of
 * accounts to exclude. Each of these is read with SqlSetCommand, SqlOpenQuery and ReadSelect on a
 * numbered slot. The method then wraps s1, as it stands after RunAlgor step 90, as the subquery r.
 * It fills in the sortuj and uniq_fak placeholders and the account filter, binds the parameters
 * and opens the result on slot 0.
 */
using QualaTro.Algor;
using System;
using System.Linq;

namespace QualaTro.Report.F1.FiWezwanie
{
    public partial class WEZWFAKTODS : ReportBase
    {
        public void A90()
        {
            s1 = @"
            		SELECT pozycja,
                             coalesce(nadruk,''),
                             case when coalesce(bold,false)= false then 0 else 1 end,
                             coalesce(lporz,0),
                             p.id 
            		FROM ks_opisy_druk_poz p
            		left join ks_opisy_druk o on o.id=p.id_ks_opisy_druk
            		WHERE o.rodz = 'W' and coalesce(wersja,'') = :_wersja
            		ORDER BY pozycja, p.lporz
            	";
            SqlSetCommand(s1);
            SqlAddParameterT<string>("_wersja", wersja);
            // The print lines, opened on slot 0, are passed to DTVSqlLoad under the name NADRUK
            // before slot 0 is reused.
            SqlOpenQuery(0);
            DTVSqlLoad ("NADRUK",4);
            SqlSetCommand(" SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,coalesce(opis,''),druk_stop FROM iksys.v_firma1 ");
            SqlOpenQuery(6);

            TFirma = ReadSelect(6);
            TPath = GetPath(0);
            // When GetPath(0) gives an empty path, the pathEports setting is used instead.
            if (IsEmpty(TPath)) TPath = GetPath("pathEports");

            SqlSetCommand(" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ");
            SqlOpenQuery(0);
            NAZKON = ReadSelect(0);
            // The first column of the firma row is pasted into later SQL as raw text, so it must
            // work there as an SQL expression.
            nazkon = NAZKON[0];
            SqlSetCommand(" SELECT max(numer_lp) FROM ks_wezwanie WHERE rok_kal=:rok_kal AND mc_kal=:mc_kal ");
            SqlAddParameter("rok_kal", rok_zapis);
            SqlAddParameter("mc_kal", mc_zapis);
            SqlOpenQuery(0);
            TNr = ReadSelect(0);
            // Each konto is quoted with a leading caret, which gives a comma-separated list of
            // start-anchored regex patterns.
            SqlSetCommand(" SELECT comma_concat(''''||'^'||konto||'''') FROM ks_rozr_dekl WHERE is_wezwanie=false ");
            SqlOpenQuery(7);
            TRozrDekl = ReadSelect(7);
            RozrDekl = "true";
            // RozrDekl stays the literal true, which filters nothing, unless IsSelect holds and
            // the list is non-empty. In that case, settlements whose account matches any of the
            // patterns are dropped.
            if (IsSelect)
            {
                if (Coalesce(TRozrDekl[0], "") != "")
                {
                    RozrDekl = " not (rf.konto ~ any(array['^XYZ'," + TRozrDekl[0] +"])) ";
                }
            }
            join_zapl = "N";
            RunAlgor("ROZSELECT",90);

            // Only rows where f_fakt differs from f_zapl and term_p falls before the reference day
            // are kept. For example, a term_p ten days before dzien gives a difference of -10,
            // which passes, and an f_dnods of 10.
            s2 = @"
                     select lpad(coalesce(kon.nip,''),16,' ')||lpad(coalesce(w_par,''),50,' ') as srt,
                            array[replace(coalesce(kon.nazwa1,''),',','?'),replace(coalesce(kon.nazwa2,''),',','?'),replace(coalesce(kon.nazwa3,''),',','?'),coalesce(kon.kod,''),replace(coalesce(kon.poczta,kon.miejsce,''),',',' '),replace(coalesce(kon.ulica,kon.miejsce,''),',',' '),coalesce(kon.nr_kontr,''),coalesce(r.f_ch[3],''),r.f_id[4]::text]::text[],
			  f_nr_dowodu,
                            rf.d_dowodu,
                            rf.term_p,
                            rf.opis,
                            coalesce(f_fakt-f_zapl,0) as saldo,
                            coalesce(:dzien::date,CURRENT_DATE)-rf.term_p as f_dnods,
                            coalesce(iksys.kwoods(rf.term_p,coalesce(:dzien::date,CURRENT_DATE),f_fakt-f_zapl,coalesce(p_odsetek,0.0)),0) as f_kwods,
			  f_fakt,
			  f_zapl,
			  rf.konto,
			  sortuj,
                            rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,''),15,'0') as naz_kon,
                            coalesce(rf.id_ks_dekret,-1)::bigint as id_ks_dekret,
                            rf.id as id_ks_rozrachunki,
                            coalesce(odb.nazwa1,''),
			 coalesce(odb.nazwa2,''),
			  coalesce(odb.kod,''),
			  coalesce(odb.poczta,odb.miejsce),
			  coalesce(odb.ulica,''),
                            coalesce((select idoddz from iksys.nf_cnf limit 1)||'/','')
                     from ( " + s1 + @" ) r
                     LEFT JOIN ks_rozrachunki  rf ON  rf.id =  r.f_id[3]
                     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]
                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                     LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5]
		LEFT JOIN
		( select distinct on (id_kontr) id_kontr,nazwa1,nazwa2,kod,poczta,miejsce,ulica
				 from  kontr_odbiorcy where typ='O'  order by id_kontr,id ) odb
		 ON odb.id_kontr=kon.id
                     where 9=9 and f_fakt<>f_zapl and rf.term_p-coalesce(:dzien::date,CURRENT_DATE)<0 and uniq_fak and "+RozrDekl+@"
                     order by sort
                  ";
            // Replace swaps every occurrence of sortuj in s2, so the select list gets this
            // expression aliased as sort, which the final order by uses.
            sortuj = "f_konto||coalesce(rf.term_p,current_date)::text||f_nr_dowodu as sort";
            // sort_com 1 puts the name expression and NIP ahead of account, term and document
            // number. sort_com 2 also leads with the contractor or person number.
            if (sort_com == 1)
            {
                sortuj = " rpad( " + nazkon + " ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj;
                TKumul = Tabl(45);

            }
            if (sort_com==2)
            {
                sortuj = " rpad(coalesce(kon.nr_kontr,per.nr_pridep,''),10,' ')||rpad( " + nazkon + " ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj;
                TKumul = Tabl(55);
            }
            s2 = Replace(s2, "sortuj", sortuj);
            // With zapis set, settlements already present in ks_wezwanie_poz under a ks_wezwanie
            // of the same rok_kal and mc_kal are skipped, so they are not listed twice for that
            // month. Otherwise every row passes.
            if (zapis)
            {
                s2 = Replace(s2, "uniq_fak"," not exists ( select w.id from ks_wezwanie_poz o left join ks_wezwanie w on w.id=o.id_ks_wezwanie where o.id_ks_rozrachunki=r.f_id[3] and (w.rok_kal,w.mc_kal)=(:rok_kal::smallint,:mc_kal::smallint) ) ");
            }
            else{
                s2 = Replace(s2, "uniq_fak"," true ");
            }
            SqlSetCommand(s2);
            RunAlgor("ROZSELECT", 92);

            // The dzien parameter is always bound; when it is empty the SQL coalesces it to
            // CURRENT_DATE for days and interest overdue.
            SqlAddParameterT<DateTime>("dzien",dzien);
            // rok_kal and mc_kal are bound here for the not exists clause that is inserted when
            // zapis is set.
            SqlAddParameter("rok_kal",rok_zapis);
            SqlAddParameter("mc_kal",mc_zapis);

            SqlOpenQuery(0);
        }
    }
}
