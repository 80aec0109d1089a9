/*
 * Builds and runs the data query for the WYPOWIEDZENIE report. A90 puts together one SQL
 * statement: for each contract it takes the person's latest address, latest engagement and latest
 * contract record, plus a file signature, and looks up the position and category names. It then
 * applies the sort order, the filters and the :datap parameter before opening the query.
 */
namespace QualaTro.Report.H1.HrPisma
{
	using System.Linq;
	using System.Windows.Forms;

	using QualaTro.Algor;
	///<summary>WYPOWIEDZENIE</summary>
	public partial class WYPWAR: ReportBase
	{
		public void A90()
		{
						// Each max(ARRAY[...]) compares the text arrays element by element, so the
						// row with the greatest first element (the date) gives the whole array.
						// The postal code is rewritten with a dash after two digits, so "12345"
						// gives "12" and "345", which become "12-345". The town is left out when
						// it matches the post office, ignoring case. Because the category join is
						// an inner JOIN, contracts whose category has no KATEGORIA entry are
						// dropped.
						s1 = @"select * from (
                   SELECT
            	        per.nr_prac,
            			per.nazwisko,
            			per.imie,
            		    adres[2]||'  '||adres[3] as adres,
            			case when upper(adres[3])=upper(adres[4]) then '' else adres[4]||(case when trim(coalesce(adres[5],''))='' then '' else ',' end)
            		     end||' '||coalesce(adres[5],'')||' '||adres[6]||case when trim(coalesce(adres[7],''))='' then '' else '/'||coalesce(adres[7],'') end,
            			(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='WYPWAR')::varchar,(per.nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
            			(Select nazwa_sadp from ka_skl_kadrowe skl order by d_od desc limit 1),
            			(Select coalesce(adres_sadp,'') from ka_skl_kadrowe skl order by d_od desc limit 1),
            			 to_char(u[1]::date,'dd.mm.yyyy'),
            			 u[2],
            			 st.nazwa,
            			 poz.opis,
            			 sl.opis,
            			 sortuj,
            			 a[5] as wynmc,
            			 a[6] as stawg,
            			 a[7] as brygad,
            			 a[8] as funmc,
            			 a[9] as ds0mc,
            			 a[10] as ds1mc,
            			 a[11] as ds2mc,
            			 a[12] as ds3mc,
            			 a[13] as ds4mc,
            			 a[14] as ds5mc,
            			 a[15] as ds6mc,
            			 a[16] as ds7mc,
            			 a[17] as ds8mc,
            			 a[18] as ds9mc,
            			 a[19] as proc1,
            			 a[20] as proc2,
            			 a[21] as proc3,
            			 um.id
                   FROM ka_umowy um
                   JOIN ka_perso per ON per.id = um.id_ka_perso
                   LEFT JOIN ( SELECT id_ka_umowy, max(ARRAY[d_angazu::text,id_ka_stanowiska::text,etatc::text,kategoria::text,wynmc::text,
            				stawg::text,brygad::text,funmc::text,ds0mc::text,ds1mc::text,ds2mc::text,ds3mc::text,ds4mc::text,
            				ds5mc::text,ds6mc::text,ds7mc::text,ds8mc::text,ds9mc::text,proc1::text,proc2::text,proc3::text]) as a
            			FROM ka_angaze
            			GROUP BY id_ka_umowy
            			) aa ON aa.id_ka_umowy = um.id
                   LEFT JOIN ( SELECT id_ka_umowy, max(ARRAY[d_umowy::text,formz::text]) as u
            			FROM ka_umowa
            			GROUP BY id_ka_umowy
            			) uu ON uu.id_ka_umowy = um.id
            	LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),poczta,miejscowosc,ulica,nr_domu,nr_lokalu]) as adres
            		   	 FROM ka_adresy
            			 WHERE coalesce(rodzaj,'2')='2'
            			 GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id
            	  LEFT JOIN ka_stanowiska st ON st.id = a[2]::int8
                   LEFT JOIN ka_slownik_poz poz ON (poz.kods = a[3] or poz.opis = a[3]) AND
                 	 poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'WYM-ETATU')
            	  JOIN iksys.sl_literalny sl ON sl.wartosc = a[4] and sl.kods='KATEGORIA'
            	where per.prac is not null and 1=1
            	  ORDER BY sort ) xxx
                 ";
			// The "sortuj" placeholder becomes the sort key. Each part is padded to a fixed width,
			// so the joined text sorts by each field in turn. "E" sorts by employee number; every
			// other value sorts by name.
			if (IsEmpty(sort))
				s1 = Replace(s1,"sortuj","rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
			else if (sort=="E")
				s1 = Replace(s1,"sortuj","rpad(nr_prac::text,120)||lpad(um.id::text,10) as sort");
			else if (sort=="N")
				s1 = Replace(s1,"sortuj","rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
			else
				s1 = Replace(s1,"sortuj","rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
			// "1=1" is a placeholder, so this condition can replace it without changing the AND
			// chain. It keeps only contracts that have no end date.
			if (zwolnieni)
				s1 = Replace(s1,"1=1"," um.d_end is null");
			// A non-empty WarSelekt is joined with AND after "where", so it narrows the rows
			// further.
			if (WarSelekt != "")
				s1 = Replace(s1,"where","where "+WarSelekt+" AND ");
			SqlSetCommand(s1);
			// datap supplies the year passed to kadry.sygnatura.
			SqlAddParameter("datap",datap);
			SqlOpenQuery();
		}
	}
}
