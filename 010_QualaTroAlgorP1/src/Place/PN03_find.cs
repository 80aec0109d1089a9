/*
 * Filters the payroll-list grid to the calendar month's type Z lists, optionally narrowed by the
 * toolbar search text, and refreshes it through GridSelect.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.P1.Place
{
	public class PN03_find : AlgorBase 
	{
		public void A05()
		{

			// REFERENCE TO VARIABLES FROM PARENT FORM

			// ToolStrip
			find = GetToolStripValue("PN03","PN03_find");

			// A lone +, * , ( or ) returns early and leaves the grid unchanged.
			if (find=="+" || find=="*" || find=="(" || find==")") return;

			if (Length(find)>0)
			{
				// Doubling backslashes and quotes keeps the text inside the E'' literals, e.g.
				// O'Neil becomes O''Neil.
				string findSql = Convert.ToString(find).Replace("\\", "\\\\").Replace("'", "''");
				// The name matches anywhere, case-insensitively; the employee or contract number,
				// chosen by zlepr, must match whole.
				wh = "rok=:rokKal and mc=:mcKal and rodzaj_wypl='Z' "
					+ @"
            			and id in
            				 (select p.id from pl_listy p
            						left join pl_bpeditb s on s.id_pl_listy=p.id
            						left join ka_umowa u on u.id=s.id_ka_umowa
            						join ka_perso per on per.id=u.id_ka_perso
            						where p.rodzaj_wypl='Z' and p.rok=:rokKal and p.mc=:mcKal and "
            						+ @" where_oddzial(p.oddzial::text,oddzial()::text)
            						and (per.nazwisko||' '||per.imie~*E'" + findSql + "' or\r\n"
            						+ @"
            							case when s.zlepr='P' then per.nr_prac~*E'^" + findSql + "$'\r\n"
            						+ "\t\twhen s.zlepr='Z' then per.nr_zlec~*E'^" + findSql + @"$'
            						end
            							)
            				)
            		";
			}
			else
			wh = "rok=:rokKal and mc=:mcKal and rodzaj_wypl='Z' ";
			// The branch filter applies whether or not search text was given.
			wh = wh + " and where_oddzial(oddzial::text,oddzial()::text) ";
			// Padding to 10 digits makes text order follow numbers, e.g. 0000000007 before
			// 0000000012; f_ror sums payments from pl_bparch rows whose przejecie is false or
			// null.
			pola = " *,lpad(nr_listy,10,'0') as f_nr_listy,(select sum(coalesce(p_ror1,0)+coalesce(p_ror2,0)+coalesce(p_kasa,0)) from pl_bparch where coalesce(przejecie, false) = false and id_pl_listy = pl_listy.id) as f_ror";

			// Filling of Grid
			GridSelect(this,pola,"pl_listy",wh,"","","","lpad(nr_listy,10,'0')");
		}
	}
}
