/*
 * Asks the user to confirm creating location-change documents, then reads nine form values and
 * passes them as a text array to wyp.dokumenty_seryjnie twice. The first call, with 0, returns a
 * message that either stops the process or becomes a second confirmation. The second call, with 1,
 * returns a message that is shown as the final result.
 */
namespace QualaTro.Algor.W1.WpFunkcje
{
    using EB = QualaTro.Algor;
    using EE = QualaTro.Enums;

    public class BWF07O : EB.AlgorBase
    {
        public void A00()
        {
            k = ShowM("Czy utworzyć dokumenty zmiany miejsca?", "Środki trwałe", (int) EE.MessageBoxButtons.YesNo, (int) EE.MessageBoxIcon.Question);
            
            // Any prompt result other than 6 ends the method without touching the database.
            if (k == 6)
            {
                string pusty = "";
                string dataDowodu = GetValue("d_dowodu");
                string idRejestru = GetValue("id_wp_rejestry");
                string idOsoby = GetValue("id_wp_osoby");
                string idMiejsca = GetValue("id_wp_miejsca");
                string idOsobyA = GetValue("id_wp_osoby_a");
                string idMiejscaA = GetValue("id_wp_miejsca_a");
                string numery = GetValue("numery");
                string uwagi = GetValue("uwagi");

                // Array position carries meaning, so parameters a1 to a9 must stay in this order
                // and match the list in the second call.
                SqlSetCommand("select * from wyp.dokumenty_seryjnie(0::int,array[:a1::text,:a2::text,:a3::text,:a4::text,:a5::text,:a6::text,:a7::text,:a8::text,:a9::text] :: text[])");
                SqlAddParameterT<string>("a1", pusty);
                SqlAddParameterT<string>("a2", dataDowodu);
                SqlAddParameterT<string>("a3", idRejestru);
                SqlAddParameterT<string>("a4", idOsoby);
                SqlAddParameterT<string>("a5", idMiejsca);
                SqlAddParameterT<string>("a6", idOsobyA);
                SqlAddParameterT<string>("a7", idMiejscaA);
                SqlAddParameterT<string>("a8", numery);
                SqlAddParameterT<string>("a9", uwagi);
                SqlOpenQuery(3);
                // Only the first element of the row read back is used, as the message text.
                KOM = (object[]) ReadSelect(3);
                
                // A message containing UWAGA is shown and the method returns, so the second call
                // never runs. Otherwise the same message becomes a Yes/No question whose result
                // overwrites k.
                if (Contains(KOM[0], "UWAGA"))
                {
                	ShowM(KOM[0], "Komunikat", (int) EE.MessageBoxButtons.OK, (int) EE.MessageBoxIcon.Information);
                	return;
                }
                else
                //SYGNALIZACJA INFORMACJI
		            k = ShowM(KOM[0], "Wyposażenie", (int) EE.MessageBoxButtons.YesNo, (int) EE.MessageBoxIcon.Question);
            
                if (k == 6)
	            {
	            	// Same argument array as the first call, with only the leading integer changed
	            	// to 1.
	            	SqlSetCommand("select * from wyp.dokumenty_seryjnie(1::int,array[:a1::text,:a2::text,:a3::text,:a4::text,:a5::text,:a6::text,:a7::text,:a8::text,:a9::text] :: text[])");
		            SqlAddParameterT<string>("a1", pusty);
		            SqlAddParameterT<string>("a2", dataDowodu);
		            SqlAddParameterT<string>("a3", idRejestru);
		            SqlAddParameterT<string>("a4", idOsoby);
		            SqlAddParameterT<string>("a5", idMiejsca);
		            SqlAddParameterT<string>("a6", idOsobyA);
		            SqlAddParameterT<string>("a7", idMiejscaA);
		            SqlAddParameterT<string>("a8", numery);
		            SqlAddParameterT<string>("a9", uwagi);
		            
		            SqlOpenQuery(4);
					KOM = (object[]) ReadSelect(4);
					
					// The second call's message is only displayed; nothing else is done with it.
					ShowM(KOM[0], "Komunikat", (int) EE.MessageBoxButtons.OK, (int) EE.MessageBoxIcon.None);
					}
            }
        }
    }
}
