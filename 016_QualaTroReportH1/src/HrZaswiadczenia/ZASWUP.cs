/*
 * Builds and runs the query behind an employee report: one row per contract of a person with a
 * non-null prac value, giving the employee number, names, birth date, a formatted address, the
 * position name and a value from kadry.sygnatura. A sort expression is put in place of the sortuj
 * placeholder, an optional selection condition is added, the two parameters are bound, and the
 * query is opened.
 */
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
	public partial class ZASWUP : ReportBase
	{
		public void A90()
		{
			// The ad and ang subqueries keep, per person or contract, the greatest array, compared
			// first on the d_od or d_angazu text. The postal code is rebuilt with its dashes
			// stripped, e.g. 00950 becomes 00-950. The city is dropped when it equals the post
			// office ignoring case.
			base.s1 = "\r\n            \t\tSELECT\r\n            \t\t\t  per.nr_prac,\r\n            \t\t      per.nazwisko,\r\n            \t\t\t  per.imie||' '||coalesce(imie2,''),\r\n            \t\t      to_char(d_urodzenia,'dd.mm.yyyy'::text),\r\n            \t\t      adres[2]||'  '||adres[3]||', '||case when upper(adres[3])=upper(adres[4]) then '' else adres[4]||\r\n            \t\t      (case when trim(adres[5])='' then '' else ',' end)\r\n            \t\t       end||' '||adres[5]||' '||adres[6]||case when trim(coalesce(adres[7],''))='' then '' else '/'||coalesce(adres[7],'') end,\r\n            \t\t\t  st.nazwa,\r\n            \t\t\t  '',\r\n            \t\t\t  (select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='ZASWUP')::varchar,(per.nr_prac)::varchar, :numer, (SELECT EXTRACT(YEAR FROM :datap::date))::int2)),\r\n            \t\t\t  sortuj\r\n                    FROM ka_umowy um\r\n            \t\tJOIN ka_perso per ON per.id=um.id_ka_perso\r\n            \t\tLEFT JOIN ( SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),poczta,miejscowosc,coalesce(ulica,''),nr_domu,coalesce(nr_lokalu,'')]) as adres\r\n            \t\t\t   \t    FROM ka_adresy\r\n            \t\t\t\t    WHERE coalesce(rodzaj,'2')='2'\r\n            \t\t\t\t    GROUP BY id_ka_perso\r\n            \t\t  \t\t   ) ad ON ad.id_ka_perso = per.id\r\n            \t\tLEFT JOIN ( SELECT id_ka_umowy, max(ARRAY[d_angazu::text,etatc,id_ka_stanowiska::text]) as angaz\r\n            \t\t\t   \t    FROM ka_angaze\r\n            \t\t\t\t    GROUP BY id_ka_umowy\r\n            \t\t  \t\t   ) ang ON ang.id_ka_umowy = um.id\r\n            \t\tLEFT JOIN ka_stanowiska st on st.id = angaz[3]::int8\r\n            \t\twhere per.prac is not null\r\n            \t\tORDER BY sort\r\n            \t\t";
			// An empty sort, N and any other value all give surname padded to 60, then first name,
			// then contract id left-padded to 10. For example, id 42 becomes eight spaces and 42.
			if (IsEmpty(base.sort))
			{
				base.s1 = Replace(base.s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
			}
			else if (base.sort == "E")
			{
				// E orders by employee number instead, padded to 120.
				base.s1 = Replace(base.s1, "sortuj", "rpad(nr_prac,120)||lpad(um.id::text,10) as sort");
			}
			else if (base.sort == "N")
			{
				base.s1 = Replace(base.s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
			}
			else
			{
				base.s1 = Replace(base.s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
			}
			// The outer filter gets the selection condition joined with AND to the existing prac
			// test.
			if (base.WarSelekt != "")
			{
				base.s1 = Replace(base.s1, "where", "where " + base.WarSelekt + " AND ");
			}
			this.SqlSetCommand(this.s1);
			// datap supplies the year for kadry.sygnatura, and numer is passed to it directly.
			this.SqlAddParameter("datap", base.datap);
			this.SqlAddParameterT<string>("numer", base.numer);
			base.SqlOpenQuery(0, null);
		}
	}
}
