#region
/* MojProcedureName: KratyDekret.KRATYMAT
 */
#endregion
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyDekret
{
    /// <summary>
    /// Adds material accounts for the current year and month through a database function, but only
    /// after checking that the KK06 toolbar period matches, that the period is not archived, and
    /// that the user confirms. It then refreshes the KK06 grid.
    /// </summary>
    public class KRATYMAT : AlgorBase
    {
        public void A00()
        {
            // A mismatch in either the year or the month shows a message and stops.
            if (ToInt(GetToolStripValue("KK06", "KK06_rok")) != rok || ToInt(GetToolStripValue("KK06", "KK06_mc")) != mc)
            {
                ShowM("Tylko dla zgodnego z makietą m-ca można uruchamiać tę funkcję !!", "Komunikat", 0, 2);
                return;
            }

            TN = RMArchiw("F1", rok, mc);

            if (TN)
            {
                ShowM("Rok archiwalny - uruchomić funkcji nie można !!", "Komunikat", 0, 2);
                return;
            }

            k = ShowM("Czy chcesz dopisać konta materiałowe do tabeli ( poprzednie dopisanie jest kasowane) ?", 
                "Tabela % zaawansowania", 4, 1);
            // Any answer other than 6 ends here without touching data.
            if (k != 6) return;

            // rok and mc are passed cast to smallint.
            SqlSetCommand(" SELECT kraty.kraty_mat(:r::smallint, :m::smallint) ", 0);
            SqlAddParameter("r", rok);
            SqlAddParameter("m", mc);
            SqlOpenDml();

            GridRefresh("KK06");
            ShowM("Dopisywanie kont zakończone.", "Komunikat", 0, 0);
        }
    }
}
