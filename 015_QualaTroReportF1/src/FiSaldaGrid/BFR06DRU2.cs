/*
 * Loads the settings and company data that a foreign-currency balance printout needs, then opens
 * its row query. A90 reads the version's print lines into NADRUK, company details into TFirma, an
 * output path, and a naming expression from firma. It then recalculates currency values for the
 * calendar year and month of the selection, runs the ROZSELECT algorithm and finally builds and
 * opens s2. Query slot 0 is reused several times, so each result is read before the next query
 * replaces it.
 */
using QualaTro.Algor;
 
namespace QualaTro.Report.F1.FiSaldaGrid
{
	public partial class BFR06DRU2 : ReportBase
	{
		public void A90()
		{
			// Print lines come back ordered by position and then lporz. A null bold becomes 0 and
			// true becomes 1, and missing text or order becomes '' or 0.
			s1 = @"
            		SELECT pozycja,
                           coalesce(nadruk,''),
                           case when coalesce(bold,false)= false then 0 else 1 end,
                           coalesce(lporz,0),
                           p.id 
            		FROM ks_opisy_druk_poz p
            		LEFT JOIN ks_opisy_druk o ON o.id=p.id_ks_opisy_druk
            		WHERE o.rodz='S' AND coalesce(wersja,'')=:_wersja
            		ORDER BY pozycja,p.lporz
            	";
			SqlSetCommand(s1);
			SqlAddParameterT<string>(":_wersja", wersja);
			SqlOpenQuery(0);
			DTVSqlLoad("NADRUK", 4);
			Odbiorca = Tabl("", "", "", "", "", "", "", "", "");
			SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,coalesce(opis,''),druk_stop FROM iksys.v_firma1 ");
			SqlOpenQuery(6);
			TFirma = ReadSelect(6);
			TPath = GetPath();
			// If GetPath returns nothing, the path falls back to the pathEports setting.
			if (IsEmpty(TPath))
				TPath = GetPath("pathEports");
			SqlSetCommand(" SELECT nazwa_kontr_roz FROM firma limit 1 ");
			SqlOpenQuery(0);
			NAZKON = ReadSelect(0);
			// The first column is an SQL expression, not a value. It is pasted unquoted into s2
			// and into the sort keys, so it must be read before s2 is assigned below.
			nazkon = NAZKON[0];
			SqlSetCommand("SELECT rok_kal,mc_kal FROM :select limit 1 ");
			SqlOpenQuery(5);
			TRokMc = ReadSelect(5);
			// Year and month come from the first row of the selection and are cast to smallint for
			// the function call, which runs as a DML command before the row query is built.
			SqlSetCommand(" SELECT modulf1.przelicz_wal_wezw(:r_kal::smallint,:m_kal::smallint)");
			SqlAddParameter("r_kal", TRokMc[0]);
			SqlAddParameter("m_kal", TRokMc[1]);
			SqlOpenDml();
			join_zapl = "N";
			RunAlgor("ROZSELECT", 90);
			/* WYBÓR */
			s2 = @"
                     select lpad(coalesce(kon.nip,''),16,' ')||lpad(coalesce(xxx.numer,''),20,' ') as srt,
                            array[replace(coalesce(kon.nazwa1,''),',',''),replace(coalesce(kon.nazwa2,''),',',''),replace(coalesce(kon.nazwa3,''),',',''),coalesce(kon.kod,''),replace(coalesce(kon.poczta,kon.miejsce,''),',',' '),replace(coalesce(kon.ulica,kon.miejsce,''),',',' '),coalesce(kon.nr_kontr,''),xxx.zlepr,xxx.id_kontr_perso::text]::text[],
            			    poz.nr_dowodu,
                            poz.d_dowodu,
                            poz.term_p,
                            poz.opis,
                            poz.kwota_nal,
                            poz.kwota_zob,
                            0.00,
            			    0.00,
            			    0.00,
            			    poz.konto,
            			    sortuj,
                            rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,''),15,'0') as naz_kon,
                            coalesce(xxx.numer,''::text) as numer,
                            coalesce(poz.status,false) as bloka,
                            poz.id_ks_waluta,
                            poz.kwotaw_nal,
                            poz.kwotaw_zob,
                            0.00,
                            case when xxx.id_ks_waluta is not null then wg.symbw     else w.symbw       end as symbw,
                            case when xxx.id_ks_waluta is not null then xxx.data_kurs else poz.data_kurs end as data_kurs,
                            case when xxx.id_ks_waluta is not null then xxx.nr_tabeli else poz.nr_tabeli end as nr_tabeli,
                            case when xxx.id_ks_waluta is not null then xxx.kurs      else poz.kurs      end as kurs,
                            case when xxx.id_ks_waluta is not null then wg.opis      else w.opis        end as opis,
            			    xxx.id_kontr_perso,
            			    xxx.data
                    from ks_salda_poz poz
                    left join :select            on xxx.id=poz.id_ks_salda
                    LEFT JOIN kontr_perso    k_p ON k_p.id = xxx.id_kontr_perso AND  k_p.kp::text = xxx.zlepr
                    LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                    LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                    LEFT JOIN ks_waluta        w on   w.id=  poz.id_ks_waluta
            	    LEFT JOIN ks_waluta       wg on  wg.id=  xxx.id_ks_waluta
            	    LEFT JOIN ks_waluta_kurs  wp on (wp.id_ks_waluta,wp.data_kurs,wp.nr_tabeli) = (xxx.id_ks_waluta,xxx.data_kurs,xxx.nr_tabeli )
                    where xxx.id is not null and poz.id_ks_waluta is not null and 1=1 and war_druk
                    order by sort
                  ";


			// The query keeps only positions that have a currency and belong to a joined header.
			// war_druk is neutralised to true here. Currency symbol, rate and table come from the
			// header when it has its own currency, else from the position.
			s2 = Replace(s2, "war_druk", " true ");
			// With no sort option, rows are ordered by numer alone.
			sortuj = " xxx.numer as sort ";
			if (sort_com == 1)
			{
				sortuj = " rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj;
				TKumul = Tabl(45);
			}
			if (sort_com == 2)
			{
				// For sort_com 2, the key is the contractor number padded to 10, then the nazkon
				// expression padded to 30 with '0', then the NIP (contractor, else person) padded
				// to 15, then numer.
				sortuj = " rpad(coalesce(kon.nr_kontr,per.nr_pridep,''),10,' ')||rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj;
				TKumul = Tabl(55);
			}
			if (sort_com == 3)
			{
				sortuj = " lpad( xxx.numer::text,10,'0')||rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj;
				TKumul = Tabl(55);
			}
			s2 = Replace(s2, "sortuj", sortuj);
			// When grid rows are selected, their ids narrow the query through the 1=1 marker; with
			// none, the filter stays unchanged.
			st = GridSelRow();
			if (!IsEmpty(st))
				s2 = Replace(s2, "1=1", "1=1 and xxx.id in (" + st + ")");
			SqlSetCommand(s2);
			// The row result replaces whatever slot 0 held before.
			SqlOpenQuery(0);
		}
	}
}
