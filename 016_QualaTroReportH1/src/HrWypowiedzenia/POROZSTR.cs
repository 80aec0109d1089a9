/*
 * Builds and runs a query listing employment contracts with employee number, name, current
 * position, department, a generated signature and workplace. A90 fills placeholder tokens in the
 * SQL text by replacement, then sets the command, binds datap and opens the query.
 */
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class POROZSTR : ReportBase
    {

        public void A90()
        {
            // Per contract, max over the text array picks the row with the greatest d_angazu text,
            // and its second element gives the position id. The signature uses the year of datap.
            s1 = @"
            		SELECT
            			  per.nr_prac,
            		      per.nazwisko,
            			  per.imie,
            			  st.nazwa,
            			  um.dzial,
                 		  (select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='POROZSTR')::varchar,(per.nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
            			  'Oddz./ '||coalesce(mp.oddzial,'')||', P-kt: '||coalesce(mp.punkt,'') as miejsce2,
            			  sortuj
            		FROM ka_umowy um
            		JOIN ka_perso per ON per.id=um.id_ka_perso
            		LEFT JOIN ( SELECT id_ka_umowy, max(ARRAY[d_angazu::text,id_ka_stanowiska::text]) as angaz
            			   	    FROM ka_angaze
            				    GROUP BY id_ka_umowy ) ang ON ang.id_ka_umowy = um.id
            		LEFT JOIN ka_stanowiska st on st.id = angaz[2]::int8
                   	LEFT JOIN ka_miejsce_prac mp ON mp.id=um.id_ka_miejsce_prac
            		where per.prac is not null and 1=1
            		ORDER BY sort
            		";


            // Fixed-width padding makes the concatenation sort field by field. Only "E" sorts by
            // employee number; any other value sorts by surname, first name and contract id.
            if (IsEmpty(sort))
            {
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
            }
            else if (sort == "E")
            {
                s1 = Replace(s1, "sortuj", "rpad(nr_prac,120)||lpad(um.id::text,10) as sort");
            }
            else if (sort == "N")
            {
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
            }
            else
            {
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
            }

            // The "1=1" token selects open contracts (no end date) or closed ones.
            if (aktywne)
            {
                s1 = Replace(s1, "1=1", " um.d_end is null");
            }
            else
            {
                if (!aktywne)
                    s1 = Replace(s1, "1=1", " um.d_end is not null");
            }

            // The extra condition is inserted after "where" and joined with AND.
            if (WarSelekt != "")
            {
                s1 = Replace(s1, "where", "where" + " " + WarSelekt + " AND ");
            }
            SqlSetCommand(s1);
            // The datap parameter is bound only after the command text is set.
            SqlAddParameter("datap", datap);
            SqlOpenQuery();
        }
    }
}
