/*
 * Builds and runs a PostgreSQL query listing persons with their equipment records by text
 * substitution into a SQL template. A90 starts from a template with placeholder predicates (1=1,
 * 2=2, 3=3, 4=4) and the word sortuj. It replaces these according to sort, d_waznosci, typ_raportu
 * and WarSelekt, then hands the result to SqlSetCommand and SqlOpenQuery. SqlLiteral escapes the
 * date before it is embedded in SQL literals.
 */
using System;
using QualaTro.Algor;



namespace QualaTro.Report.H1.HrZestawienia
{
	public partial class KADRYWYPOSAZENIEZ:ReportBase 
	{
        public void A90()
        {
            // The subquery's select list starting with 'my_kol' is matched verbatim by a later
            // Replace, so editing that text silently disables the T-mode rewrite. srt pads
            // surname, first name and id to fixed widths.
            s1 = @"
            	SELECT
            		rpad(per.nazwisko,60,'0')||rpad(per.imie ,60,'0')||rpad(per.id::text,30,'0')||coalesce(szk.rodzaj,'') as srt,
            		per.nr_zlec,
            		per.nazwisko,
            		per.imie,
            		szk.rodzaj,
            		szk.parametr1,
            		d_wydania,
            		d_do

            	FROM ka_perso per 
            	LEFT JOIN (
            			select 'my_kol',id_ka_perso,id_ka_umowy, b.parametr1,d_wydania,d_do,b.rodzaj
            			from ka_wyposazenie b
            			left join ka_wyposazenie_rodzaj sl on sl.rodzaj = b.rodzaj
            			where b.rodzaj is not null and id_ka_umowy is null and 2=2
            			order by id_ka_perso,b.rodzaj,d_wydania desc ) szk ON szk.id_ka_perso=per.id

                LEFT JOIN ka_miejsce_prac mp on mp.id = per.id_ka_miejsce_prac
            	WHERE per.zlec is not null AND 1=1  AND 3=3 and 4=4
            	ORDER BY sortuj,per.id,szk.d_wydania,rodzaj
            		";
            // sortuj is replaced in ORDER BY, and an empty or unrecognised sort falls back to
            // surname. E left-pads nr_prac to 10 characters so shorter numbers sort first, e.g.
            // '9' before '10'.
            if (IsEmpty(sort))
                s1 = Replace(s1, "sortuj", "per.nazwisko");
            else if (sort == "E")
                s1 = Replace(s1, "sortuj", "lpad(per.nr_prac,10,' ') ");
            else if (sort == "N")
                s1 = Replace(s1, "sortuj", "per.nazwisko ");
            else if (sort == "M")
                s1 = Replace(s1, "sortuj", "mp.prdz2||per.nazwisko ");
            else
                s1 = Replace(s1, "sortuj", "per.nazwisko ");

            // In T mode, DISTINCT ON combined with the subquery's ORDER BY d_wydania desc keeps
            // only the latest issue per person and kind.
            if (!IsEmpty(d_waznosci) && typ_raportu == "T")
            {
                if (idfirm=="ZUP")
                    s1 = Replace(s1, "'my_kol',id_ka_perso,id_ka_umowy, b.parametr1,d_wydania,d_do,b.rodzaj", "distinct on (id_ka_perso,b.rodzaj) id_ka_perso,id_ka_umowy,b.rodzaj,b.parametr1,d_wydania,d_do");
                else 
                    s1 = Replace(s1, "'my_kol',id_ka_perso,id_ka_umowy, b.parametr1,d_wydania,d_do,b.rodzaj", "distinct on (id_ka_perso,b.rodzaj) id_ka_perso,id_ka_umowy,b.rodzaj,b.parametr1,d_wydania,d_do");
                // The 2=2 placeholder is kept after the inserted date condition so WarSelekt2 can
                // still be attached to it later.
                s1 = Replace(s1, "2=2", " d_wydania<='" + SqlLiteral(d_waznosci) + "'::date and 2=2");
                // Once 4=4 becomes true, the outer WarSelekt2 replacement below finds no
                // placeholder in this mode.
                s1 = Replace(s1, "4=4", "true");
            }
            else
                if (!IsEmpty(d_waznosci) && typ_raportu == "N")
                {
                        s1 = Replace(s1, "2=2", " d_wydania<='" + SqlLiteral(d_waznosci) + "'::date and 2=2");
                        // N mode keeps only records whose validity range covers d_waznosci,
                        // treating missing start or end dates as far past or far future.
                        s1 = Replace(s1, "1=1", "'" + SqlLiteral(d_waznosci) + "'::date between coalesce(d_wydania,'1099-12-31'::date) AND coalesce(d_do,'2099-12-31'::date) and szk.id_ka_umowy is null ");

                }
                    else
                if (!IsEmpty(d_waznosci))
                {
                    s1 = Replace(s1, "2=2", " d_wydania<='" + SqlLiteral(d_waznosci) + "'::date and 2=2");
                }




            // WarSelekt1 is added to the outer WHERE, and WarSelekt2 is added inside the subquery.
            WarSelekt1 = SubWarSelekt(WarSelekt, "nr_prac,nazwisko,per.zlec,mp.prdz2,szk.d_wydania,szk.d_do");
            WarSelekt2 = SubWarSelekt(WarSelekt, "b.rodzaj,b.parametr1");

            if (WarSelekt1 != "")
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt1+" AND ");
            if (WarSelekt2 != "")
                s1 = Replace(s1, "2=2", WarSelekt2+ " AND 2=2  ");
            if (WarSelekt2 != "")
            {
                // The alias b is not visible outside the subquery, so the column names are
                // rewritten before the same filter is applied at 4=4.
                WarSelekt2 = Replace(WarSelekt2, "b.rodzaj", "rodzaj");
                WarSelekt2 = Replace(WarSelekt2, "b.parametr1", "parametr1");
                s1 = Replace(s1, "4=4", WarSelekt2 + " AND 4=4  ");
            }

            SqlSetCommand(s1);
            SqlOpenQuery(0, null);
        }

        private static string SqlLiteral(object value)
        {
            // Doubling single quotes keeps the value inside its SQL string literal, e.g. O'X
            // becomes O''X.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
	}
