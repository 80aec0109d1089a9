/*
 * Imports spreadsheet rows into the lines of one purchase invoice. It reads the invoice id and
 * accounting period, then stops if the month is archived or the invoice is already posted. It asks
 * whether to delete the existing lines, then loads the spreadsheet into a staging table. Finally
 * it calls a database function whose non-empty text result is shown as a message.
 */
namespace QualaTro.Algor.F1.ExcelFlota
{
    public class ORLEN : AlgorBase
    {
        /// <summary>
        /// Odczyt orlen z pliku
        /// </summary>
        public void A00()
        {
            // Field order sets the indexes below: T[0] is the invoice id, and T[1] to T[3] are
            // year, month and books, passed as short.
            T = ReadFieldMaster(
                "id", "rok_kal", "mc_kal", "ksiegi");
            SqlSetCommand
                (@" SELECT rmkal_archiw_dop('F1'::text, :_rok_kal::smallint, :_mc_kal::smallint, :_ksiegi::smallint, "
               + @"current_user::text) ");
            SqlAddParameterT<short>("_rok_kal", T[1]);
            SqlAddParameterT<short>("_mc_kal", T[2]);
            SqlAddParameterT<short>("_ksiegi", T[3]);
            SqlOpenQuery(); TN = ReadSelect();
            // A true first column means the period is archived, so nothing is deleted or loaded.
            if (TN[0])
            {
                ShowM("Miesiąc archiwalny - wczytanie nie nastapi!", "Zakup", 0, 2);
                return;
            }
            // The row count is that of the panel the routine runs on, the invoice's lines, and decides
            // below whether to offer clearing them.
            il = RecCount();
            SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id = :_id");
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenQuery(); TBlok = ReadSelect();
            // Blocks only when a posting date exists and the block flag is true; a flag without a
            // date lets the import continue.
            a = (!IsEmpty(TBlok[1]) && TBlok[0] == true) ? 1 : 0;
            if (a == 1)
            {
                ShowM("Faktura zadekretowana. Funkcja nieaktywna.", "Zakup", 0, 0);
                return;
            }
            if (il > 0)
            {
                kom = ShowM("Czy skasować istniejące pozycje w fakturze zakupowej?", "Zakupu", 4, 1);
                // Any answer other than 6 keeps the existing lines before the import runs.
                if (kom == 6)
                {
                    SqlSetCommand(@" DELETE FROM ks_faz_poz WHERE id_ks_faz = :_id");
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlOpenQuery(); GridRefresh("ZAR01SPEC");
                }
            }
            // Fills my_tabela from the spreadsheet, using dates in yyyy-MM-dd form, before the
            // database function is called.
            XlsToPg("", 0, "my_tabela", "yyyy-MM-dd", 4, false, "");
            SqlSetCommand(@" SELECT modulf1.orlen(:_id :: bigint)");
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenQuery(); Rej = ReadSelect();
            // An empty string means success, and only then is the lines grid refreshed.
            if ((Rej[0]) != "")
            {
                ShowM(Rej[0], "Zakup", 0, 2);
            }
            else
            {
                GridRefresh("ZAR01SPEC");
                ShowM("Wczytanie zakończone", "Zakup", 0, 0);
            }
        }
    }
}
