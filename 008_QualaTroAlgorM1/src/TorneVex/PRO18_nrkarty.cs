/*
 * Fills the PRO18 grid with machine groups and their summed cutting time for a card number typed
 * in the toolbar. A03 first finds the machines of STA-register orders whose project number starts
 * with that text, then lists the PKPGRUPA dictionary entries whose code matches those machines.
 * With no text, it lists every group and refreshes the grid.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using Microsoft.CSharp;


using System.Linq;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO18_nrkarty : AlgorBase
    {
        public void A03()
        {
            find_karta = GetToolStripValue("PRO18", "PRO18_nrkarty");

            // Quotes are stripped because the value is pasted inside single-quoted SQL literals
            // below.
            find_karta = Replace(find_karta, "'", "");

            // A lone one of these characters would be an incomplete pattern for the PostgreSQL `~`
            // regex operator, so the search stops here.
            if (find_karta == "+"
               || find_karta == "*"
               || find_karta == "("
               || find_karta == ")") { return; }

            // The project number is built as nr_projekt/nr_projekt2/rok_kal and matched from its
            // start, so "12/3" matches any project beginning with "12/3". Both machine columns are
            // read and merged into one value by comma_concat.
            grupy = @"
            	SELECT comma_concat (masz)
            	FROM (
            			SELECT distinct on (zo.maszyna) zo.maszyna as masz
            		  	FROM mg_zam_obce zo
            		  	JOIN mg_zam_rejestry r ON r.id = zo.id_mg_zam_rejestry
            		  	JOIN produkcja.urzadzenia_listy ul ON ul.id_mg_zam_obce = zo.id
            		  	LEFT JOIN produkcja.projekt p ON p.id = zo.id_projekt
            		  	LEFT JOIN produkcja.projekt_rejestr pr ON pr.id = p.id_projekt_rejestr
            		  	WHERE zo.maszyna is not null AND r.rejestr = 'STA' AND p.nr_projekt||'/'||p.nr_projekt2||'/'||p.rok_kal ~ '^" + find_karta + @"'
            
            			UNION
            
            			SELECT distinct on (zo.maszyna2) zo.maszyna2 as masz
            		  	FROM mg_zam_obce zo
            		  	JOIN mg_zam_rejestry r ON r.id = zo.id_mg_zam_rejestry
            		  	JOIN produkcja.urzadzenia_listy ul ON ul.id_mg_zam_obce = zo.id
            		  	LEFT JOIN produkcja.projekt p ON p.id = zo.id_projekt
            		  	LEFT JOIN produkcja.projekt_rejestr pr ON pr.id = p.id_projekt_rejestr
            		  	WHERE zo.maszyna2 is not null AND r.rejestr = 'STA' AND p.nr_projekt||'/'||p.nr_projekt2||'/'||p.rok_kal ~ '^" + find_karta + @"'
            	) z
            		 ";
            SqlSetCommand(grupy);
            SqlOpenQuery();

            Gr = ReadSelect();

            // "XX" stands in when the query returns no row, so Gr[0] below still has a value.
            if (!IsSelect)
            {
                Gr = Tabl("XX");
            }

            wh = " true ";

            if (Length(find_karta) > 0)
            {
                wh = wh + " and numer_karty ~ '^" + find_karta;

                wh = wh + "'";
            }

            if (Length(find_karta) == 0)
            {
                wh = "false";
            }

            _select = " * ";

            wh2 = " s.kods = 'PKPGRUPA'";

            // The operands are reversed, so each group code acts as the pattern. For example, with
            // Gr[0] = "M1,M2" the test is '^M1,M2' ~ p.kods, which holds for the code "M1".
            if (Length(find_karta) > 0)
            {
                wh2 = wh2 + " and '^" + Replace("" + Gr[0], "'", "''");
                wh2 = wh2 + "' ~ p.kods";
            }

            _select = " p.id, p.kods, p.opis, f_obciazenie ";

            // Tasks with status 3 are left out of the load. Each task counts under grupa, or under
            // grupa2 when grupa is null.
            s1 = @"
                (select p.id, p.kods, p.opis FROM firma_slownik_poz p left join firma_slownik s on s.id = p.id_firma_slownik  WHERE s.kods = 'PKPGRUPA' and 1=1) 
                p left join( select sum(czas_ciecia) as f_obciazenie ,coalesce(grupa,grupa2) as gr from produkcja.maszyny_zadania where status <> 3 group by coalesce(grupa,grupa2) ) 
                g on g.gr = p.kods

                ";

            // The `1=1` placeholder in the inner dictionary query is swapped for the group filter
            // built above.
            s1 = Replace(s1, "1=1", wh2);

            GridSelect("PRO18", _select, s1, "", "", "", "", "p.kods");

            if (IsEmpty(find_karta))
            {
                GridRefresh("PRO18");
            }
        }
    }

}
