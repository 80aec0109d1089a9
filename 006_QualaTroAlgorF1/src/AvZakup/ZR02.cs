/*
 * Counts ks_faz rows for the current year, books and person whose d_przekaz is already past, and
 * shows that count as a message; when it is not zero, it clears d_przekaz on those rows so the
 * next run does not count them again.
 */
using System.Linq;


namespace QualaTro.Algor.F1.AvZakup
{
    public class ZR02 : AlgorBase
    {

        public void A00()
        {

            // The count and the update both bind r, k and o, so both statements use the same
            // filter values.
            r = rok;
            k = ksiegi;
            o = osoba;


            s1 = " select count(*) \r\n" +
"                    from ks_faz\r\n" +
"            \t\twhere d_przekaz < now()::timestamp and rok_fak=:_rok and ksiegi=:_ksiegi and osoba_potw=:_osoba\r\n" +
"            \t ";

            SqlSetCommand(s1);
            SqlAddParameterT<short>("_rok", r);
            SqlAddParameterT<short>("_ksiegi", k);
            SqlAddParameterT<string>("_osoba", o);

            SqlOpenQuery(0, null);
            // The count query returns one row, so IL[0] holds the count.
            IL = (object[])ReadSelect(0);

            komunikat = "Masz " + IL[0] + " nowe faktury.";
            if (IL[0] != 0)
            {
                ShowM(komunikat, "Komunikat", 0, 2);
                // Uses the same filter as the count, so only the rows just counted are cleared.
                SqlSetCommand(" UPDATE ks_faz SET d_przekaz = null " +
                                "WHERE d_przekaz < now()::timestamp AND rok_fak=:_rok AND ksiegi=:_ksiegi AND osoba_potw=:_osoba ",
                                0);
                SqlAddParameterT<short>("_rok", r);
                SqlAddParameterT<short>("_ksiegi", k);
                SqlAddParameterT<string>("_osoba", o);
                SqlOpenDml();
            }


        }
    }

}
