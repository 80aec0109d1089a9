/*
 * Loads the data for a balance-confirmation report and then opens its main query over unsettled
 * documents. It first reads the print-layout lines, the company header row, the export path, the
 * period's highest saved number and the excluded accounts. Each step sets a SQL command, binds
 * parameters, opens it in a numbered slot and reads the result into instance fields. The main
 * query s2 wraps whatever s1 holds after the ROZSELECT algorithm runs with step 90. Its
 * placeholder tokens are then replaced according to sort mode, optional filters and the zapis
 * flag, and the query is left open in slot 0.
 */
namespace QualaTro.Report.F1.FiSalda
{
    using System;
    using QualaTro.Algor;

    public partial class SALDAPOTW : ReportBase
    {
        public void A90()
        {
            // Layout lines of kind 'S' for the current wersja, ordered by pozycja then lporz. Null
            // text becomes '', null order becomes 0, and bold is turned into 0 or 1.
            this.s1 = 
            	@"
            		SELECT pozycja,
                             coalesce(nadruk,''),
                             case when coalesce(bold,false)= false then 0 else 1 end,
                             coalesce(lporz,0),
                             p.id 
            		FROM ks_opisy_druk_poz p
            		left join ks_opisy_druk o on o.id=p.id_ks_opisy_druk
            		WHERE o.rodz='S' and coalesce(wersja,'') = :_wersja
            		ORDER BY pozycja, p.lporz
            	";
            this.SqlSetCommand(this.s1);
            this.SqlAddParameterT<string>("_wersja", this.wersja);
            this.SqlOpenQuery(0, null);
            this.DTVSqlLoad( "NADRUK", 4);
                           


            this.SqlSetCommand(" SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,coalesce(opis,''),druk_stop,idfirm,miejsc FROM iksys.v_firma1 ");
            this.SqlOpenQuery(6);

            this.TFirma = this.ReadSelect(6);

            // Column 8 (miejsdata) is replaced by column 16 (miejsc), followed by ", dn. ",
            // today's date as dd.MM.yyyy and " r.".
            this.TFirma[8] = this.TFirma[16]+", dn. " + this.DataNowS("dd.MM.yyyy") + " r.";

            this.TPath = this.GetPath(0);

            // When no path is configured under 0, the "pathEports" path is used.
            if (this.IsEmpty(this.TPath))
            {
                this.TPath = this.GetPath("pathEports");
            }

            this.SqlSetCommand(" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ");
            this.SqlOpenQuery(0);

            this.NAZKON = this.ReadSelect(0);
            // nazkon is pasted unquoted into s2 inside rpad(...), so it must be valid SQL
            // expression text, not a plain value.
            this.nazkon = this.NAZKON[0];

            // Highest numer_lp already saved for the period, or 0 when there is none.
            this.SqlSetCommand(" SELECT coalesce(max(numer_lp),0) FROM ks_salda WHERE rok_kal=:rok_kal AND mc_kal=:mc_kal ");

            this.SqlAddParameter("rok_kal", this.rok_zapis);
            this.SqlAddParameter("mc_kal", this.mc_zapis);

            this.SqlOpenQuery(0);
            this.TNr = this.ReadSelect(0);

           
            // Builds one comma-joined string of quoted '^konto' patterns for accounts flagged
            // is_potwsald = false.
            this.SqlSetCommand(" SELECT comma_concat(quote_literal('^'||konto)) FROM ks_rozr_dekl WHERE is_potwsald=false ");
            this.SqlOpenQuery(7);
            this.TRozrDekl = this.ReadSelect(7);

            // With no such accounts the filter is "true" and keeps every row. Otherwise rows whose
            // konto starts with any listed prefix are dropped.
            this.RozrDekl = "true";
            if (!this.IsEmpty(this.TRozrDekl[0])) 
                this.RozrDekl = " not (konto ~ any(array['^XYZ'," + this.TRozrDekl[0] + "])) ";

            // join_zapl is set to "N" before the algorithm step 90 runs.
            this.join_zapl = "N";
            this.RunAlgor("ROZSELECT", 90);
           

            // f_dni counts days past term_p as of dzien (today when null), clamped at 0. The open
            // amount f_fakt - f_zapl goes to nal or zob by r_nal_zob, and only its positive part
            // is passed to kwoods. Commas are stripped from contractor names. The tokens sortuj2,
            // join_*, 9=9 and uniq_fak are replaced below.
            this.s2 = @"
                     select lpad(coalesce(kon.nip,''),16,' ')||lpad(coalesce(w_par,''),50,' ') as srt,
                            array[replace(coalesce(kon.nazwa1,''),',',''),replace(coalesce(kon.nazwa2,''),',',''),replace(coalesce(kon.nazwa3,''),',',''),coalesce(kon.kod,''),replace(coalesce(kon.poczta,kon.miejsce,''),',',' '),replace(coalesce(kon.ulica,kon.miejsce,''),',',' '),coalesce(kon.nr_kontr,''),coalesce(r.f_ch[3],''),r.f_id[4]::text]::text[],
            			  f_nr_dowodu,
                            rf.d_dowodu,
                            rf.term_p,
                            rf.opis,
                            case when coalesce(:dzien::date,CURRENT_DATE)-rf.term_p > 0 then coalesce(:dzien::date,CURRENT_DATE)-rf.term_p else 0 end as f_dni,
                            case when r_nal_zob='N' then  (f_fakt-f_zapl) else 0 end as nal,
            			  case when r_nal_zob='Z' then  (f_fakt-f_zapl) else 0 end as zob,
                            iksys.kwoods(rf.term_p,coalesce(:dzien::date,CURRENT_DATE),case when f_fakt-f_zapl>0 then f_fakt-f_zapl else 0 end,coalesce(p_odsetek,0.0)) as f_kwods,

            			coalesce(  rf.konto, rz.konto ,f_konto) as konto,

            			  '' as sortuj,
                            rpad( "+this.nazkon+@" ,30,'0' )||coalesce(rf.term_p,current_date)::text||f_nr_dowodu  as naz_kon,
                            sortuj2,
            			  coalesce(odb.nazwa1,''),
            			coalesce(odb.nazwa2,''),
            			coalesce(odb.kod,''),
            			coalesce(odb.poczta,odb.miejsce),
            			coalesce(odb.ulica,''),
                          coalesce(rf.id_ks_dekret,-1)::bigint as id_ks_dekret,
                            rf.id as id_ks_rozrachunki,
                            r_nal_zob
                     from ( "+this.s1+ @" ) r
                     LEFT JOIN ks_rozrachunki  rf ON  rf.id = r.f_id[3]
                     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]
                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                     LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5]

