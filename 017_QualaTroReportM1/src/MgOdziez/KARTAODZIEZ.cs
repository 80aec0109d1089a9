/*
 * Lists persons marked 'P' together with their employment contracts that have no end date, along
 * with the position name from their greatest assignment row, and opens the result. The query text
 * is built first, then has its sort placeholder and optional extra filter substituted, and only
 * then is it run.
 */
using System.Linq;
using QualaTro.Algor;
using System.Drawing.Imaging;

namespace QualaTro.Report.M1.MgOdziez
{
    public partial class KARTAODZIEZ : ReportBase
    {
        public void A90()
        {
            // The CASE expression equals False only when d_end is null, so only open contracts
            // pass. ang[4] is s.nazwa taken from the largest array, which is compared first by
            // d_angazu cast to text.
            s1 = @"
             SELECT rpad(per.nazwisko,60,'0')||rpad(per.imie ,60,'0')||rpad(u.id::text,30,'0'),
            	    per.nr_prac,
            	    per.nazwisko,
                    per.imie,
                    ang.ang[4],
                    to_char(u.d_start,'DD.mm.YYYY'),
                    to_char(u.d_end,'DD.mm.YYYY'),
            	    per.imie,
                    u.id as id_ka_umowy
            FROM ka_umowy u
            JOIN ka_perso per ON per.id=u.id_ka_perso
            LEFT JOIN ( select a.id_ka_umowy, max( ARRAY[d_angazu::text,kategoria,id_ka_stanowiska::text,s.nazwa] ) as ang
            			from ka_angaze a
            			left join ka_stanowiska s on s.id=a.id_ka_stanowiska
            			group by id_ka_umowy ) ang ON ang.id_ka_umowy=u.id
            LEFT JOIN ka_miejsce_prac mp on mp.id = u.id_ka_miejsce_prac
            WHERE per.prac::text = 'P' AND case when u.d_end is null then false else true end = False AND per.prac is not null 
            ORDER BY sortuj";

            // The empty code, "N" and unknown codes all sort by surname. "E" left-pads the number
            // with spaces to 10 characters, so '7' sorts before '12'.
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

            // The extra condition is spliced in right after WHERE and joined by AND.
            if (WarSelekt != "")
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");

            SqlSetCommand(s1);
            SqlOpenQuery();
        }
    }
}
