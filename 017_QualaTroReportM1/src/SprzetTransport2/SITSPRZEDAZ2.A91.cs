/*
 * Prepares report A91 by setting its flags and title, filling two period labels from month and
 * year pairs, running a header routine chosen by orientation, and then passing three rows of
 * column captions to DruP.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITSPRZEDAZ2 : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Kontrolne zestawienia krat drogowych";

            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);

            raport_selekcja = true;

            // The header routine runs before the three caption rows: NAGLOWEK1 when orient is
            // true, NAGLOWEK0 otherwise.
            if (orient)
                RunAlgor("NAGLOWEK1");
            else
                RunAlgor("NAGLOWEK0");

            // Each row passes 25 texts, and texts at the same position share a width across the
            // three rows: position 4 is a blank, "   Nr   " and "rejestr.", all eight characters.
            // A caption edited in one row must keep that width in the other two.
            DruP("p21", "  ", "  ", "  ", "        ", "                 ", "    ", "       ", "Karty drogowe", "           ", "     ", "Faktury    ", "    ", "  ", "  ", "Pal. 1+", "Pal. 2", "w tym  ", "       ", "      ", "       ", "         ", "         ", "Razem  ", "           ", " ");
            DruP("p22", "Gr", "Nr", "Dz", "   Nr   ", "Nr boczny - marka", "Rodz", "Godz.  ", "Godz.        ", "Godz.      ", "Godz.", "Godz.      ", "Inne", "BG", "Km", "dodatki", "      ", "dodatki", "Śr zuż.", "Śr zuż", "Wartość", "Ilość    ", "Płaca    ", "paliwo+", "Sprzedaż   ", "BF");
            DruP("p23", "  ", "  ", "  ", "rejestr.", "                 ", "pal.", "efekt. ", "pos. płat.   ", "pos. niepła", "efekt", "pos. płat. ", "    ", "  ", " ", "[l]     ", "[l]   ", "[l]     ", "obl.   ", "norma ", "paliwa", "godz. pr.", "operatora", "płaca  ", "fakturowana", " ");
        }
    }
}
