/*
 * Builds and runs a PostgreSQL query that lists employees with their contracts, equipment records
 * and latest engagement. The query starts from a template with the marker conditions 1=1, 2=2, 3=3
 * and 4=4 and the word sortuj. These are replaced step by step using sort, d_waznosci,
 * typ_raportu, idfirm, zawiesz and WarSelekt, and the finished text goes to SqlSetCommand and
 * SqlOpenQuery. Order matters, because later steps look for markers that earlier ones keep, add or
 * remove.
 */
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using QualaTro.Algor;


namespace QualaTro.Report.H1.HrZestawienia
{
    public partial class KADRYWYPOSAZENIE : ReportBase
    {

        public void A90()
        {
            // max over the array compares its first element, the engagement date as text, so
            // ang[4] is the position name from the latest engagement of each contract.
            s1 = @"
            	SELECT
            		rpad(per.nazwisko,60,'0')||rpad(per.imie ,60,'0')||rpad(u.id::text,30,'0')||coalesce(szk.rodzaj,'') as srt,
            		per.nr_prac,
            		per.nazwisko,
            		per.imie,
            		szk.rodzaj,
            		szk.parametr1,
            		d_wydania,
            		d_do,
            		ang.ang[4]
            	FROM ka_umowy u
                JOIN ka_perso per ON per.id=u.id_ka_perso
            	LEFT JOIN (
            			select 'my_kol',id_ka_umowy,b.parametr1,d_wydania,d_do,b.rodzaj
            			from ka_wyposazenie b
            			left join ka_wyposazenie_rodzaj sl on sl.rodzaj = b.rodzaj
            			where b.rodzaj is not null and 2=2
            			order by id_ka_umowy,b.rodzaj,d_wydania desc ) szk ON szk.id_ka_umowy=u.id
            	LEFT JOIN (
            			    select a.id_ka_umowy, max( ARRAY[d_angazu::text,kategoria,id_ka_stanowiska::text,s.nazwa] ) as ang
                         	from ka_angaze a
            			    left join ka_stanowiska s on s.id=a.id_ka_stanowiska
            		    	group by id_ka_umowy ) ang ON ang.id_ka_umowy=u.id
            	LEFT JOIN ka_miejsce_prac mp on mp.id = u.id_ka_miejsce_prac
            	WHERE per.prac is not null AND 1=1  AND 3=3 and 4=4
            	ORDER BY sortuj,u.id,szk.d_wydania,rodzaj
            		";

            // E left-pads nr_prac to 10 characters so that, for example, '9' sorts before '10'. D
            // and M put the surname right after the grouping column.
            if (IsEmpty(sort))
                s1 = Replace(s1, "sortuj", "per.nazwisko");
            else if (sort == "E")
                s1 = Replace(s1, "sortuj", "lpad(per.nr_prac,10,' ') ");
            else if (sort == "N")
                s1 = Replace(s1, "sortuj", "per.nazwisko ");
            else if (sort == "D")
                s1 = Replace(s1, "sortuj", "u.dzial||per.nazwisko ");
            else if (sort == "M")
                s1 = Replace(s1, "sortuj", "mp.prdz2||per.nazwisko ");
            else
                s1 = Replace(s1, "sortuj", "per.nazwisko ");


            // Type T keeps contracts with no equipment record valid on d_waznosci. distinct on,
            // applied over the inner order by d_wydania desc, keeps the latest issue per contract
            // and equipment type.
            if (!IsEmpty(d_waznosci) && typ_raportu == "T")
            {
                if (idfirm == "ZUP")
                {
                    s1 = Replace(s1, "'my_kol',id_ka_umowy,b.rodzaj,d_wydania,d_do,", "distinct on (id_ka_umowy,b.rodzaj) id_ka_umowy,b.rodzaj,d_wydania,d_do"); //odstepstwo od zasady,zeby wszystko widac
                }
                else
                {
                    s1 = Replace(s1, "'my_kol',id_ka_umowy,b.parametr1,d_wydania,d_do,b.rodzaj", "distinct on (id_ka_umowy,b.rodzaj) id_ka_umowy,b.rodzaj,b.parametr1,d_wydania,d_do");
                }

                // Single quotes in d_waznosci are doubled so the date stays one SQL literal.
                s1 = Replace(s1, "2=2", " d_wydania<='" + Replace(d_waznosci, "'", "''") + "'::date and 2=2");
                s1 = Replace(s1, "1=1", " not exists (select 1 from ka_wyposazenie b where b.id_ka_umowy=u.id and '" + Replace(d_waznosci, "'", "''") + "'::date between coalesce(b.d_wydania,'1099-12-31'::date) AND coalesce(b.d_do,'2099-12-31'::date) and 2=2) and 1=1");
                s1 = Replace(s1, "4=4", "true");
            }
            else if (!IsEmpty(d_waznosci) && typ_raportu == "N")
            {
                s1 = Replace(s1, "2=2", " d_wydania<='" + Replace(d_waznosci, "'", "''") + "'::date and 2=2");
                // A missing d_wydania or d_do counts as open-ended. The not-null test drops
                // contracts without a matching record.
                s1 = Replace(s1, "1=1", "'" + Replace(d_waznosci, "'", "''") + "'::date between coalesce(d_wydania,'1099-12-31'::date) AND coalesce(d_do,'2099-12-31'::date) and szk.id_ka_umowy is not null ");
            }
            else if (!IsEmpty(d_waznosci))
            {
                s1 = Replace(s1, "2=2", " d_wydania<='" + Replace(d_waznosci, "'", "''") + "'::date and 2=2");
            }




            // Contracts with zawieszenie set are left out unless zawiesz is true.
            if (!zawiesz)
            {
                s1 = Replace(s1, "3=3", " u.zawieszenie is null  and 3=3");
            }

            WarSelekt1 = SubWarSelekt(WarSelekt, "nr_prac,nazwisko,per.prac,ang.ang[2],ang.ang[3],ang.ang[4],u.dzial,mp.prdz2,szk.d_wydania,szk.d_do,case when u.d_end is null then false else true end");
            WarSelekt2 = SubWarSelekt(WarSelekt, "b.rodzaj,b.parametr1");


            if (WarSelekt1 != "")
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt1 + " AND ");

            if (WarSelekt2 != "")
                s1 = Replace(s1, "2=2", WarSelekt2 + " AND 2=2  ");

            if (WarSelekt2 != "")
            {
                // Alias b is not visible in the outer query, so the names are left to resolve
                // against the szk columns.
                WarSelekt2 = Replace(WarSelekt2, "b.rodzaj", "rodzaj");
                WarSelekt2 = Replace(WarSelekt2, "b.parametr1", "parametr1");
                s1 = Replace(s1, "4=4", WarSelekt2 + " AND 4=4  ");
            }

            SqlSetCommand(s1);
            SqlOpenQuery();
        }


    }
}
