
/*
 * Takes the selected HR30B row id (or the form's id), asks for a save date defaulting to the
 * database's current date, sends both to kadry.ppk_zapisz, then refreshes the HR30B grids and
 * shows any returned message.
 */
namespace QualaTro.Algor.P1.Kadry
{
    public class BHR30BZAP : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");
            // Nothing runs when the form's id field is empty, even if a grid row is selected.
            if (IsEmpty(T[0]))
            {
                return;
            }

            st = GridSelRow("HR30B");
            if (IsEmpty(st))
            {
                st = ToString(T[0]);
            }

            SqlSetCommand($@" SELECT now()::date ");
            SqlOpenQuery();
            TData = ReadSelect();
            data = TData[0];
            data = MyInputBox("DateTimePicker", "Wprowadź datę zapisu", ToString(data), "");
            // Both a "Cancel" result and an empty entry stop before the database call.
            if (data == "Cancel" || IsEmpty(data))
            {
                return;
            }

            data = ToDateTime(data);
            SqlSetCommand($@"select kadry.ppk_zapisz(:_id :: text,:_data :: text)");
            SqlAddParameterT<string>("_id",st);
            SqlAddParameterT<string>("_data",data);
            SqlOpenQuery();
            KOM = ReadSelect();
            GridRefresh("HR30B", st);
            GridRefresh("HR30B1A");
            GridRefresh("HR30B1B");
            GridRefresh("HR30B1C");
            // An empty first result means there is no message to show.
            if (KOM[0] != "")
            {
                ShowM(KOM[0], "Komunikat", 0, 2);
            }
        }
    }
}
