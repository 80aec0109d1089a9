/*
 * Asks the user for a date, defaulting to the database server's current date, then passes the
 * selected grid row's id and that date to mg.mg_rejestry_arch, shows any message it returns and
 * refreshes the SA01ADRES grid.
 */
using System;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class BSA01ADR : AlgorBase
    {
        public void A00()
        {
            // Everything below runs only when RecCount returns more than zero.
            il = RecCount();
            if( il > 0 )
            {
                SqlSetCommand(" SELECT now()::date ");
                SqlOpenQuery();
                TNow = (object[])ReadSelect();

                //1. Wprowadzić parametr
                data = MyInputBox("DateTimePicker",
                                    "Wprowadź 'datę obowiązywania do' adresu",
                                    ToString(TNow[0]), "");

                // Cancelling or clearing the input stops before any database call is made.
                if (data == "Cancel" || IsEmpty(data)) return;

                //2. SQLSelect pobranie id z Grida
                T = (object[])ReadField("id");

                //3. SQLExecute wywołanie 
                SqlSetCommand(" SELECT mg.mg_rejestry_arch( :_id::bigint, :_date::date); ");
                SqlAddParameterT<long>("_id", T[0]);
                SqlAddParameterT<DateTime>("_date", data);
                SqlOpenQuery();

                //4. Komunkat o wykonaniu
                TW = (object[])ReadSelect();

                if (TW[0] != "")  ShowM(TW[0], "Komunikat", 0, 0);

                GridRefresh("SA01ADRES");
            }
        }
    }
}
