/*
 * Two actions on the current master record that, when its status is not positive and the user
 * confirms, run the database function kraty.kro_zlec_dodatki_gener on the master id and then
 * refresh the PRR01D grid. A00 and A01 differ only in the smallint second argument, 0 or 1. T1, T
 * and k are inherited fields.
 */
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR01DD : AlgorBase
    {
        public void A00()
        {
            T1 = ReadFieldMaster(new[] { "status" });
            // A status of zero or below lets the action proceed.
            if (T1[0] > 0)
            {
                ShowM("Uruchomienie funkcji niemożliwe !!!", "Kraty", 0, 2);
                return;
            }

            k = ShowM("Czy chcesz wygenerować dodatki z obramówek, bortnic i LP ?", "Kraty", 4, 1);
            // Any dialog result other than 6 cancels without touching the database.
            if (k == 6)
            {
                T = ReadFieldMaster(new[] { "id" });
                SqlSetCommand("SELECT kraty.kro_zlec_dodatki_gener(:_id_zlec::bigint,0::smallint)");
                // The id is read from the master and cast to bigint inside the SQL text.
                SqlAddParameterT<long>("_id_zlec", T[0]);
                SqlOpenDml();

                ShowM("Generowanie zakończone.", "Komunikat", 0, 0);
                // The grid is refreshed so it picks up the rows the function generated.
                GridRefresh("PRR01D");
            }
            else
            {
                ShowM("Funkcja anulowana.", "Komunikat", 0, 2);
            }
        }
        public void A01()
        {
            T1 = ReadFieldMaster(new[] { "status" });
            if (T1[0] > 0)
            {
                ShowM("Uruchomienie funkcji niemożliwe !!!", "Kraty", 0, 2);
                return;
            }

            k = ShowM("Czy chcesz wygenerować dodatki z obramówek, bortnic i LP ?", "Kraty", 4, 1);
            if (k == 6)
            {
                T = ReadFieldMaster(new[] { "id" });
                // The only difference from A00 is the second argument, 1 instead of 0.
                SqlSetCommand("SELECT kraty.kro_zlec_dodatki_gener(:_id_zlec::bigint,1::smallint)");
                SqlAddParameterT<long>("_id_zlec", T[0]);
                SqlOpenDml();

                ShowM("Generowanie zakończone.", "Komunikat", 0, 0);
                GridRefresh("PRR01D");
            }
            else
            {
                ShowM("Funkcja anulowana.", "Komunikat", 0, 2);
            }
        }

    }
}
