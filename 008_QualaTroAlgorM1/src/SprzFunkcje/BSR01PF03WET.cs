/*
 * Runs a database routine that adds invoices to the selected sales register for the calendar
 * month, once the user confirms. The routine gets the register id, year and month. The routine's
 * first returned value, or else a saved notice, is shown to the user after the SR01 grid is
 * refreshed.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class BSR01PF03WET : AlgorBase
    {
        public void A00()
        {
            rejestr = GetToolStripValue("SR01", "SR01_id_mg_rejestry");
            // Only register 22 is accepted; any other id ends the method with a message before
            // anything runs.
            if (rejestr != 22)
            {
                ShowM("W tym rejestrze nie można wykonywac tej funkcji. Zmień rejestr.", "Sprzedaż");
                return;
            }


            r = rokKal;
            m = mcKal;
            opis = "Czy wykonać wczytanie faktur WET na " + MiesiacRok(m, r) + " ?";

            k = ShowM(opis, "Sprzedaż", 4);
            // Only a result of 6 from the prompt runs the import.
            if (k == 6)
            {
                ProgressStart();

                TOpis = Tabl("");
                SqlSetCommand(" SELECT mg.mg_fas_dopisanie_labo_wet(:_id_mg_rejestry::bigint,:_r::smallint,:_m::smallint)");
                SqlAddParameterT<long>("_id_mg_rejestry", rejestr);
                SqlAddParameter("_r", r);
                SqlAddParameter("_m", m);
                SqlOpenQuery();
                // The routine's first returned value is kept in TOpis[0] and decides which message
                // follows.
                TOpis = ReadSelect();

                GridRefresh("SR01");

                // OSTRZEŻENIA
                if (TOpis[0] != "")
                {
                    ShowM(TOpis[0], "Sprzedaż", 0, 0);
                }
                else
                {
                    // This branch runs only when the routine returned empty text; the NOTICE2 view
                    // is read and shown if non-empty.
                    SaveView(":NOTICE2", "");
                    TNOTICE = ReadView("NOTICE2");
                    if (TNOTICE[0] != "")
                    {
                        ShowM(TNOTICE[0], "Sprzedaż", 0);
                    }
                }

                ProgressStop();
            }
            else
            {
                ShowM("Wczytanie nie odbyło się. Anulowano.", "Sprzedaż");
            } // if k
        }
    }
}