  LEFT JOIN ks_rozrachunki  rz ON  rz.id = r.z_id[1]


            		LEFT JOIN
            		( select distinct on (id_kontr) id_kontr,nazwa1,nazwa2,kod,poczta,miejsce,ulica
            				 from  kontr_odbiorcy where typ='O'  order by id_kontr,id ) odb
            		 ON odb.id_kontr=kon.id
                     join_skonta
                     join_skompen
            	    join_skontr
                     where 9=9 and f_fakt<>f_zapl and uniq_fak and "+this.RozrDekl + @"
                     order by sort,rf.term_p 
                  ";

            // Sort key: nazkon padded to 30, NIP padded to 15, due date, then document number. If
            // sort_com is neither 1 nor 2, sortuj2 keeps its earlier value.
            if (this.sort_com == 1)
            {
                this.sortuj2 = " rpad( "+this.nazkon+" ,30,'0' )||rpad(coalesce(kon.nip,''),15,' ')||coalesce(rf.term_p,current_date)::text||f_nr_dowodu as sort";
                
                this.TKumul = this.Tabl(45);

            }

            // Same key as mode 1, but prefixed with the contractor or employee number padded to
            // 10, and the NIP falls back to the employee's.
            if (this.sort_com == 2)
            {
                this.sortuj2 = " rpad(coalesce(kon.nr_kontr,per.nr_pridep,''),10,' ')||rpad( "+this.nazkon+" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||coalesce(rf.term_p,current_date)::text||f_nr_dowodu as sort";

                this.TKumul = this.Tabl(55);
            }

            // Supplies the "sort" alias that the final ORDER BY needs.
            this.s2 = this.Replace(this.s2, "sortuj2", this.sortuj2);

            // Each active filter inserts its join and rewrites "9=9" to "cond AND 9=9", so the
            // token survives for the next filter. With conditions a and b the clause becomes "a
            // AND b AND 9=9".
            if (this.where_skonta != "")
            {
                this.s2 = this.Replace(this.s2, "join_skonta", this.join_skonta);
                this.s2 = this.Replace(this.s2, "9=9", this.where_skonta + " AND 9=9 ");
            }
            else
            {
                this.s2 = this.Replace(this.s2, "join_skonta", " ");
            }

            if (this.where_skompen != "")
            {
                this.s2 = this.Replace(this.s2, "join_skompen", this.join_skompen);
                this.s2 = this.Replace(this.s2, "9=9", this.where_skompen + " AND 9=9 ");
            }
            else
            {
                this.s2 = this.Replace(this.s2, "join_skompen", " ");
            }

            if (this.where_skontr_n != "")
            {
                this.s2 = this.Replace(this.s2, "join_skontr", this.join_skontr);
                this.s2 = this.Replace(this.s2, "9=9", this.where_skontr_n + " AND 9=9 ");
            }
            else
            {
                this.s2 = this.Replace(this.s2, "join_skontr", " ");
            }
			
			// When saving, settlements already stored in a balance for the same rok_kal/mc_kal are
			// excluded, so nothing is saved twice.
			if (this.zapis)
            {
                this.s2 = this.Replace(this.s2, "uniq_fak", " not exists ( select w.id from ks_salda_poz o left join ks_salda w on w.id=o.id_ks_salda where o.id_ks_rozrachunki=r.f_id[3] and (rok_kal,mc_kal)=(:rok_kal::smallint,:mc_kal::smallint) ) ");
            }
            else
            {
               this.s2 = this.Replace(this.s2, "uniq_fak", " true ");
            }




            this.SqlSetCommand(this.s2);
            
			// Algorithm step 92 runs after the command is set and before the parameters are bound.
			this.RunAlgor("ROZSELECT", 92);
			
			// dzien feeds the overdue days and the interest. rok_kal and mc_kal are bound for the
			// uniq_fak clause and any matching names in s1.
			this.SqlAddParameterT<DateTime>("dzien", this.dzien);
            this.SqlAddParameter("rok_kal", this.rok_zapis);
            this.SqlAddParameter("mc_kal", this.mc_zapis);

            this.SqlOpenQuery(0);


        }
    }
}
