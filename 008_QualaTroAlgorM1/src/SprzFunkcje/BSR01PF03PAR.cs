/*
 * Runs a database procedure for the register selected in SR01 and the calendar month, but only
 * after checking the register, checking that receipts exist for the year and getting the user's
 * confirmation; it then shows the procedure's message or a notice.
 */
using System.Linq;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class BSR01PF03PAR : AlgorBase
    {

        public void A00()
        {
            rejestr = GetToolStripValue("SR01", "SR01_id_mg_rejestry");
            // Only register 24 is accepted, and any other value stops here before any query runs.
            if (rejestr != 24)
            {
                ShowM("W tym rejestrze nie można wykonywać tej funkcji. Zmień rejestr.");
                return;
            }
            r = rokKal;
            m = mcKal;
            // In PostgreSQL, ~ is a regular-expression match, so any sl_sd code containing U in
            // year r counts.
            SqlSetCommand(@" SELECT count(1) FROM ks_velsavik WHERE id_sl_sd in (Select id from sl_sd where rok=:_r and sd~'U') ");
            SqlAddParameter("_r", r);
            SqlOpenQuery();
            TR = ReadSelect();
            if (TR[0] == 0)
            {
                ShowM("Brak wczytanych paragonów. Wczytanie niemożliwe!");
                return;
            }
            opis = "Czy wykonać wczytanie faktur do paragonów na " + MiesiacRok(m, r) + " ?";
            k = ShowM(opis, "Sprzedaż", 4, 1);
            // Any answer other than 6 leads to the cancellation message.
            if (k == 6)
            {
                TOpis = Tabl("");
                // Wykonanie polecenia
                SqlSetCommand(@" SELECT mg.mg_fas_dopisanie_labo_parag(:_id_mg_rejestry::bigint,:_r::smallint,:_m::smallint)");
                SqlAddParameterT<long>("_id_mg_rejestry", rejestr);
                SqlAddParameter("_r", r);
                SqlAddParameter("_m", m);
                SqlOpenQuery();
                TOpis = ReadSelect();
                GridRefresh("SR01");
                // An empty first result means the procedure returned no message, so the NOTICE2
                // view is read instead.
                if (TOpis[0] != "")
                    ShowM(TOpis[0], "Sprzedaż", 0, 0);
                else
                {
                    SaveView(":NOTICE2", "");
                    TNOTICE = ReadView("NOTICE2");
                    if (TNOTICE[0] != "")
                        ShowM(TNOTICE[0], "Sprzedaż", 0, 0);
                }
            }
            else
                ShowM("Wczytanie nie odbyło się. Anulowano.");
        }

    }
}
