/*
 * Copies a chosen user's permissions to other databases through a server function, but only on a
 * PostgreSQL server whose port is 5432 and after the user confirms.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{
    public partial class BMAE09AU : AlgorBase
    {
        public void A08()
        {
            // Returns true only when the port setting is 5432; otherwise the method stops.
            SqlSetCommand(" select setting='5432' from pg_settings where name='port' ");
            SqlOpenQuery();
            T = ReadSelect();
            if (T[0] == false)
            {
                ShowM("Na tej bazie nie można uruchamiać funckji\n To nie jest HYDRONET", "Administracja");
                return;
            }

            _id_user = ReadCombo("CBUPRAWUSER");
            SqlSetCommand("SELECT real_name FROM iksys.users WHERE id=:_id");
            SqlAddParameterT<long>("_id", _id_user);
            SqlOpenQuery();
            USER = ReadSelect();
            k = ShowM("Czy chcesz przekopiować uprawnienia " + USER[0] + " na bazy HYDRONET ?", "Administracja", 4, 1);
            // Continues only when ShowM returns 6; any other answer changes nothing.
            if (k == 6)
            {
                w = "B|C|G|K|L|P|R|S|W|V|Y|Z";
                w = MyInputBox(
                    "TextBox",
                    "Wpisz literę bazy A|B|C ",
                    w,
                    "");
                // Cancel aborts; an empty entry skips the copy without a message.
                if (w == "Cancel")
                {
                    return;
                }
                if (!IsEmpty(w))
                {
                    // Explicit casts make the function resolve with bigint and text arguments.
                    SqlSetCommand(
                        " select iksys.uprawnienia_przepisz_oddzial(:_id :: bigint,:_oddz :: text)");
                    SqlAddParameterT<long>("_id", _id_user);
                    SqlAddParameterT<string>("_oddz", w);
                    SqlOpenQuery();
                    KOM = ReadSelect();
                    // Shows the function's first returned value.
                    ShowM(KOM[0], "Administracja");
                }
            }
        }
    }
}
