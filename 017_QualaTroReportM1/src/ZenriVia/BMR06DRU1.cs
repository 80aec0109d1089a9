/*
 * Loads the data for a requisition report with three queries run in turn through the shared SQL
 * command: company details, the requisition header, and its item lines. The header and item
 * queries both use the :MR06.id parameter. Company and header rows are kept in TFirma and
 * TNaglowek, while the item query is only opened here.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZenriVia
{
	public partial class BMR06DRU1 : ReportBase
	{
		public void A90()
		{
            // The replace shortens the long limited-liability form in nazwa1 to "Spółka z o o";
            // the other five columns pass through unchanged.
            SqlSetCommand(@"SELECT replace(nazwa1,'Spółka z ograniczoną odpowiedzialnością','Spółka z o o'),nazwa2,nazwa3,miejsce,adres,numer FROM iksys.v_firma1 ");
            SqlOpenQuery();
            TFirma = (object[])ReadSelect();
            

			// The sixth column builds the project number as year/register/number.suffix,
			// zero-padding the number to four digits, so number 7 with suffix 1 gives "…/0007.1".
			s0 = @"
            		SELECT z.numer,
            			   to_char(z.d_utworzenia::timestamp,'DD.mm.YYYY HH24:MI:SS'),
                           z.d_zatwierdzenia,
                           z.d_przygotowanie,
                           z.d_odbioru,
            			   p.rok_kal||'/'||r.rejestr||'/'||lpad(p.nr_projekt::text,4,'0')||'.'||p.nr_projekt2,
                           z.osoba_dod,
            			   pr.imie||' '||pr.nazwisko,
                           z.uwagi_z,
                           z.uwagi_m 

            		FROM mg_zapotrzebowanie z
            		JOIN produkcja.projekt p ON p.id = z.id_projekt
            		JOIN produkcja.projekt_rejestr r on r.id = p.id_projekt_rejestr
                    LEFT JOIN ka_perso pr on pr.id = z.id_ka_perso
             		WHERE z.id = :MR06.id
            	";
            SqlSetCommand(s0);
            SqlOpenQuery();
            TNaglowek = (object[])ReadSelect();
            // No matching requisition leaves an empty header of the query's ten columns instead of a null array.
            if (!IsSelect)
            {
                TNaglowek = Tabl("","","","","","","","","","");
            }

			// Quantities come back as text with two to four decimals and space-grouped thousands,
			// so 1234.5 gives "1 234.50". The trim strips leftover leading spaces. Items with no
			// unit or location still appear, because those joins are LEFT.
			s1 = @"
            		SELECT lporz,
                           sl.indek,
                           sl.nazwa, 
                           j.jmiar as jmiar,
                           l.miejsce, 
                           trim(to_char(s.ilosc,'FM999 999 999 990.0099')) as ilosc_zadana, 
                           trim(to_char(s.ilosc_w,'FM999 999 999 990.0099')) as ilosc_wydana
            		FROM mg_zapotrzebowanie z
            		JOIN mg_zapotrzebowanie_spec s ON s.id_mg_zapotrzebowanie= z.id
            		LEFT JOIN mg_jmiar j ON j.id = s.id_mg_jmiar
            		JOIN mg_slin sl ON sl.id = s.id_mg_slin
                    LEFT JOIN mg_lokalizacja l ON l.id = sl.id_mg_lokalizacja
            		WHERE z.id = :MR06.id
            		ORDER BY lporz
            	";
            SqlSetCommand(s1);


            // The item rows are ordered by lporz and are not read within A90.
            SqlOpenQuery();

        }


	}
}
