/*
 * Prompts for a date, defaulting to the database's current date, and passes it with the chosen
 * HR30B row id to kadry.ppk_wypisz, then refreshes the HR30B grids and shows any non-empty message
 * returned.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry
{
    public class BHR30BWYP : AlgorBase
    {
        #region Public Methods

        public void A00()
        {
            T = ReadField("id");
            st = GridSelRow("HR30B");
            // When no HR30B row is selected, the first value of the record's "id" field is used
            // instead.
            if (IsEmpty(st))
                st = ToString(T[0]);
            SqlSetCommand(" SELECT now()::date ");
            SqlOpenQuery();
            TData = ReadSelect();
            data = TData[0];
            data = MyInputBox("DateTimePicker", "Wprowadź datę wypisu", ToString(data), "");
            // Cancelling or clearing the picker stops before anything is sent to the database.
            if (data == "Cancel") return;
            if (IsEmpty(data)) return;
            data = ToDateTime(data);
            SqlSetCommand("select kadry.ppk_wypisz(:_id :: text,:_data :: text)");
            SqlAddParameterT<string>("_id", st);
            SqlAddParameterT<string>("_data", data);
            SqlOpenQuery();
            KOM = ReadSelect();
            GridRefresh("HR30B", st);
            GridRefresh("HR30B1A");
            GridRefresh("HR30B1B");
            GridRefresh("HR30B1C");
            if (KOM[0] != "") ShowM(KOM[0], "Komunikat", 0, 2);
        }
        #endregion Public Methods
    } // end of class
} // end of namespace
