/*
 * Sets the work-cards report's flags and titles, runs one of two header routines depending on
 * orientation, then passes two rows of column labels.
 */
namespace QualaTro.Report.M1.ProdukcjaRap
{
    public partial class PRODKARTY : Eden.Algor.ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Karty pracy";
            raport_nazwa_rm1 = tytul;
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            // When poziomo is true NAGLOWEK1 runs, otherwise NAGLOWEK0, so only one header routine
            // runs.
            if(poziomo) RunAlgor("NAGLOWEK1", 0);
            else RunAlgor("NAGLOWEK0", 0);
            // Each string lines up by position with the one in the next call, for example "Czas
            // pracy" above "przed wykon.".
            DruP("p01", "Lp", "Numer\t", "Nr      ", "Firma", "Osoba      ", "Data    ", "Data\t\t", "Pracownik", "Dzień", "Czas pracy", "Czas pracy", "Czas   ", "Opis     ", "Wartość", "Wartość");
            DruP("p02", "    ", "karty", "zamówiena", "     ", "prowadząca", "projektu", "wykonania", "           ", "pracy", "przed wykon.", "po wykon.", "razem", "czynności", "wydań  ", "sprzedaży");
        }
    }
}
