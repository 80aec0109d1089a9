/*
 * Runs a server-side draw for a user-chosen date. After a yes/no confirmation, it offers the
 * server's current date as the default and passes the chosen date to mg.losowanie.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor.M1;
namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class LOSUJ : AlgorBase
    {
        public void A00()
        {
            k = ShowM("Czy chcesz uruchomić losowanie ?", "Losowanie", 4, 1);
            // 6 is the Windows Yes answer for button style 4; any other answer does nothing.
            if (k == 6)
            {
                SqlSetCommand(" SELECT now()::date ");
                SqlOpenQuery();
                TNow = (object[])ReadSelect();
                data = TNow[0];
                data =
                  MyInputBox("DateTimePicker",
                     "Wprowadź datę losowania", ToString(data), "");
                // A cancelled or cleared picker ends before the draw runs.
                if (data == "Cancel" || IsEmpty(data))
                    return;
                SqlSetCommand(" SELECT mg.losowanie(:_data::date) ");
                SqlAddParameterT<DateTime>("_data", data);
                SqlOpenQuery();
                TWyn = (object[])ReadSelect();
                // 0 means a new draw ran and 1 means one already exists for that date; other
                // values show nothing.
                if (TWyn[0] == 0)
                {
                    ShowM("Losowanie zakończono.", "Losowanie", 0, 0);
                    GridRefresh("SR05");
                }
                else
                    if (TWyn[0] == 1)
                    ShowM("Na podaną datę losowanie już było!", "Losowanie", 0, 2);
            }

        }
    }
}
