/*
 * Loads the data for one employment-contract printout. It reads the company header row first, then
 * a contract row with the employee's formatted address, the latest engagement values and their
 * pay-component labels. Both queries run through slot 0, so the company row is copied into TFirma
 * before the contract query replaces it.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrMelvetec
{
    public partial class HR11U1DRU : ReportBase
    {
        /// <summary>
        /// Leaves the contract query open in slot 0 for the report to read, filtered by the
        /// contract id bound to :HR11U1.id.
        /// </summary>
        public void A90()
        {
            // Company header columns from v_firma1, with no filter; their order fixes the column
            // positions read from TFirma.
            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,miejscowosc,idfirm,nazwa3 FROM iksys.v_firma1 ");
            SqlOpenQuery(0);
            // Must run before the next SqlOpenQuery(0), which reuses slot 0 for the contract
            // query.
            TFirma = ReadSelect(0);
            // The address comes from the ka_adresy row (rodzaj '2' or null) whose array is
            // greatest, which means the highest d_od text, since that is element 1. The postal
            // code drops hyphens and puts one back after two characters, so '12345' and '12-345'
            // both give '12-345'. With no street, the town (or post office) and house number
            // follow. When the post office equals the town ignoring case, only street and number
            // follow; otherwise town, street and number. A null flat number makes '/'||null null,
            // so the coalesce removes the '/' part.
            s1 = @"
SELECT
		um.d_umowy,
        (SELECT DISTINCT coalesce(reprez1,'') FROM ka_skl_kadrowe  limit 1) as reprez,
        per.imie ||' '||per.nazwisko as dane,
		substring(replace(adres[2],'-','') for 2)||'-'||substring(replace(adres[2],'-','') from 3)||' '||adres[3]||', '||
			case when coalesce(adres[5],'') = '' then coalesce(adres[4],adres[3])||' '||adres[6]||coalesce('/'||adres[7],'')
			else
			case when upper(adres[3])=upper(coalesce(adres[4],adres[3])) then adres[5]||' '||adres[6]||coalesce('/'||adres[7],'')
			else
			coalesce(adres[4],adres[3])||','||adres[5]||' '||adres[6]||coalesce('/'||adres[7],'')
			end
			 end,
        um.formz as formz,
        um.d_od,
        um.d_do,
        st.nazwa,
	    poz.opis,
	    um.tresc,
	    coalesce(um.d_do-um.d_od,0),
		coalesce(a[4],'0'), coalesce(naz.nazwa_przed,''), coalesce(naz.nazwa_po,''), coalesce(naz.druk_um,false),
		  coalesce(a[5],'0'), coalesce(naz1.nazwa_przed,''), coalesce(naz1.nazwa_po,''), coalesce(naz1.druk_um,false),
		  coalesce(a[6],'0'), coalesce(naz2.nazwa_przed,''), coalesce(naz2.nazwa_po,''), coalesce(naz2.druk_um,false),
		  coalesce(a[7],'0'), coalesce(naz3.nazwa_przed,''), coalesce(naz3.nazwa_po,''), coalesce(naz3.druk_um,false),
		  coalesce(a[8],'0'), coalesce(naz4.nazwa_przed,''), coalesce(naz4.nazwa_po,''), coalesce(naz4.druk_um,false),
		  coalesce(a[9],'0'), coalesce(naz5.nazwa_przed,''), coalesce(naz5.nazwa_po,''), coalesce(naz5.druk_um,false),
		  coalesce(a[10],'0'), coalesce(naz6.nazwa_przed,''), coalesce(naz6.nazwa_po,''), coalesce(naz6.druk_um,false),
		  coalesce(a[11],'0'), coalesce(naz7.nazwa_przed,''), coalesce(naz7.nazwa_po,''), coalesce(naz7.druk_um,false),
		  coalesce(a[12],'0'), coalesce(naz8.nazwa_przed,''), coalesce(naz8.nazwa_po,''), coalesce(naz8.druk_um,false),
		  coalesce(a[13],'0'), coalesce(naz9.nazwa_przed,''), coalesce(naz9.nazwa_po,''), coalesce(naz9.druk_um,false),
		  coalesce(a[14],'0'), coalesce(naz10.nazwa_przed,''), coalesce(naz10.nazwa_po,''), coalesce(naz10.druk_um,false),
		  coalesce(a[15],'0'), coalesce(naz11.nazwa_przed,''), coalesce(naz11.nazwa_po,''), coalesce(naz11.druk_um,false),
		  coalesce(a[16],'0'), coalesce(naz12.nazwa_przed,''), coalesce(naz12.nazwa_po,''), coalesce(naz12.druk_um,false),
		  coalesce(a[17],'0'), coalesce(naz13.nazwa_przed,''), coalesce(naz13.nazwa_po,''), coalesce(naz13.druk_um,false),
		  coalesce(a[18],'0'), coalesce(naz14.nazwa_przed,''), coalesce(naz14.nazwa_po,''), coalesce(naz14.druk_um,false),
		  coalesce(a[19],'0'), coalesce(naz15.nazwa_przed,''), coalesce(naz15.nazwa_po,''), coalesce(naz15.druk_um,false),
		  coalesce(a[20],'0'), coalesce(naz16.nazwa_przed,''), coalesce(naz16.nazwa_po,''), coalesce(naz16.druk_um,false),
	    coalesce(mp.miejsce,'') as miejsce,
                (select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='HR11U1DRU')::varchar,(per.nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM um.d_umowy::date))::int2)) as sygnatura,
	        to_char(coalesce(um.d_rozp,um.d_od),'dd.mm.yyyy'::text) as d_rozp,
		    case when mp.oddzial is null and mp.punkt is null then mp.miejsce else 'Oddz./ '||coalesce(mp.oddzial,'')||', P-kt: '||coalesce(mp.punkt,'') end as miejsce2
           FROM ka_umowa um
           JOIN ka_umowy umg ON umg.id=um.id_ka_umowy
           left join ka_miejsce_prac mp on mp.id=umg.id_ka_miejsce_prac
           JOIN ka_perso per ON per.id=umg.id_ka_perso
     	   LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,coalesce(kod_pocztowy,''),coalesce(poczta,''), coalesce(miejscowosc,''),coalesce(ulica,''),coalesce(nr_domu,''),nr_lokalu]) as adres
  		      FROM ka_adresy
		      WHERE coalesce(rodzaj,'2')='2'
		      GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id
           LEFT JOIN ( SELECT id_ka_umowy, max(ARRAY[d_angazu::text,id_ka_stanowiska::text,etatc,wynmc::text,stawg::text,
				brygad::text,funmc::text,ds0mc::text,ds1mc::text,ds2mc::text,ds3mc::text,ds4mc::text,ds5mc::text,
				ds6mc::text,ds7mc::text,ds8mc::text,ds9mc::text,proc1::text,proc2::text,proc3::text]) as a
			FROM ka_angaze
			GROUP BY id_ka_umowy
			) aa ON aa.id_ka_umowy = um.id_ka_umowy
           LEFT JOIN ka_stanowiska st ON st.id = a[2]::int8
		LEFT JOIN pl_skladniki naz ON naz.kodskl='wynmc'
		LEFT JOIN pl_skladniki naz1 ON naz1.kodskl='stawg'
		LEFT JOIN pl_skladniki naz2 ON naz2.kodskl='brygad'
		LEFT JOIN pl_skladniki naz3 ON naz3.kodskl='funmc'
		LEFT JOIN pl_skladniki naz4 ON naz4.kodskl='ds0mc'
		LEFT JOIN pl_skladniki naz5 ON naz5.kodskl='ds1mc'
		LEFT JOIN pl_skladniki naz6 ON naz6.kodskl='ds2mc'
		LEFT JOIN pl_skladniki naz7 ON naz7.kodskl='ds3mc'
		LEFT JOIN pl_skladniki naz8 ON naz8.kodskl='ds4mc'
		LEFT JOIN pl_skladniki naz9 ON naz9.kodskl='ds5mc'
		LEFT JOIN pl_skladniki naz10 ON naz10.kodskl='ds6mc'
		LEFT JOIN pl_skladniki naz11 ON naz11.kodskl='ds7mc'
		LEFT JOIN pl_skladniki naz12 ON naz12.kodskl='ds8mc'
		LEFT JOIN pl_skladniki naz13 ON naz13.kodskl='ds9mc'
		LEFT JOIN pl_skladniki naz14 ON naz14.kodskl='proc1'
		LEFT JOIN pl_skladniki naz15 ON naz15.kodskl='proc2'
		LEFT JOIN pl_skladniki naz16 ON naz16.kodskl='proc3'
           LEFT JOIN ka_slownik_poz poz ON (poz.kods = a[3] or poz.opis = a[3]) AND poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'WYM-ETATU')
           WHERE um.id=:HR11U1.id
                 ";
            // Engagement values come the same way, from the ka_angaze row with the highest
            // d_angazu text. a[2] gives the position, and a[3] the work-time fraction, matched to
            // the WYM-ETATU dictionary by code or description. a[4] to a[20] pair in order with
            // naz to naz16, each giving a value (default '0'), prefix, suffix and print flag
            // (default false). Duration is 0 when d_do is null, and the start date falls back to
            // d_od.
            SqlSetCommand(s1);
            // miejsce2 becomes 'Oddz./ ..., P-kt: ...' when the branch or the point is set, and
            // otherwise the plain workplace name.
            SqlOpenQuery(0);
        }
    }
}
