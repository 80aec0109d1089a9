/*
 * Posts the selected record using its id, number and settlement date. It stops when the id is
 * empty or the settlement date is missing, then asks the operator to confirm and pick a posting
 * date. It then calls the database function, shows any message it returns and refreshes the
 * related grid, counters and form.
 */
using System;

namespace QualaTro.Algor.P1.Kadry
{
    public class BHR20KSK : AlgorBase
    {
        public void A00()
        {
            T = (object[])ReadField("id", "numer", "data_rozliczenia");

            if (!IsEmpty(T[0]))
            {
                // Posting needs a settlement date, which also becomes the default value in the
                // date picker below.
                if (IsEmpty(T[2]))
                {
                    ShowM("Delegacja jest nierozliczona - Brak daty rozliczenia", "Komunikat", 0, 2);
                    return;
                }

                y = ShowM("Czy zaksięgować delegacje " + ToString(T[1]) + "?", "Delegacje", 4, 1);
                if (y == 6) // IDYES
                {
                    // blok wprowadzenia daty delegacji przez operatora
                    data = MyInputBox("DateTimePicker", "Wprowadź datę księgowania", ToString(T[2]), "");

                    // jeżeli operator wybierze przycisk Cancel lub nie poda daty - koniec
                    if (data == "Cancel" || IsEmpty(data))
                    {
                        return;
                    }
                    // parametry  1:wyczyść kontrahentów    0: nie porządkuj kontrhentów
                    // id, 1, '2022-01-01'
                    SqlSetCommand("SELECT kadry.delegacje_ksieguj(:_id::bigint,1::int, :_data::date)", 0);
                    // The parameter names and types match the casts in the SQL text.
                    SqlAddParameterT<long>("_id", T[0]);

                    SqlAddParameterT<DateTime>("_data", data);

                    SqlOpenQuery(0);
                    KOM = (object[])ReadSelect(0);
                    // A non-empty first column of the returned row is shown to the operator as a
                    // message.
                    if (KOM[0] != "")
                    {
                        ShowM(KOM[0], "Komunikat", 0, 2);
                    }
                    // trzeba odświeżyć baze delegacji
                    GridRefresh("HR20C", T[0]);
                    RefreshCounters("HR20C");

                    GridRefreshMyForm("HR20CDEK");
                }
            }
        }
    }
}
