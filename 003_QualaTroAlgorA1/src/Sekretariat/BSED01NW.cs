/*
 * Sends a message through a database function. It takes the recipient, subject and body from the
 * form and the current SED01 row id, asks for confirmation, runs the query and then refreshes the
 * SED01 grid.
 */
namespace QualaTro.Algor.A1.Sekretariat
{
    public class BSED01NW : AlgorBase
    {
        public void A00()
        {
            var wRejestrDo = GetValue("dziennik_do");
            var wTemat = GetValue("temat");
            var wTresc = GetValue("tresc");

            _id = GetToolStripValue("SED01", "SED01_id_se_dziennik");

            // An empty recipient ends here with a notice; subject and body are not checked.
            if (IsEmpty(wRejestrDo))
            {
                ShowM("Brak  adresata", "Komunikat", 0, 2);
                return;
            }

            k = ShowM("Czy wysłać wiadomość ?", "Komunikat", 4, 2);
                
            // Only a ShowM result of 6 runs the send; any other answer returns without change.
            if ((k == 6))
            {
                SqlSetCommand(" SELECT iksys.sekretariat_wyslij_nowa(:_id::bigint,:_dziennik_do::character varying,:_temat::character varying,:_tresc::character varying) ");
                SqlAddParameterT<long>("_id", _id);
                SqlAddParameter<string>("_dziennik_do", wRejestrDo);
                SqlAddParameterT<string>("_temat", wTemat);
                SqlAddParameterT<string>("_tresc", wTresc);
                SqlOpenQuery();
                S = (object[])ReadSelect();

                // The grid is reloaded only after the query has run.
                GridRefresh("SED01");
            }
        }
    }
}
