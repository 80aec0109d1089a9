/*
 * Loads the company header row, then builds and opens the employee query for the report. The query
 * returns one row per contract: personal number, name, birth date as dd.mm.yyyy, latest address,
 * position name, a passed-in text and a sort key. The SQL text is finished by replacing
 * placeholder words before it runs.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWLEK : ReportBase
    {
        public void  A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,miejsc FROM iksys.v_firma1 ",0);
            SqlOpenQuery(0);
            TFirma = (object[])ReadSelect(0);
            // Nulls in the second and third company columns become empty strings.
            TFirma[1] = Coalesce(TFirma[1], "");
            TFirma[2] = Coalesce(TFirma[2], "");
            // max over each ARRAY compares element by element, so the row with the latest date
            // text wins: the newest address of type 2 (or no type) and the newest engagement.
            // Postal code 12345 becomes 12-345.
            s1 = @"
            	SELECT
            			  per.nr_prac,
            		       per.nazwisko,
            			  per.imie,
            		       to_char(d_urodzenia,'dd.mm.yyyy'::text),
            		       adres[2]||'  '||adres[3]||', '||case when upper(adres[3])=upper(adres[4]) then '' else adres[4]||
            		       (case when trim(adres[5])='' then '' else ',' end)
            		       end||' '||adres[5]||' '||adres[6]||case when trim(coalesce(adres[7],''))='' then '' else '/'||coalesce(adres[7],'') end,
            			  st.nazwa,
            			  coalesce(:czynniki,''),
            			  sortuj
            	FROM ka_umowy um
            	JOIN ka_perso per ON per.id=um.id_ka_perso
            	LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),poczta,miejscowosc,coalesce(ulica,''),nr_domu,coalesce(nr_lokalu,'')]) as adres
            			   	FROM ka_adresy
            				WHERE coalesce(rodzaj,'2')='2'
            				GROUP BY id_ka_perso
            		  		   ) ad ON ad.id_ka_perso = per.id
            	LEFT JOIN (SELECT id_ka_umowy, max(ARRAY[d_angazu::text,etatc,id_ka_stanowiska::text]) as angaz
            			   	FROM ka_angaze
            				GROUP BY id_ka_umowy
            		  		   ) ang ON ang.id_ka_umowy = um.id
            	LEFT JOIN ka_stanowiska st on st.id = angaz[3]::int8
            	where per.prac is not null
            	ORDER BY sort
            		";
            if(IsEmpty(sort)) //posortuj po nazwisku
            {
                // Padding to fixed widths keeps text ordering column-wise, and the contract id
                // breaks ties between equal names.
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
            }
                else
            {
            	if (sort == "E")
            	{
            		// Sorting by personal number is used only when sort is "E"; any other value
            		// sorts by name.
            		s1 = Replace(s1, "sortuj", "rpad(nr_prac,120)||lpad(um.id::text,10) as sort");
            	}
            	else
            	{
            	    if (sort == "N")
            	    {
                        s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
            	    }
            	    else
            	    {
            	        s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
            	    }
            	}
            }
            if (WarSelekt != "")
            {
                // WarSelekt is placed straight after "where" and joined with AND, so it must be a
                // complete SQL condition.
                s1 = Replace(s1, "where", "where " + WarSelekt + " AND ");
            }
            SqlSetCommand(s1);
            // Binds :czynniki; a null value comes back as an empty string because of coalesce.
            SqlAddParameter("czynniki", czynniki);
            SqlOpenQuery(0);
        }
    }
}
