/*
 * Configures the report's flags, title and period from two month-year pairs, runs the header
 * algorithm, then prints two rows of column headings.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.Mg01
{
    // Dowody magazynowe konta
    public partial class MGDOWMAGKONTO : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Dowody magazynowe wg kont";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            // Runs before the DruP calls, so the heading rows follow the header output.
            RunAlgor("NAGLOWEK0", 0);
            // Cena is passed as a member, not a literal, so that column's heading text comes from
            // its value.
            DruP("p21", "Konto", "Mg", "Dowód", "Numer", "Data", "Lp", "Indeks", "Nazwa", "J.m.", "Ilość", Cena, "Wartość");
            DruP("p22", "     ", "  ", "     ", "     ", "    ", "  ", "      ", "     ", "    ", "     ", "", "       ");
        }
    }
}
