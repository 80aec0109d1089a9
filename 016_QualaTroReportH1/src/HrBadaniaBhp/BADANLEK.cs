/*
 * Sets up the medical examinations report: flags and title, a header algorithm picked by dod_opis,
 * then two rows of column headings.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrBadaniaBhp
{
    public partial class BADANLEK : ReportBase
    {
        public void A91()
        {
            raport_strona = true;

            raport_move = true;
            raport_nazwa = "Badania lekarskie";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            // A true dod_opis runs NAGLOWEK1, otherwise NAGLOWEK0, before the heading rows.
            if (dod_opis)
            {
                RunAlgor("NAGLOWEK1", 0);
            }
            else
            {
                RunAlgor("NAGLOWEK0", 0);
            }
            DruP("p21", "Lp.", "   ", "Numer", "Dział", "Miejsce", "Nazwisko i imię", "Rodzaj", "Data    ", "badania", "Kod ub.", "Data um.", "Opis", "Stanowisko");
            // Both calls pass thirteen strings, so each p22 entry pairs with the p21 entry at the
            // same position, such as Data with ostatnia.
            DruP("p22", "   ", "Kat", "     ", "     ", "pracy  ", "               ", "      ", "ostatnia", "kolejna", "       ", "do      ", "    ", "          ");

        }

    }
}
