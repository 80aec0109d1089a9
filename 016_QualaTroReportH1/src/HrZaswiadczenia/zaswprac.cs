/*
 * Builds the data for an employment-certificate report in two queries: first it reads one company
 * record into TFirma, then it assembles one row per employee contract with personal data, address,
 * contract dates, position, working-time fraction and document signature. The contract query is
 * edited as text to set its sort key and optional filters, then its named parameters are bound,
 * and finally it is opened.
 */
using System.Linq;
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWPRAC : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Runs the company query, then builds, filters and opens the contract query; the text
        /// edits must all happen before SqlSetCommand(s1).
        /// </summary>
        public void A90()
        {
            // Query for company information
            SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,miejsce,adres,numer,naznip,miejsc FROM iksys.v_firma1 ");
            SqlOpenQuery();

            TFirma = (object[])ReadSelect();
            // Null values in the second and third company name columns become empty strings; the
            // other columns keep nulls.
            TFirma[1] = Coalesce(TFirma[1], "");
            TFirma[2] = Coalesce(TFirma[2], "");
            // The max(ARRAY[...]) subqueries keep, per person or contract, the array whose first
            // element, the date as text, is greatest. The postal code has dashes removed and one
            // inserted after two characters, so "00123" becomes "00-123". The end date falls back
            // to the agreement end date and then to 'nadal'.
            s1 = @" SELECT per.nr_prac,
            		       per.nazwisko,
			               per.imie,
            		       to_char(d_urodzenia::date,'dd.mm.yyyy'::text),
			               nip,
			               coalesce(imieo,''),
			               coalesce(imiem,''),
            		       substring(replace(adres[2],'-','') for 2)||'-'||substring(replace(adres[2],'-','') from 3)||' '||adres[3]||', '||
			               case when adres[5] is null then coalesce(adres[4],adres[3])||' '||adres[6]||coalesce('/'||adres[7],'')
				           else
				               case when upper(adres[3])=upper(coalesce(adres[4],adres[3])) then adres[5]||' '||adres[6]||coalesce('/'||adres[7],'')
					           else
					           coalesce(adres[4],adres[3])||','||adres[5]||' '||adres[6]||coalesce('/'||adres[7],'')
				           end
			               end,
			               to_char(d_start,'dd.mm.yyyy'::text),
			               coalesce((to_char(d_end,'dd.mm.yyyy'::text)),(to_char(umowa[2]::date,'dd.mm.yyyy'::text)),'nadal'),
			               umowa[3],
			               st.nazwa,
			               poz.opis::text,
			               umowa[4],
			               (select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='ZASWPRAC')::varchar,(per.nr_prac)::varchar, coalesce(:numer,''),(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
			               sortuj,
			               coalesce(:opis_dod),
			               per.pesel,
      			       case when coalesce(um.d_end,Now())::date>=Now()::date then true else false end,
			               um.id
    	    FROM ka_umowy um
    	    JOIN ka_perso per ON per.id=um.id_ka_perso
    	    LEFT JOIN ( SELECT id_ka_perso, max(ARRAY[d_od::text, kod_pocztowy, poczta, miejscowosc, ulica, nr_domu, nr_lokalu]) as adres
    		   	    FROM ka_adresy
    			    WHERE coalesce(rodzaj,'2')='2'
    			    GROUP BY id_ka_perso
    		  		   ) ad ON ad.id_ka_perso = per.id
    	    LEFT JOIN ( SELECT id_ka_umowy, max(ARRAY[d_angazu::text, etatc, id_ka_stanowiska::text]) as angaz
    		   	    FROM ka_angaze
    			    GROUP BY id_ka_umowy
    		  		   ) ang ON ang.id_ka_umowy = um.id
    	    LEFT JOIN ( SELECT id_ka_umowy, max(ARRAY[d_od::text, d_do::text, formz]) as umowa
    		   	    FROM ka_umowa
    			    GROUP BY id_ka_umowy
    		  		   ) umm ON umm.id_ka_umowy = um.id
    	    LEFT JOIN ka_stanowiska st on st.id = angaz[3]::int8
    	    LEFT JOIN ka_slownik_poz poz ON poz.kods = angaz[2] AND poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'WYM-ETATU')
    	    where per.prac is not null and 1=1
    	    ORDER BY sort
				";
            // "sortuj" defines the sort alias used by ORDER BY. With "E", rows order by nr_prac
            // padded to 120 characters, then contract id left-padded to 10. Every other value,
            // empty included, orders by surname, then first name, then contract id.
            if (IsEmpty(sort))
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
            else
                if (sort == "E")
                s1 = Replace(s1, "sortuj", "rpad(nr_prac,120)||lpad(um.id::text,10) as sort");
            else
                    if (sort == "N")
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
            else
                        s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
            // Only a non-empty aktyw replaces the 1=1 placeholder with a prac filter.
            if (!(IsEmpty(aktyw)))
                            s1 = Replace(s1, "1=1", " prac = :aktyw");

            if (WarSelekt != "")
            {

                // The caller's condition is joined with AND to the conditions already present.
                s1 = Replace(s1, "where", "where " + WarSelekt + " AND ");
              
            }

            
            SqlSetCommand(s1);
            
            SqlAddParameter("datap", datap);
            SqlAddParameterT<string>("numer", numer);
            SqlAddParameter("opis_dod", opis_dod);
            // :aktyw is bound only when the text above contains it.
            if (!(IsEmpty(aktyw)))
                SqlAddParameter("aktyw", aktyw);
         
            SqlOpenQuery();
        }
    }
}
