/*
 * Decides whether new positions may still be added to the current warehouse record. It reads
 * linked ids from the master fields, then queries PostgreSQL for the state of related documents.
 * Each blocking condition shows a message and sets result to false. The earlier checks keep
 * running, so several messages can appear, while the two sale-document checks at the end return at
 * once.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using System.Data.SqlClient;
using System.Drawing.Imaging;

namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MR01SPEC : AlgorBase
    {
        public void A04()
        {
            // TId follows the order of this name array, so TId[0] is id_mg_velsavik_mm, TId[5] is
            // id, TId[8] is id_mg_sprzedaz and TId[9] is id_mg_velsavik_zi; reordering the names
            // shifts every index used below.
            TId = ReadFieldMaster2(new string[] { "id_mg_velsavik_mm", "nr_paragonu", "osoba_print", "time_print", "id_ks_kasa_poz", "id", "id_na_zlec_naprawy", "id_ks_faz", "id_mg_sprzedaz", "id_mg_velsavik_zi" });
            if (TId[0] > 0)
            {
                ShowM("Po utworzeniu dokumentu MM nie można dodawać!", "Magazyn", 0, 3);
                result = false;
            }
            if (TId[1] > 0)
            {
                ShowM("Po wydrukowaniu paragonu nie można dodawać!", "Magazyn", 0, 3);
                result = false;
            }
            if (TId[4] > 0)
            {
                ShowM("Po wykonaniu zaplaty do kasy nie można dodawać!", "Magazyn", 0, 3);
                result = false;
            }
            // Both the repair-order link and the sale link must be set; a repair order without a
            // sale id passes this check.
            if (TId[6] > 0 && TId[8] > 0)
            {
                ShowM("Wystawiono fakturę do zlecenia naprawy nie można dodawać!", "Magazyn", 0, 3);
                result = false;
            }

            if (TId[9] > 0)
            {
                ShowM("Po utworzeniu dokumentu ZI nie można dodawać!", "Magazyn", 0, 3);
                result = false;
            }

            // Reads the connected database name and server port as text so they can be compared
            // with fixed strings.
            SqlSetCommand(" SELECT current_database()::text, (select setting FROM pg_settings where name='port')::text ");
            SqlOpenQuery(0);
            BAZA = ReadSelect(0);

            if (BAZA[0] == "edenz_kraty_p" && BAZA[1] == "25432")
            {
                // Runs only for that one database and port pair; any non-empty returned status
                // blocks the addition.
                SqlSetCommand("SELECT kraty.status_ks_faz(:_id_mg_velsavik :: bigint)");
                    SqlAddParameterT<long>("_id_mg_velsavik", TId[5]);
                SqlOpenQuery(0);
                TBlok = ReadSelect(0);
                if (IsSelect)
                {
                    if (!IsEmpty(TBlok[0]))
                    {
                        ShowM("Nie można dodawać pozycji do PZ. Faktura zadekretowana.", "Zakup", 0, 2);
                        result = false;
                    }
                }
            }

            if (TId[7] > 0)
            {
                SqlSetCommand("SELECT bloka_dekr, d_ksieg, anul FROM ks_faz WHERE id = :_id");
                    SqlAddParameterT<long>("_id", TId[7]);
                SqlOpenQuery(0);
                TBlok = ReadSelect(0);
                // Blocks only when d_ksieg has a value and bloka_dekr is true; for example,
                // bloka_dekr true with an empty d_ksieg gives a = 0.
                a = (!IsEmpty(TBlok[1]) && TBlok[0] == true) ? 1 : 0;
                if (a == 1)
                {
                    ShowM("Nie można dodawać pozycji do PZ. Faktura zadekretowana.", "Zakup", 0, 2);
                    result = false;
                }
            }

            if (TId[8] != 0)
            {
                // coalesce turns a null lock flag into false, so TSB[0] can be tested directly as
                // a condition.
                SqlSetCommand(" SELECT coalesce(bloka,false) FROM mg_sprzedaz WHERE id = :id_s ");
                    SqlAddParameterT<long>("id_s", TId[8]);
                    SqlOpenQuery(0);
                    TSB = ReadSelect(0);
	            if (TSB[0])
	            {
	                ShowM("Dokument należy do zablokowanej faktury!", "Magazyn", 0, 3);
	                result = false;
	                return;
	            }
                // The outcome depends only on IsSelect after this join; the returned id is not
                // read further.
                SqlSetCommand(" SELECT d.id FROM mg_sprzedaz s JOIN ks_dekret d ON d.id_mg_sprzedaz = s.id WHERE s.id = :id_s ");
                    SqlAddParameterT<long>("id_s", TId[8]);
                SqlOpenQuery(0);
                TSK = ReadSelect(0);
                if (IsSelect)
                {
	                ShowM("Dokument należy do zaksięgowanej  faktury!", "Magazyn", 0, 3);
	                result = false;
	                return;
	            }
            }
        }
    }
}
