/*
 * After a Yes confirmation, calls the database function modulf1.zsz_update_mc_wody with three int2
 * zeros to update account balances, then reports completion.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    #region Algor - KSF40 - 
    /// <summary> Klasa obsługująca algorytm - KSF40 -. </summary>
    public class BKF40 : AlgorBase
    {
            /// <summary> Funkcja obsługująca algotytm</summary>
        public void A00()
        {
            k = ShowM("Czy chcesz uruchomić aktualizacje stanów konta ?", "Komunikat", (int)MessageBoxButtons.YesNo, 1);
            if (k == (int)DialogResult.Yes)
            {
                SqlSetCommand(" SELECT modulf1.zsz_update_mc_wody(0::int2, 0::int2, 0::int2) ");
                // Run as DML, so no result row is read back.
                SqlOpenDml();
                ShowM("Przetwarzanie zakończone", "Komunikat");
            }
        }
    }
    #endregion
}
