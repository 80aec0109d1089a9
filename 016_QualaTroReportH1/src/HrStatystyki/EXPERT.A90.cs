/*
 * Builds one SQL statement for the reporting month and opens it as the report's query. The inner
 * select starts from contracts whose disability record is not blocked. It joins each contract to
 * the person, the person's latest identity document, and the latest address whose type is '2' or
 * empty. It also joins the month's payroll archive summed per contract and the insurance code in
 * force for the month. The outer select merges a person's contracts into one row by grouping on
 * the personal fields. It adds up fractions, days and amounts, takes the earliest start date, and
 * turns most numbers into text. Each such text value starts with a single quote character and uses
 * a comma as decimal separator, so a sum of 0.500 is returned as '0,500. The result set has 55
 * columns in the same order as the 55 headings after the row number that A00 adds to table "P".
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class EXPERT : ReportBase
    {
        /// <summary>
        /// Builds and opens the monthly disabled-staff statement: one row per person, with job-size
        /// fractions and days split by disability degree, wages and contributions.
        /// </summary>
        public void A90()
        {
        	// Each sixth character of kod_zus is mapped to a score: '1' gives 3, '2' gives 2, '3'
        	// gives 1, anything else 0. The "+ 3 - 3" cancels out. The score then gets 6 more
        	// unless szcz_niep is set. That yields six distinct totals. For example, '2' without
        	// szcz_niep gives 2+6=8 (umiarkowany), and '2' with it gives 2 (umiarkowany_ps).
        	// Likewise 9/3 are lekki and 7/1 are znaczny. Totals 6 and 0 match no column, so such
        	// rows add nothing to any degree.
        	s1 = @"
            select
            	pesel,
            	imie1,
            	imie2,
            	nazwisko,
            	nip,
            	nr_dowodu,
            	plec,
            	wyksztalcenie,
            	kod_zawodu,
            	gmina,
            	''''||kod_pocztowy,
            	miejscowosc,
            	miasto_wies,
            	''''||nr_domu,
            	''''||nr_lokalu,
            	ulica,
            	poczta,
            	powiat,
            	wojewodztwo,
            	''''||replace(sum(lekki_etat)::text,'.'::text,','::text) as lekki_etat,
            	''''||replace(sum(lekki_ps_etat)::text,'.'::text,','::text) as lekki_ps_etat,
            	''''||replace(sum(umiarkowany_etat)::text,'.'::text,','::text) as umiarkowany_etat,
            	''''||replace(sum(umiarkowany_ps_etat)::text,'.'::text,','::text) as umiarkowany_ps_etat,
            	''''||replace(sum(znaczny_etat)::text,'.'::text,','::text) as znaczny_etat,
            	''''||replace(sum(znaczny_ps_etat)::text,'.'::text,','::text) as znaczny_ps_etat,
            	''''||min(zatrudnienie_od) as zatrudnienie_od,
            	sum(lekki_dni) as lekki_dni,
            	sum(lekki_ps_dni) as lekki_ps_dni,
            	sum(umiarkowany_dni) as umiarkowany_dni,
            	sum(umiarkowany_ps_dni) as umiarkowany_ps_dni,
            	sum(znaczny_dni) as znaczny_dni,
            	sum(znaczny_ps_dni) as znaczny_ps_dni,
            	sum(nieokreslony_dni) as nieokreslony_dni,
            	sum(inneokreslony_ps_dni) as inneokreslony_ps_dni,
            	''''||replace(sum(wynagrodzenie_osiagane)::text,'.'::text,','::text) as wynagrodzenie_osiagane,
            	''''||replace(sum(wynagrodzenie_wyplacone)::text,'.'::text,','::text) as wynagrodzenie_wyplacone,
            	''''||replace(sum(podstawa_zus)::text,'.'::text,','::text) as podstawa_zus,
            	''''||replace(sum(skladka_emerytalna)::text,'.'::text,','::text) as skladka_emerytalna,
            	''''||replace(sum(skladka_rentowa)::text,'.'::text,','::text) as skladka_rentowa,
            	''''||replace(sum(skladka_chorobowa)::text,'.'::text,','::text) as skladka_chorobowa,
            	''''||replace(sum(skladka_wypadkowa)::text,'.'::text,','::text) as skladka_wypadkowa,
            	''''||max(okres_sprawozdawczy),
            	''''||replace(sum(wynagrodzenie_chorobowe)::text,'.'::text,','::text) as wynagrodzenie_chorobowe,
            	''''||replace(sum(etat_pelnosprawnego)::text,'.'::text,','::text) as etat_pelnosprawnego,
            	''''||replace(sum(wydajnosc)::text,'.'::text,','::text) as wydajnosc,
            	''''||replace(sum(zuzycie_materialow)::text,'.'::text,','::text) as zuzycie_materialow,
            	''''||replace(sum(chorobowe_w_etatach)::text,'.'::text,','::text) as chorobowe_w_etatach,
            	ochrona,
            	''''||replace(sum(ekwiwalent)::text,'.'::text,','::text) as ekwiwalent,
            	zatrudnienie,
            	''''||replace(sum(skladka_fp)::text,'.'::text,','::text) as skladka_fp,
            	''''||replace(sum(skladka_fgsp)::text,'.'::text,','::text) as skladka_fgsp
            from (
            select
            	per.pesel as pesel,
            	per.imie as imie1,
            	per.imie2 as imie2,
            	per.nazwisko as nazwisko,
            	per.nip as nip,
            	case when not :_dowod then null else dokument[3] end as nr_dowodu,
            	case when not :_plec then null else per.plec end as plec,
            	case when not :_wykszt then null else pf.wykszt end as wyksztalcenie,
            	''::text as kod_zawodu,
            	adres[9] as gmina,
            	substring(replace(adres[2],'-',''),1,2)||'-'||substring(replace(adres[2],'-',''),3,3) as kod_pocztowy,
            	adres[4] as miejscowosc,
            	case when not :_m_w then null else pf.miast_wies end as miasto_wies,
            	adres[6] as nr_domu,
            	adres[7] as nr_lokalu,
            	replace(upper(adres[5]),'UL. ','') as ulica,
            	adres[3] as poczta,
            	adres[8] as powiat,
            	(select wartosc from iksys.sl_literalny where kods='WOJEWODZTWO' and upper(opis) = upper(adres[10])) as wojewodztwo,
            	case when ( case when substring(kod_zus,6,1) = '1' then 3
            		when substring(kod_zus,6,1) = '2' then 2
            		when substring(kod_zus,6,1) = '3' then 1
            		else 0.000 end + 3 - 3 + 6 - case when szcz_niep then 6 else 0.000 end ) = 9 then ((d_umowak/d_nomk::numeric)*etatangaz)::numeric(4,3) else 0.000 end
            	as lekki_etat,
            	case when ( case when substring(kod_zus,6,1) = '1' then 3
            		when substring(kod_zus,6,1) = '2' then 2
            		when substring(kod_zus,6,1) = '3' then 1
            		else 0.000 end + 3 - 3 + 6 - case when szcz_niep then 6 else 0.000 end ) = 3 then ((d_umowak/d_nomk::numeric)*etatangaz)::numeric(4,3) else 0.000 end
            	as lekki_ps_etat,
            	case when ( case when substring(kod_zus,6,1) = '1' then 3
            		when substring(kod_zus,6,1) = '2' then 2
            		when substring(kod_zus,6,1) = '3' then 1
            		else 0.000 end + 3 - 3 + 6 - case when szcz_niep then 6 else 0.000 end ) = 8 then ((d_umowak/d_nomk::numeric)*etatangaz)::numeric(4,3) else 0.000 end
            	as umiarkowany_etat,
            	case when ( case when substring(kod_zus,6,1) = '1' then 3
            		when substring(kod_zus,6,1) = '2' then 2
            		when substring(kod_zus,6,1) = '3' then 1
            		else 0.000 end + (3 - 3) + (6 - case when szcz_niep then 6 else 0.000 end ))=2 then ((d_umowak/d_nomk::numeric)*etatangaz)::numeric(4,3) else 0.000 end
            	as umiarkowany_ps_etat,
            	case when ( case when substring(kod_zus,6,1) = '1' then 3
            		when substring(kod_zus,6,1) = '2' then 2
            		when substring(kod_zus,6,1) = '3' then 1
            		else 0.000 end + 3 - 3 + 6 - case when szcz_niep then 6 else 0.000 end ) = 7 then ((d_umowak/d_nomk::numeric)*etatangaz)::numeric(4,3) else 0.000 end
            	as znaczny_etat,
            	case when ( case when substring(kod_zus,6,1) = '1' then 3
            		when substring(kod_zus,6,1) = '2' then 2
            		when substring(kod_zus,6,1) = '3' then 1
            		else 0.000 end + 3 - 3 + 6 - case when szcz_niep then 6 else 0.000 end ) = 1 then ((d_umowak/d_nomk::numeric)*etatangaz)::numeric(4,3) else 0.000 end
            	as znaczny_ps_etat,
            	d_start::text as zatrudnienie_od,
            	case when ( case when substring(kod_zus,6,1) = '1' then 3
            		when substring(kod_zus,6,1) = '2' then 2
            		when substring(kod_zus,6,1) = '3' then 1
            		else 0 end + 3 - 3 + 6 - case when szcz_niep then 6 else 0 end ) = 9 then d_umowak else 0 end
            	as lekki_dni,
            		case when ( case when substring(kod_zus,6,1) = '1' then 3
            		when substring(kod_zus,6,1) = '2' then 2
            		when substring(kod_zus,6,1) = '3' then 1
            		else 0 end + 3 - 3 + 6 - case when szcz_niep then 6 else 0 end ) = 3 then d_umowak else 0 end
            	as lekki_ps_dni,
            		case when ( case when substring(kod_zus,6,1) = '1' then 3
            		when substring(kod_zus,6,1) = '2' then 2
            		when substring(kod_zus,6,1) = '3' then 1
            		else 0 end + 3 - 3 + 6 - case when szcz_niep then 6 else 0 end ) = 8 then d_umowak else 0 end
            	as umiarkowany_dni,
            		case when ( case when substring(kod_zus,6,1) = '1' then 3
            		when substring(kod_zus,6,1) = '2' then 2
            		when substring(kod_zus,6,1) = '3' then 1
            		else 0 end + 3 - 3 + 6 - case when szcz_niep then 6 else 0 end ) = 2 then d_umowak else 0 end
            	as umiarkowany_ps_dni,
            		case when ( case when substring(kod_zus,6,1) = '1' then 3
            		when substring(kod_zus,6,1) = '2' then 2
            		when substring(kod_zus,6,1) = '3' then 1
            		else 0 end + 3 - 3 + 6 - case when szcz_niep then 6 else 0 end ) = 7 then d_umowak else 0 end
            	as znaczny_dni,
            		case when ( case when substring(kod_zus,6,1) = '1' then 3
            		when substring(kod_zus,6,1) = '2' then 2
            		when substring(kod_zus,6,1) = '3' then 1
            		else 0 end + 3 - 3 + 6 - case when szcz_niep then 6 else 0 end ) = 1 then d_umowak else 0 end
            	as znaczny_ps_dni,
            	0 as nieokreslony_dni,
            	0 as inneokreslony_ps_dni,
            	wynagr as wynagrodzenie_osiagane,
            	wynagr_wyp as wynagrodzenie_wyplacone,
            	zus_podst as podstawa_zus,
            	emerytalne as skladka_emerytalna,
            	rentowa as skladka_rentowa,
            	chorobowa as skladka_chorobowa,
            	wypadkowa as skladka_wypadkowa,
            	lpad(:a_mc::text,2,'0')||'-'||:a_rok as okres_sprawozdawczy,
            	wyn_chorob as wynagrodzenie_chorobowe,
            	0 as etat_pelnosprawnego,
            	0 as wydajnosc,
            	0 as zuzycie_materialow,
            	0 as chorobowe_w_etatach,
            	''::text as ochrona,
            	ekwiwal as ekwiwalent,
            	''::text as zatrudnienie,
            	fp as skladka_fp,
            	fgsp as skladka_fgsp
            FROM ka_umowy u
            join ka_perso per on per.id = u.id_ka_perso
            join ka_pfron pf on pf.id_ka_umowy = u.id
            left join (select id_ka_perso, max(ARRAY[d_wydania::text,d_waznosci::text,numer::text]) as dokument
            		   	FROM ka_dokumenty
            				GROUP BY id_ka_perso
            		  		   ) dok ON dok.id_ka_perso = per.id
            LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,coalesce(kod_pocztowy,''),coalesce(poczta,''),coalesce(miejscowosc,''),
            		coalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,''),coalesce(powiat,''),coalesce(gmina,''),coalesce(wojewodztwo,'')]) as adres
            			   	FROM ka_adresy
            				WHERE coalesce(rodzaj,'2')='2'
            				GROUP BY id_ka_perso
            		  		   ) ad ON ad.id_ka_perso = per.id
            JOIN (select id_ka_umowy,
            				sum(wynagr)-sum(w_ekw_rok)-sum(w_ekw_zal) as wynagr,
            				  sum(wynagr)-sum(zus_kwot[1])-sum(zus_kwot[3])-sum(zus_kwot[5])
            				     -sum(kch_kwot1)-sum(kch_kwot2)-sum(pd_us) as wynagr_wyp,
                				  sum(zus_limit) as zus_podst,
            				  sum(zus_kwot[1]) as emerytalne,
            				  sum(zus_kwot[4]) as rentowa,
            				  sum(zus_kwot[5]) as chorobowa,
            				  sum(zus_kwot[6]) as wypadkowa,
            				  sum(zus_kwot[7]) as fp,
            				  sum(zus_kwot[8]) as fgsp,
             				  sum(w_chorob) as wyn_chorob,
            				  sum(w_ekw_rok)+sum(w_ekw_zal) as ekwiwal
            		from pl_bparch bp
            		where bp.rok=:a_rok and bp.mc=:a_mc and substring(kod_zus,6,1) <> '0'
            		group by id_ka_umowy
            		) bp on u.id=bp.id_ka_umowy
            LEFT JOIN ka_harmbza bz ON bz.rok=:a_rok AND mc=:a_mc AND bz.id_ka_umowy=u.id
            LEFT JOIN
            	(select distinct on (id_ka_umowy) id_ka_umowy,id_ka_zus_kod_poz, sl_z.kod as kod_zus
            		from ka_kod_ubez uw
            	        left join  ka_zus_kod_poz sl_z on sl_z.id = uw.id_ka_zus_kod_poz
            		where d_od<(select (:a_rok||'-'||lpad(:a_mc::text,2,'0')||'-'||'01')::date+interval '1 month')
            		order by id_ka_umowy,d_od DESC) ku on ku.id_ka_umowy=u.id
            LEFT JOIN ka_zus_kod_poz kup on ku.id_ka_zus_kod_poz=kup.id
            WHERE pf.blokada=false
            ORDER BY per.nazwisko, per.imie
            ) z
            group by pesel, imie1,imie2, nazwisko, nip, nr_dowodu, plec, wyksztalcenie, kod_zawodu, gmina, kod_pocztowy, miejscowosc, miasto_wies, nr_domu, nr_lokalu, ulica, poczta, powiat, wojewodztwo, ochrona, zatrudnienie
            order by nazwisko, imie1
            			";
            // The extra filter is spliced in where Replace matches "WHERE pf.blokada", the final
            // filter. Other "WHERE"/"where" clauses are left alone. Column names in WarSelekt must
            // be valid in the outer scope of the inner select.
            if (WarSelekt != "") s1 = Replace(s1, "WHERE pf.blokada", "WHERE " + WarSelekt + " AND pf.blokada");
            // s1 now holds the final text, with any filter already spliced in. The parameters
            // added below bind by name to the :a_rok, :a_mc, :_dowod, :_plec, :_wykszt and :_m_w
            // placeholders, so they must follow this call and come before SqlOpenQuery. Each
            // job-size fraction is (d_umowak / d_nomk) * etatangaz, cast to numeric(4,3). For
            // example, 15 of 30 days on a full job of 1.0 gives 0.500, and values keep three
            // decimals. Because the outer select groups per person, two contracts of 0.250 each
            // for one person show as 0,500 in a single row.
            SqlSetCommand(s1);
            // Year and month drive the payroll selection, the harmonogram join, the insurance-code
            // cutoff date and the period column.
            SqlAddParameter("a_rok", arok);
            // The month goes into several places. The period column pads it to two digits, so
            // month 3 of 2024 gives "03-2024", the same pattern A00 uses in the CSV file name. It
            // is also joined with the year into the first day of the month plus one month,
            // 2024-04-01 in that example. Insurance codes whose d_od falls before that date are
            // candidates, and DISTINCT ON with d_od DESC keeps the latest one per contract.
            // Payroll rows are limited to this year and month and to codes whose sixth character
            // is not '0'.
            SqlAddParameter("a_mc", amc);
            // When false, the identity document's number is returned as null for every row.
            SqlAddParameterT<bool>("_dowod", dowod);
            // When false, the sex is returned as null for every row.
            SqlAddParameterT<bool>("_plec", plec);
            // When false, education is returned as null for every row.
            SqlAddParameterT<bool>("_wykszt", wykszt);
            // When false, the town/village field is returned as null for every row.
            SqlAddParameterT<bool>("_m_w", m_w);
            // The payroll subquery is joined with a plain JOIN, so a contract with no archived
            // payroll for the month yields no row at all. Document, address, harmonogram and
            // insurance-code joins are LEFT JOINs, so a missing record there leaves those fields
            // null instead of dropping the person. Paid wages are the summed wages minus
            // zus_kwot[1], zus_kwot[3], zus_kwot[5], kch_kwot1, kch_kwot2 and pd_us. Achieved
            // wages exclude both equivalent amounts, which are reported on their own as
            // ekwiwalent. Rows come back sorted by surname and first name.
            SqlOpenQuery();
        }
    }
}
