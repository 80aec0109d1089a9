/*
 * Prepares the data for the interest-note report. It first loads print texts, company data, the
 * report path and the list of accounts to exclude. It then builds one of two SQL texts, fills
 * their placeholder words by plain text replacement, binds the parameters and opens the query. The
 * s2 text covers items matched with payments. The s3 text, used when rodz_fakt is "b", covers open
 * balances past their due date. The column order of both texts matches the positions A11 reads
 * from t1.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodset
{
	public partial class NOTAODSET : ReportBase
	{
		public void A90()
		{
			// Print-text rows for the chosen wersja. When none are loaded into NADRUK, A00 falls
			// back to reading the RTF template sections.
			s1 = @"
            		SELECT pozycja,
                             coalesce(nadruk,''),
                             case when coalesce(bold,false)= false then 0 else 1 end,
                             coalesce(lporz,0),
                             p.id 
            		FROM ks_opisy_druk_poz p
            		left join ks_opisy_druk o on o.id=p.id_ks_opisy_druk
            		WHERE o.rodz='O' and coalesce(wersja,'') = :_wersja
            		ORDER BY pozycja,p.lporz
            	";
			SqlSetCommand(s1);
			SqlAddParameterT<string>("_wersja", wersja);
			SqlOpenQuery(0);
			DTVSqlLoad("NADRUK", 4);
      
			// for nagłówok (dane firmy)
			SqlSetCommand(@" SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,coalesce(opis,''),druk_stop,coalesce(idoddz,'') as idoddz FROM iksys.v_firma1 ");
			SqlOpenQuery(6);
			// Positions matter: A00 reads regon at [10], kapital at [11], krs at [12], opis at
			// [13] and druk_stop at [14] for the footer, and A11 uses idoddz at [15] as a
			// note-number prefix.
			TFirma = ReadSelect(6);
			TPath = GetPath(0);
			if (IsEmpty(TPath))
			{
				// Falls back to the named export path when the first configured path is empty.
				TPath = GetPath("pathEports");
			}
			SqlSetCommand(@" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ");
			SqlOpenQuery(0);
			NAZKON = ReadSelect(0);
			// This value is spliced into the SQL text inside rpad, so it acts as a column
			// expression, not as a bound parameter.
			nazkon = NAZKON[0];

			//ks_notaods
			TNr = Tabl(0);
			// Unlike the query in A00, this one does not filter by rodz_faktur, so it takes the
			// highest numer_lp across all series for the month.
			SqlSetCommand(@" SELECT coalesce(max(numer_lp),0) FROM ks_notaods WHERE rok_kal = :rok_kal AND mc_kal = :mc_kal ");
			SqlAddParameter("rok_kal", rok_zapis);
			SqlAddParameter("mc_kal", mc_zapis);
			SqlOpenQuery(0);
			TNr = ReadSelect(0);
			if (!IsSelect)
			{
				TNr = Tabl(0);
			}
      
			// get rozrDekl
			SqlSetCommand(@" SELECT comma_concat(quote_literal('^'||konto)) FROM ks_rozr_dekl WHERE is_notaods=false ");
			SqlOpenQuery(7);
			TRozrDekl = ReadSelect(7);
			// With no such accounts, the filter is the literal true, so every row is kept.
			RozrDekl = "true";
			if (!IsEmpty(TRozrDekl[0]))
			{
				RozrDekl = " not (konto ~ any(array['^XYZ'," + TRozrDekl[0] + "])) ";
			}
			// Set before the ROZSELECT step below, so this assignment must stay ahead of that
			// call.
			join_zapl = "T";
			if (rodz_fakt == "b")
			{
				join_zapl = "N";
			}
			// The s1 text is embedded as the inner subquery when s2 and s3 are built just below,
			// so whatever s1 holds after this call becomes their source r.
			RunAlgor("ROZSELECT", 90);

			// Words such as uniq_ods, sortuj, odse_tki, field_sodset, join_sodset and 9=9 are
			// placeholders replaced later. Renaming a column to contain one of them would corrupt
			// the query.
			s2 = @" select * from (
                     select lpad(coalesce(kon.nip,''),16,' ')||lpad(coalesce(w_par,''),50,' ') as srt,
                            array[replace(coalesce(kon.nazwa1,''),',',''),replace(coalesce(kon.nazwa2,''),',',''),replace(coalesce(kon.nazwa3,''),',',''),coalesce(kon.kod,''),replace(coalesce(kon.miejsce,kon.poczta,''),',',' '),replace(coalesce(kon.ulica,''),',',' '),coalesce(kon.nr_kontr,''),f_ch[3],f_id[4]::text]::text[],
            			  w_par as f_nr_dowodu,
                            rf.d_dowodu,
                            rf.term_p,
                            rz.d_dowodu,
                            z_kwot,
            			  odse_tki,
            			  f_fakt,
            			  f_zapl,
            			  coalesce(rf.konto,'') as konto,
            			  sortuj,
                            rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,''),15,'0') as naz_kon,
                            f_fakt-f_zapl as saldo,
                            rf.opis,
                            coalesce(rf.bloka,false) as bloka,
                            coalesce(rz.id_ks_dekret,-1)::bigint as id_ks_dekret,
                            rz.id as id_ks_rozrachunki
                            field_sodset,
            			 rpad(coalesce(kon.nip,''),15,' ') as nip,
                           coalesce(odb.nazwa1,''),
            			 coalesce(odb.nazwa2,''),
            			 coalesce(odb.kod,''),
            			 coalesce(odb.poczta,odb.miejsce),
            			 coalesce(odb.ulica,''),
(SELECT procent FROM ks_ods_konto where rf.konto ~ ('^'||konto) ORDER BY konto,data desc LIMIT 1) as procent
                     from ( " + s1 + @" ) r
                     LEFT JOIN ks_rozrachunki  rf ON  rf.id = r.f_id[3]
                     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]
                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            	    LEFT JOIN
            		( select distinct on (id_kontr) id_kontr,nazwa1,nazwa2,kod,poczta,miejsce,ulica
            				 from  kontr_odbiorcy where typ='O'  order by id_kontr,id )
            		 odb ON odb.id_kontr=kon.id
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

                     join_sodset
                     where uniq_ods
            			 and case when k_p.kp='K' then coalesce(kon.odsetki,false) else true end
                    ) as q
            	   where 9=9 and bloka<>true and z_kwods>=:z_kwods and " + RozrDekl + @"
                    order by sort 
                  ";
      // Skips settlements already linked to any saved note item, so saving the same data twice
      // adds no new items.
      s31 = @" not exists ( select id from ks_notaods_poz where id_ks_rozrachunki=rz.id  ) ";

			// Items still unpaid (f_fakt > f_zapl) and past due on dzien, or today if dzien is
			// null. Days overdue is the date minus term_p, so a due date 10 days before dzien
			// gives 10. Columns 19, 20 and 29 must remain id_ks_dekret, id_ks_rozrachunki and
			// procent.
			s3 = @"
                   select * from (
                     select lpad(coalesce(kon.nip,''),16,' ')||lpad(coalesce(w_par,''),50,' ') as srt,
                            array[replace(coalesce(kon.nazwa1,''),',',''),replace(coalesce(kon.nazwa2,''),',',''),replace(coalesce(kon.nazwa3,''),',',''),coalesce(kon.kod,''),replace(coalesce(kon.poczta,kon.miejsce,''),',',' '),replace(coalesce(kon.ulica,kon.miejsce,''),',',' '),coalesce(kon.nr_kontr,''),f_ch[3],f_id[4]::text]::text[],
            			  f_nr_dowodu,
                            rf.d_dowodu,
                            rf.term_p,
                             :dzien::date as d_zaplaty,
                             f_fakt-f_zapl as saldo,
                             coalesce(:dzien::date,CURRENT_DATE)-rf.term_p as z_dnods,
                            iksys.kwoods_konto_typjedn(coalesce(rf.term_p,rf.term_p),coalesce(:dzien::date,CURRENT_DATE),f_fakt-f_zapl,coalesce(p_odsetek,0.0),rf.konto,typ_jednostki) as z_kwods,
                             0,
                             0.00,
            			  f_fakt,
            			  f_zapl,
            			  rf.konto,
            			  sortuj,
                            rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,''),15,'0') as naz_kon,
                            f_fakt-f_zapl,
                            rf.opis,
                            coalesce(rf.bloka,false) as bloka,
                            coalesce(rf.id_ks_dekret,-1)::bigint as id_ks_dekret,
                            rf.id as id_ks_rozrachunki,
                            0.0 as rz_kwods,
            			  0.0 as rf_kwods,
            			 rpad(coalesce(kon.nip,''),15,' ') as nip,
                           coalesce(odb.nazwa1,''),
            			 coalesce(odb.nazwa2,''),
            			 coalesce(odb.kod,''),
            			 coalesce(odb.poczta,odb.miejsce),
            			 coalesce(odb.ulica,''),
(SELECT procent FROM ks_ods_konto where rf.konto ~ ('^'||konto) ORDER BY konto,data desc LIMIT 1) as procent
                     from ( " + s1 + @" ) r
                     LEFT JOIN ks_rozrachunki  rf ON  rf.id = r.f_id[3]
                     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]
                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                     LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5]

            		LEFT JOIN
            		( select distinct on (id_kontr) id_kontr,nazwa1,nazwa2,kod,poczta,miejsce,ulica
            				 from  kontr_odbiorcy where typ='O'  order by id_kontr,id ) odb
            		 ON odb.id_kontr=kon.id
                     where   r.f_id[8] is null and                   f_fakt>f_zapl and rf.term_p-coalesce(:dzien::date,CURRENT_DATE)<0 and uniq_ods
            	   		 and case when k_p.kp='K' then coalesce(kon.odsetki,false) else true end
                   ) as q
            	   where 9=9 and bloka<>true and z_kwods>=:z_kwods and " + RozrDekl + @"
                    order by sort  
                  ";

			if (idfirm == "DALROZA")
			{
				// Every rf.term_p in both texts becomes this expression. Due dates up to the fixed
				// cutoff move to the following day, and later ones go through termin_czarny.
				string terminCzarny = " case when rf.term_p<='2018-01-01'::date then '2018-01-02'::date else termin_czarny(rf.term_p) end  ";
				// Runs before sortuj is substituted, so the due date inside the sort key stays
				// unchanged.
				s2 = Replace(s2, "rf.term_p", terminCzarny);
				s3 = Replace(s3, "rf.term_p", terminCzarny);
			}

			field_odset = "rz_kwods,0.00 as rf_kwods";
			rodz_faktur = "Z";
			if (rodz_fakt == "b")
			{
				// Balance mode replaces the settled-items query with the open-balances one and
				// numbers notes in the "S" series.
				s2 = s3;
				rodz_faktur = "S";
				// In this mode an item is skipped only if it is already on a note for the same
				// year and month, so it can appear again in another month.
				s31 = @" not exists ( select w.id from ks_notaods_poz o left join ks_notaods w on w.id=o.id_ks_notaods where o.id_ks_rozrachunki=r.f_id[3] and (rok_kal,mc_kal)=(:rok_kal::smallint,:mc_kal::smallint) ) ";
			}

			sortg = IsEmpty(sortg) ? "1" : sortg;
			sortf = IsEmpty(sortf) ? "1" : sortf;

			// sortf "2" orders by account, then zero-padded year and month, then document number.
			// Any other value orders by account, due date and document number.
			if (sortf == "2")
			{
				sortuj = "f_konto||lpad(coalesce(rf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,0)::text,6)||f_nr_dowodu as sort";
			}
			else
			{
				sortuj = "f_konto||coalesce(rf.term_p::date,current_date)::text||f_nr_dowodu as sort";
			}

			if (sortg == "2")
			{
				// Prefixes the padded partner name (30 characters) and NIP (15 characters), so the
				// first 45 characters of the sort key identify the partner. A11 compares exactly
				// that length.
				sortuj = @" rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj;
				TKumul = Tabl(45);

				if (sort_com == 1)
				{
					sortuj = @" rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj;
					TKumul = Tabl(45);
				}

				if (sort_com == 2)
				{
					// The 10-character partner number in front makes the key 55 characters,
					// matching the substring A11 takes when sort_com is 2.
					sortuj = @" rpad(coalesce(kon.nr_kontr,per.nr_pridep,''),10,' ')||rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj;
					TKumul = Tabl(55);
				}
			}
			else
			{
				TKumul = Tabl(46, 16);
				TKumul = Tabl(76, 16);
			}

			if (zapis)
			{
				// When saving, items already stored on notes are left out. Otherwise all items
				// pass.
				s2 = Replace(s2, "uniq_ods", s31);
			}else{
				s2 = Replace(s2, "uniq_ods", " true ");
			}
			s2 = Replace(s2, "sortuj", sortuj);
			s2 = Replace(s2, "odse_tki", s_ods);

			// Each filter is inserted in front of 9=9 and keeps 9=9 in the text, so a second
			// Replace still finds it. With both filters set, both end up in the WHERE clause.
			if (where_sodset != "" && where_sodsetw != "")
			{
				s2 = Replace(s2, "field_sodset", ",rz_kwods,0.00 as rf_kwods");
				s2 = Replace(s2, "join_sodset", join_sodset);
				s2 = Replace(s2, "9=9", where_sodset + " AND 9=9 ");
				s2 = Replace(s2, "9=9", where_sodsetw + " AND 9=9 ");
			}else{
				if (where_sodsetw != "")
				{
					s2 = Replace(s2, "field_sodset", ",rz_kwods,0.00 as rf_kwods");
					s2 = Replace(s2, "join_sodset", join_sodset);
					s2 = Replace(s2, "9=9", where_sodsetw + " AND 9=9 ");
				}else{
					if (where_sodset != "")
					{
						s2 = Replace(s2, "field_sodset", ",rz_kwods,0.00 as rf_kwods");
						s2 = Replace(s2, "join_sodset", join_sodset);
						s2 = Replace(s2, "9=9", where_sodset + " AND 9=9 ");
					}else{
						// With no filters, the extra columns become zeros and the join placeholder
						// is blanked, so the column count stays the same for A11's positions.
						s2 = Replace(s2, "field_sodset", ",0.00 as rz_kwods,0.00 as rf_kwods");
						s2 = Replace(s2, "join_sodset", " ");
					}
				}
			}

			if (IsEmpty(z_kwods))
			{
				// A default threshold of 0.01 drops rows whose interest rounds to less than one
				// grosz, for example 0.004.
				z_kwods = 0.01m;
			}

			SqlSetCommand(s2);
			SqlAddParameter("z_kwods", z_kwods);
			SqlAddParameterT<DateTime>("dzien", dzien);
			SqlAddParameter("rok_kal", rok_zapis);
			SqlAddParameter("mc_kal", mc_zapis);
			// The command and its parameters are set before this second ROZSELECT step, and the
			// query is opened only after it returns.
			RunAlgor("ROZSELECT", 92);

			SqlOpenQuery(0);
		}
	}
}
