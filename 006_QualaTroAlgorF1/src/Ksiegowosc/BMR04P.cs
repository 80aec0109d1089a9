/*
 * Asks the user to confirm, then sends the selected rows of the MR04 grid to the database function
 * zwse_przepisz_umowy in one call and refreshes the grid. An empty grid or an empty selection only
 * shows a message.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BMR04P : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            if (il>0)
            {
                rk = GetToolStripValue("MR04", "MR04_rok");
                k = ShowM("Czy przepisać zaznaczone umowy z roku " + rk + " ?", "Komunikat", 4, 1);
                if (k == 6) 
                {
                    st = GridSelRow("MR04");
                    TGr = ReadField("id");
                    if (IsEmpty(st))
                    {
                        ShowM("Nie zaznaczono żadnego rekordu!", "Ksiegowość", 0, 2);
                        return;
                    }

                    // The whole selection goes as one string parameter, so the function handles it
                    // in a single statement.
                    SqlSetCommand(" SELECT zwse_przepisz_umowy(:_idy) ", 0);
                    SqlAddParameterT<string>("_idy", st);

                    SqlOpenDml();
                    // Refreshing after the call makes the grid reload whatever the function
                    // changed.
                    GridRefresh("MR04");

                    ShowM("Przepisanie zakończone.", "Ksiegowość", 0, 0);
                }
            }
            else
            {
                ShowM("Brak rekordów!", "Ksiegowość", 0, 2);
            }
        }
    }
}
