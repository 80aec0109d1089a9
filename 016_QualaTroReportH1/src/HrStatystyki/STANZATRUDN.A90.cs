/*
 * Builds and opens an SQL query listing staff as of a given date from the kadry.statystyki set
 * function, joined to workplace and two dictionary lookups for job group and department
 * descriptions. The sort code picks the ordering key and the TKumul width, and optional filters
 * are spliced into the WHERE clause before the date parameter is bound and the query opened.
 */
using System.Linq;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class STANZATRUDN : ReportBase
    {
        public void A90()
        {
            // The words sortuj and WHERE are text markers replaced below; the distinct on kods
            // subqueries keep one description per code, so the left joins do not duplicate
            // employee rows.
            s1 = @"
            	select
                  	 nr_prac,nazwisko,imie,stanowisko,gs.opis,kategoria,etatc,etatn,
            	      dzial,d_start,d_end,x.prdz2,
            		 coalesce(mp.oddzial,'')||' '||coalesce(punkt,'')||' '||coalesce(miejsce,''),
            		 sortuj,
            		 grupa,
            		 sub8 ,
            		 dz.opis
            	from kadry.statystyki(:_data::text)
                      	   x(id bigint,etatc text,etatn numeric, plec text,kategoria text,zawieszony text,
            				d_start date,um_end date,nazwisko text,imie text,nr_prac text,prac text,
            				d_end date,dzial text,grupa_st text,kod_ubezp text,stanowisko text,id_umowy bigint, prdz2 text,
            				grupa character varying(20) ,sub8 character varying(30))
            	LEFT JOIN ka_miejsce_prac mp on mp.prdz2 = x.prdz2
            	LEFT JOIN (select distinct on (poz.kods) poz.kods, poz.opis
            				from ka_slownik sl
            				JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN') gs on gs.kods = x.grupa_st
            	LEFT JOIN (select distinct on (poz.kods) poz.kods, poz.opis
            				from ka_slownik sl
            				JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ') dz on dz.kods = x.dzial
            	WHERE  true
            	order by sortuj
            	";
            // Replace swaps every sortuj, so the key is both an output column and the ORDER BY;
            // for sort D with dzial 'A1' the key is 'A1' padded to 15 characters, then surname
            // padded to 60, so plain text ordering groups by department then name. Unknown codes
            // fall to the last branch.
            if (IsEmpty(sort))
                { s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||rpad(imie,60)||rpad(nr_prac::text,6)");  TKumul = Tabl(6, 0); }
            else if (sort == "E")
                { s1 = Replace(s1, "sortuj", "rpad(nr_prac::text,6)||rpad(nazwisko,60)||rpad(imie,60)");  TKumul = Tabl(6, 0); }
            else if (sort == "N")
                { s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||rpad(imie,60)||rpad(nr_prac::text,6)");  TKumul = Tabl(6, 0); }
            else if (sort == "D")
                { s1 = Replace(s1, "sortuj", "rpad(coalesce(dzial,''),15)||rpad(nazwisko,60)||rpad(imie,60)");  TKumul = Tabl(15, 0); }
            else if (sort == "DN")
                { s1 = Replace(s1, "sortuj", "rpad(coalesce(dz.opis,''),60)||rpad(nazwisko,60)||rpad(imie,60)");  TKumul = Tabl(60, 0); }
            else if (sort == "S")
                { s1 = Replace(s1, "sortuj", "rpad(coalesce(stanowisko,''),100)||rpad(nazwisko,60)||rpad(imie,60)");  TKumul = Tabl(100, 0); }
            else if (sort == "M")
                { s1 = Replace(s1, "sortuj", "rpad(coalesce(x.prdz2,''),6)||rpad(nazwisko,60)||rpad(imie,60)");  TKumul = Tabl(6, 0); }
            else if (sort == "G")
                { s1 = Replace(s1, "sortuj", "rpad(coalesce(grupa,''),20)||rpad(nazwisko,60)||rpad(imie,60)");  TKumul = Tabl(20, 0); }
            else if (sort == "Z")
                { s1 = Replace(s1, "sortuj", "rpad(coalesce(sub8,''),30)||rpad(nazwisko,60)||rpad(imie,60)");  TKumul = Tabl(30, 0); }
            else if (sort == "W")
                { s1 = Replace(s1, "sortuj", "rpad(coalesce(gs.opis,''),60)||rpad(nazwisko,60)||rpad(imie,60)");  TKumul = Tabl(60, 0); }
            else
                { s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||rpad(imie,60)||rpad(nr_prac,6)");  TKumul = Tabl(60, 0); }
            // Each insertion goes right after WHERE and ends with AND, so the original true closes
            // the chain; with both filters the result is WHERE WarSelekt AND zawieszony<>'Z' AND
            // true.
            if (zawieszony)
                s1 = Replace(s1, "WHERE","WHERE zawieszony<>'Z' AND ");
            // WarSelekt is inserted verbatim as SQL; an empty string adds nothing.
            if (WarSelekt != "")  s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND "); 
            SqlSetCommand(s1);
            // datastan fills :_data, which the query casts to text before passing it to the
            // function.
            SqlAddParameter("_data", datastan);
            SqlOpenQuery();
        }
    }
}
