/*
 * Prepares the page headers of the payment-reminder reports. A94 and A95 each fill the shared
 * raport_* fields with paging flags, a title and two subtitle lines. They then run a NAGLOWEK
 * header algorithm, call LineMove(1, 5) and print a two-row column heading through DruP. A92
 * passes the m01 layout with no values, then with Linia1 and then with Linia2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanie
{
    /// <summary>
    /// Rozszerzenie klasy opanowującej druk.
    /// </summary>
    public partial class BFR05DRU0 : ReportBase
    {
        /// <summary>
        /// Zapisanie uchwytów do podtytułów w raporcie.
        /// </summary>
        public void A92()
        {
            DruP("m01");
            DruP("m01", Linia1);
            DruP("m01", Linia2);
        }

        public void A94()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie wezwań do zapłaty faktur";
            raport_selekcja = true;
            // When druk_ods is set, the first subtitle gives the interest date: d_raportu if it is
            // not empty, otherwise dzien, formatted dd.MM.yyyy and followed by " r.".
            if (druk_ods)
            {
                if (IsEmpty(d_raportu))
                {
                    opis = ToString(Format(dzien, "dd.MM.yyyy")) + " r.";
                }
                else
                {
                    opis = ToString(Format(d_raportu, "dd.MM.yyyy")) + " r.";
                }
                raport_nazwa_rm1 = @"odsetki naliczone na dzień " + opis;
                raport_nazwa_rm2 = "";
            }
            else
            {
                // Both subtitle lines are cleared so that neither keeps a value set earlier on
                // this object.
                raport_nazwa_rm1 = "";
                raport_nazwa_rm2 = "";
            }
            RunAlgor("NAGLOWEK0", 0);
            LineMove(1, 5);
            // The p21 and p22 rows pair up by position, so a column added to one call needs a
            // matching value in the other.
            DruP("p21", "Lp.", "Numer  ", "Data   ", "Termin   ", "Opis", "Kwota  ", "Dni ", "Kwota  ");
            DruP("p22", "   ", "faktury", "faktury", "płatności", "    ", "faktury", "zwł.", "odsetek");
        }

        public void A95()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie wysłanych wezwań do zapłaty";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            // Only orientacja equal to 1 selects NAGLOWEK1; any other value uses NAGLOWEK0.
            if (orientacja == 1)
            {
                RunAlgor("NAGLOWEK1", 0);
            }
            else
            {
                RunAlgor("NAGLOWEK0", 0);
            }
            LineMove(1, 5);
            // As in A94, the w21 and w22 values line up by position to form each column's two-row
            // heading.
            DruP("w21", "Numer   ", "Nr    ", "Nazwa           ", " ", "Kwota ", "Kwota  ", "Data   ", "Data   ", "Uwagi");
            DruP("w22", "wezwania", "kontr.", "i adres odbiorcy", " ", "faktur", "odsetek", "wysyłki", "powrotu", "     ");
        }
    }
}
