/*
 * Asks the user to confirm, then runs the database function modulf1.wody_rozrachunki through a
 * SELECT and reports when it has finished.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKF41 : AlgorBase
    {
                               /*działanie modułu*/
        public void A00()
        {

            k = ShowM("Czy chcesz uruchomić przepisanie rozrachunków z oddziałów na 13 bazę \n Może to potrwać około 20 sekund ?", "Komunikat", MessageBoxButtons.YesNo, 1);
            // 6 equals DialogResult.Yes, so any other answer skips the copy.
            if (k == 6)
            {
                SqlSetCommand(" SELECT modulf1.wody_rozrachunki() ");
                SqlOpenDml();
                ShowM("Przepisanie zakończone", "Komunikat", MessageBoxButtons.OK, 0);
            }
        }
    }
}
