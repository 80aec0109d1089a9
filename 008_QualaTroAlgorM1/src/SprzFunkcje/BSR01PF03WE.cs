/*
 * Asks the user to confirm LABO invoice verification for the month in mcKal and year in rokKal,
 * then runs a database function for the selected register and reports success on an all-zero
 * result.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class BSR01PF03WE : AlgorBase
    {
        public void A00()
        {
            // The register id is read from the SR01 tool strip and passed to SQL as a bigint.
            rejestr = GetToolStripValue("SR01", "SR01_id_mg_rejestry");
            r = rokKal;
            m = mcKal;
            opis = "Czy wykonać weryfikację faktur LABO na " + MiesiacRok(m, r) + " ?";

            k = ShowM(opis, "Magazyn", 4, 1);

            if (k == 6)     //  Tak
            {
                ProgressStart();
                TOpis = Tabl("");
                SqlSetCommand(" SELECT mg.mg_fas_weryfikuj_labo(:_id_mg_rejestry::bigint,:_r::smallint,:_m::smallint)");
                SqlAddParameterT<long>("_id_mg_rejestry", rejestr);
                SqlAddParameter("_r", r);
                SqlAddParameter("_m", m);
                SqlOpenQuery();
                TOpis = ReadSelect();

                // Only "0,0,0" in the first row shows the success message. Any other result ends
                // silently, though the progress indicator still stops.
                if (TOpis[0] == "0,0,0")
                {
                    ShowM("Weryfikacja zakończona pozytywnie.", "Sprzedaż");
                }

                ProgressStop();
            }
        }

    }
}
