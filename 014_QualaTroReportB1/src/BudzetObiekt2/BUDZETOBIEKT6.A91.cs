/*
 * Builds the header for a plan ("P") or execution ("W") summary: title, report flags, two period
 * labels, the NAGLOWEK0 run, then two column-label rows.
 */
using QualaTro.Algor;
using QualaTro.Report.B1;

namespace QualaTro.Report.B1.BudzetObiekt2
{
    public partial class BUDZETOBIEKT6: ReportBase
    {
        public void A91()
        {
            // If pw is neither "P" nor "W", tyt keeps its earlier value and no column rows are
            // written.
            if (pw == "P")
            tyt = "Zestawienie planu";
            if (pw == "W")
            tyt = "Zestawienie wykonania";
            raport_strona = true;
            raport_move = true;
            raport_nazwa = tyt;
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            RunAlgor("NAGLOWEK0", 0);
            if (pw == "P")
            {
                DruP("p21", "Obiekt", "", "Poz.", "", "Nazwa", "", "", "Plan", "Plan");
                DruP("p22", "Mc-Rok", "Sd/Nd", "Lp", "Data", "Numer dok.", "", "Nazwa", "kosztów", "sprzedaży");
            }
            if (pw == "W")
            {
                DruP("p21", "Obiekt", "", "Poz.", "", "Nazwa", "", "", "Wykonanie", "Wykonanie");
                // Only the execution layout fills the sixth column, with "PK".
                DruP("p22", "Mc-Rok", "Sd/Nd", "Lp", "Data", "Numer dok.", "PK", "Nazwa", "kosztów", "sprzedaży");
            }
        }
    }			
}
