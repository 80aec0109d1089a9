/*
 * Sets the report's flags and title, copies the rm names, runs the NAGLOWEK1 algorithm, then
 * prints one of two header layouts chosen by nagl.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsAnalizaPk
{
    public partial class ANALIZAPKKAL : ReportBase
    {
        // ------ program reportu

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Analiza Kosztów (Kal.)";
            raport_selekcja = true;
            raport_nazwa_rm1 = nazwa_rm1;
            raport_nazwa_rm2 = nazwa_rm2;
            // drukuj naglowek
            RunAlgor("NAGLOWEK1", 0);

            if (nagl)
            {
                // Konta5 needs at least ten entries; only the first ten are printed, with an
                // ellipsis after the tenth.
                DruP("p21", "PK",
                Konta5[0], Konta5[1], Konta5[2], Konta5[3], Konta5[4],
                Konta5[5], Konta5[6], Konta5[7], Konta5[8], Konta5[9] + "...",
                "Razem 5", "Razem 4");
            }
            else
            {
                // Otherwise prints a title row, an empty n10 row and nine column titles.
                DruP("n10", "Dokumenty wykazujące niezgodność pk kont 4 i 5");
                DruP("n10");
                DruP("n21", "Rok", "Mc", "Rap", "Nr", "Sd", "Nd", "PK", "Kwota 4", "Kwota 5");
            }
        }
    } // end of class
} // end of namespace
