/*
 * Reads a search pattern from a toolbar field, looks up machine values on matching STA orders, and
 * uses them to filter a grid of dictionary entries that shows their summed load. The quote
 * stripping and early return guard the pattern before it is placed inside SQL regex matches.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO18_nrlisty : AlgorBase
    {
        public void A03()
        {
            find_lista = GetToolStripValue("PRO18", "PRO18_nrlisty");
            // Quotes are removed because the pattern is pasted inside single-quoted SQL literals.
            find_lista = Replace(find_lista, "'", "");
            // A lone "+", "*", "(" or ")" is not a usable pattern for the regex matches below.
            if (find_lista == "+" || find_lista == "*" || find_lista == "(" || find_lista == ")")
                return;

            // UNION merges distinct maszyna and maszyna2 values, and comma_concat folds them into
            // one value, so Gr[0] holds the whole list.
            grupy = @"
            	SELECT comma_concat (masz)
            	FROM (
            			SELECT distinct on (zo.maszyna) zo.maszyna as masz
            		  	FROM mg_zam_obce zo
            		  	JOIN mg_zam_rejestry r ON r.id = zo.id_mg_zam_rejestry
            		  	JOIN produkcja.urzadzenia_listy ul ON ul.id_mg_zam_obce = zo.id
            		  	WHERE zo.maszyna is not null AND r.rejestr = 'STA' AND 'STA/'||zo.numer||'/'||zo.rok_kal ~* '" + find_lista + @"'
            
            			UNION
            
            			SELECT distinct on (zo.maszyna2) zo.maszyna2 as masz
            		  	FROM mg_zam_obce zo
            			JOIN mg_zam_rejestry r ON r.id = zo.id_mg_zam_rejestry
            		  	JOIN produkcja.urzadzenia_listy ul ON ul.id_mg_zam_obce = zo.id
            		  	WHERE zo.maszyna2 is not null AND r.rejestr = 'STA' AND 'STA/'||zo.numer||'/'||zo.rok_kal ~* '" + find_lista + @"'
            	) z
            		 ";

            SqlSetCommand(grupy);
            SqlOpenQuery(0, null);
            Gr = ReadSelect(0);

            if (!IsSelect)
            { 
                // With no row returned, Gr[0] still has a value for the filter below.
                Gr = Tabl("XX");
            }

            wh = " true ";
            if (Length(find_lista) > 0)
            {
                wh = wh + @" and numer_listy ~* '" + find_lista + "'";
            }
            if (Length(find_lista) == 0)
            {
                wh = @"false";
            }
            

            wh2 = " s.kods = 'PKPGRUPA'";
            if (Length(find_lista) > 0)
            {
                // Each p.kods is used as the regex against the text "^" plus Gr[0], so code "B2"
                // keeps its entry when Gr[0] is "A1,B2".
                wh2 = wh2 + @" and '^" + Gr[0] + "' ~ p.kods";

            }

            _select = " p.id, p.kods, p.opis, f_obciazenie ";

            // f_obciazenie sums czas_ciecia of tasks whose status is not 3, grouped by grupa or
            // else grupa2; the left join leaves it null for entries with no tasks.
            s1 = @"
                (select p.id, p.kods, p.opis FROM firma_slownik_poz p left join firma_slownik s on s.id = p.id_firma_slownik  WHERE s.kods = 'PKPGRUPA' and 1=1) 
                p left join( select sum(czas_ciecia) as f_obciazenie ,coalesce(grupa,grupa2) as gr from produkcja.maszyny_zadania where status <> 3 group by coalesce(grupa,grupa2) ) 
                g on g.gr = p.kods

                ";

            // Puts wh2 inside the subquery in place of 1=1.
            s1 = Replace(s1, "1=1", wh2);

            GridSelect("PRO18", _select, s1,"", "", "", "", "p.kods");
  
            if (IsEmpty(find_lista))
            { 
                GridRefresh("PRO18");
            }
        }
    }
}
