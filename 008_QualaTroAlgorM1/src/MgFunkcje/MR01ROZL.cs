/*
 * Settles the current warehouse record through a database function. It runs only when records
 * exist and the second read field is zero, and only after the user answers Yes. The function's
 * first returned value selects the outcome message, and the MR01 grid is refreshed only on
 * success.
 */
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.MgFunkcje
{
    public class MR01ROZL : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            if (il > 0)
            {
                TId = ReadField2("id", "id_mg_velsavik_mm");
                // A nonzero value from the second read field means settlement already ran, so the
                // user is told and nothing is called.
                if (TId[1] != 0)
                {
                    ShowM("Rozliczenie już było wykonane", "Magazyn");
                    return;
                }
                k = ShowM("Czy wygenerować dokumenty rozliczające?", "Magazyn", MessageBoxButtons.YesNo, ToolTipIcon.Info);
                if (k == (int)System.Windows.Forms.DialogResult.Yes)
                {
                    SqlSetCommand(" SELECT mg.mg_rozliczenie(:idd::BIGINT) ");
                    SqlAddParameter("idd", TId[0]);
                    SqlOpenQuery();
                    TWyn = ReadSelect();
                    // Result 0 refreshes the grid and reports completion, 1 warns of a missing
                    // income-document declaration, and any other value gives a general error
                    // warning.
                    if (TWyn[0] == 0)
                    {
                        GridRefresh("MR01");
                        ShowM("Rozliczenie zakończone", "Magazyn");
                        return;
                    }
                    if (TWyn[0] == 1)
                    {
                        ShowM("Brak deklaracji dokumentu przychodowego", "Magazyn", MessageBoxButtons.OK, ToolTipIcon.Warning);
                        return;
                    }
                    ShowM("Wystąpiły błędy", "Magazyn", MessageBoxButtons.OK, ToolTipIcon.Warning);
                }
            }
        }
    }
}
