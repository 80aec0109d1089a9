using System;

namespace QualaTro.Algor.P1.CalbeTo
{
    // SELECT
    // 	Pracownicy
    //	 POLA 
    //			Nr pracownika
    //			Pesel	
    //			Imię 
    //			Miejsce pracy
    //	SORT
    //			1.Nazwisko
    //			2.Imie			
    public class KSPRACKROPKI_nazw : AlgorBase
    {
        public void A05()
        {
            nazwisko = GetToolStripValue("KSPRACKROPKI", "KSPRACKROPKI_nazw"); // nazwisko z kryterium 
            SqlSetCommand(" select valid_regular(:a ::text) ");
            SqlAddParameterT("a", nazwisko);
            SqlOpenQuery();
            VAL=ReadSelect();
            // The filter becomes the value returned by valid_regular, not the typed text.
            nazwisko = VAL[0];
            wh = " true ";
            // dopasowanie na poczatku i filtrowanie mechanizmem SQL, GridSelect na koncu 
            if (Length(nazwisko) > 0)
            {
                // An empty filter leaves the condition true, so every employee of the branch is
                // listed. Otherwise ~* matches case-insensitively and ^ anchors at the start of
                // the surname. Doubling single quotes keeps the value inside the SQL literal.
                wh = " nazwisko ~* '^" + nazwisko.ToString().Replace("'", "''") + "'";
            }
            // The branch condition is always added, even when there is no surname filter.
            wh += " and where_oddzial(oddzial::text,oddzial()::text) ";
            fr = " kadry.pracownicy  ";

            // f_icolor is 11 only for status 'A' and null otherwise, which leaves the default
            // colour.
            sel = " id, nr_prac, nazwisko, imie, imie2, pesel, case when prac='A' then 11 else null end as f_icolor,miejsce_pracownika ";
            GridSelect(sel, // SELECT
                fr,         // FROM
                wh,         // WHERE
                "",         // HAVING
                "",         // GROUP
                "",         // ORDER
                "nazwisko,imie"); // SORT
            GridFirstRec(); // odswiezenie pierwszego wiersza
        }
    }
}
