/*
 * Asks for confirmation, then copies people flagged 'P' in ka_perso into wp_osoby for the current
 * branch, skipping PESEL numbers already present there, and finally reports completion and
 * refreshes grid WS01.
 */
namespace QualaTro.Algor.W1.WpFunkcje
{
    /// <summary>
    /// Dopisuje zleceniobiorców z kadr do słownika osób wyposażenia (wp_osoby)
    /// </summary>
    // ReSharper disable once UnusedMember.Global
    public class OSOBYDODZL : AlgorBase
    {
        public void A00()
        {
            k = ShowM("Czy dopisać zleceniobiorców do słownika?", "Wyposażenie", 4, 1);
            // Any answer other than 6 leaves the table unchanged.
            if (k != 6) return;
            // The subquery wraps pesel in coalesce because a single NULL inside NOT IN would make
            // the condition unknown and insert no rows.
            s1 = @"
                     INSERT INTO wp_osoby (zlepr, opis, nr_prac, pesel,osoba)
                     SELECT 'Z', p.imie||' '||p.nazwisko as nazwa, p.nr_zlec, p.pesel,'Z'||p.nr_zlec
                     FROM ka_perso p
                     WHERE p.zlec = 'P' AND p.pesel not in (SELECT coalesce(pesel,'') FROM wp_osoby where where_oddzial(oddzial::text,oddzial()::text))
            	     and where_oddzial(p.oddzial::text,oddzial()::text)
                  ";
            SqlSetCommand(s1);
            SqlOpenDml();
            ShowM("Dopisanie zleceniobiorców zakończone", "Wyposażenie", 0, 0);
            GridRefresh("WS01");
        } // A00
    } // class OSOBYDODZL
} // namespace
