/*
 * Builds the heading of the plan-versus-execution report: sets the report flags and title, puts
 * month and year in the subtitle, runs the NAGLOWEK0 header algorithm, draws the STR text, then
 * prints two column-heading rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBP: ReportBase    
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Preliminarz : Plan i Wykonanie";
            raport_selekcja = true;

            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0", 0);
            Draw("STR", hely, "Verdana", 9, 0, 0, 0, 0, 5, 35, 0);

            LineMove(1, 10);
            // Wypisujemy nagłówki kolumn
            DruP("p21", "Konto", "Opis", "Plan", "Wykonanie", "Wykonanie", "Pozostało do");
            // Each cell sits under the heading above it, so Plan and the second Wykonanie column
            // carry the year (rokKala) and the first Wykonanie column carries the month (mcKala).
            DruP("p22", kony, "", ToString(rokKala) + " r.", "m-c " + ToString(mcKala), ToString(rokKala) + " r.", "wykonania");
        }
    }
}
