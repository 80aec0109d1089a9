/*
 * Asks whether to generate task coefficients for the month and year read from the KA40 toolbar,
 * then runs a database function and refreshes the KA40 grid.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKA40A : AlgorBase
    {
        public void A00()
        {
            // Pobranie wartości formatki na podstawie nazwy
            r = ToInt(GetToolStripValue("KA40", "KA40_rok_kal"));
            m = ToInt(GetToolStripValue("KA40", "KA40_mc_kal"));
            k = ksiegi;

            // Czy wygenerować współczynniki zadań 
            y = ShowM("Czy wygenerować współczynniki zadań na miesiącu " + MiesiacRok(m, r) + " ?", "Komunikat", 4, 1);
            // 6 equals DialogResult.Yes; any other answer leaves without changes.
            if (y == 6)
            {
                // Wywołanie zapytania SQL 

                SqlSetCommand("select public.wpx_zadania_wsp_save(:r::smallint, :m::smallint, :k::smallint, null::character varying );", 0);
                SqlAddParameter("r", r);
                SqlAddParameter("m", m);
                SqlAddParameter("k", k);
                SqlOpenDml();

                // Odczyt grida na formatce 
                GridRefresh("KA40");

                // Pokazanie komunikatu
                ShowM("Generowanie współczynników zadań zostało zakończone.", "Komunikat", 0, 0);

            }
        }
    }
}
