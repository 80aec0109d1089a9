/*
 * Runs the database function st.dokumenty_seryjnie in two passes, each guarded by a prompt. A00
 * reads eleven form values, calls the function with 0 as its first argument and shows the first
 * value it returns. If that text contains "UWAGA", it is shown as a notice and nothing more runs.
 * Otherwise the same text becomes a question, and only if ShowM returns 6 is the function called
 * again with 1 and the same parameters, and that result is shown.
 */
using System.Linq;

//ALGOR
//-----------

namespace QualaTro.Algor.S1.Srodki
{
    public class BTF07O : AlgorBase
    {

        public void A00()
        {
            // Nothing is read or sent to the database unless ShowM returns 6; any other result
            // ends A00 here.
            k = ShowM("Czy utworzyć dokumenty dokumenty ?", "Środki trwałe", 4, 1);
            if (k == 6)
            {
                // Each value is read once and reused for both calls, so the second pass gets
                // exactly the inputs behind the message the user confirmed.
                string id_st_typdow = GetValue("id_st_typdow");
                string d_dowodu = GetValue("d_dowodu");
                string id_st_rodzs = GetValue("id_st_rodzs");
                string id_st_dzial = GetValue("id_st_dzial");
                string id_st_miejsce = GetValue("id_st_miejsce");
                string id_st_osoba = GetValue("id_st_osoba");
                string id_st_dzial_a = GetValue("id_st_dzial_a");
                string id_st_miejsce_a = GetValue("id_st_miejsce_a");
                string id_st_osoba_a = GetValue("id_st_osoba_a");
                string numery = GetValue("numery");
                string uwagi = GetValue("uwagi");

                // The eleven parameters fill a text array in the order a1 to a9, _a10, _a11, so
                // the function receives them by position, not by name.
                SqlSetCommand("select * from st.dokumenty_seryjnie(0::int,array[:a1::text,:a2::text,:a3::text,:a4::text,:a5::text,:a6::text,:a7::text,:a8::text,:a9::text,:_a10::text,:_a11::text] :: text[])", 0);
                SqlAddParameterT<string>("a1", id_st_typdow);
                SqlAddParameterT<string>("a2", d_dowodu);
                SqlAddParameterT<string>("a3", id_st_rodzs);
                SqlAddParameterT<string>("a4", id_st_dzial);
                SqlAddParameterT<string>("a5", id_st_miejsce);
                SqlAddParameterT<string>("a6", id_st_osoba);
                SqlAddParameterT<string>("a7", id_st_dzial_a);
                SqlAddParameterT<string>("a8", id_st_miejsce_a);
                SqlAddParameterT<string>("a9", id_st_osoba_a);
                SqlAddParameterT<string>("_a10", numery);
                SqlAddParameterT<string>("_a11", uwagi);

                // Query slot 3 is opened and then read by ReadSelect with the same number; KOM[0]
                // holds the message tested below.
                SqlOpenQuery(3);
                KOM = (object[])ReadSelect(3);
                // A message containing "UWAGA" ends the process after it is shown, so the call
                // with 1 never runs for these inputs.
                if (Contains(KOM[0], "UWAGA"))
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }
                else
                {

                    k = ShowM(KOM[0], "Środki trwałe", 4, 1);
                    if (k == 6)

                    {
                        // Same command as the first pass except that the first argument is 1, so
                        // both parameter lists must be kept identical.
                        SqlSetCommand("select * from st.dokumenty_seryjnie(1::int,array[:a1::text,:a2::text,:a3::text,:a4::text,:a5::text,:a6::text,:a7::text,:a8::text,:a9::text,:_a10::text,:_a11::text] :: text[])", 0);
                        SqlAddParameterT<string>("a1", id_st_typdow);
                        SqlAddParameterT<string>("a2", d_dowodu);
                        SqlAddParameterT<string>("a3", id_st_rodzs);
                        SqlAddParameterT<string>("a4", id_st_dzial);
                        SqlAddParameterT<string>("a5", id_st_miejsce);
                        SqlAddParameterT<string>("a6", id_st_osoba);
                        SqlAddParameterT<string>("a7", id_st_dzial_a);
                        SqlAddParameterT<string>("a8", id_st_miejsce_a);
                        SqlAddParameterT<string>("a9", id_st_osoba_a);
                        SqlAddParameterT<string>("_a10", numery);
                        SqlAddParameterT<string>("_a11", uwagi);
                        // Slot 4 keeps this result apart from the first pass in slot 3.
                        SqlOpenQuery(4);
                        KOM = (object[])ReadSelect(4);
                        ShowM(KOM[0], "Komunikat", 0, 0);
                    }
                }
            }
        }
    }
}
