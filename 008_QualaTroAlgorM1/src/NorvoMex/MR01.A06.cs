/*
 * Decides whether the current record may still be edited. It reads eight ids from the record, runs
 * a server-side validation function, and then checks a chain of blocking conditions. Each failed
 * condition shows a message box and sets result to false. Most checks return straight away. The
 * first check and the final database-specific check do not return, so several messages can appear
 * in one call.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MR01 : AlgorBase
    {
        public void A06()
        {
            // TId indexes follow the argument order here: TId[4] is id_mg_sprzedaz, TId[6] is
            // id_ks_faz and TId[7] is id.
            TId = ReadField2("id_mg_velsavik_mm", "nr_paragonu", "id_ks_kasa_poz", "id_na_zlec_naprawy", "id_mg_sprzedaz", "id_mg_velsavik_zi", "id_ks_faz", "id");
            SqlSetCommand("select mg.valid_insert(:_id::bigint)");
            SqlAddParameterT<long>("_id", TId[7]);
            SqlOpenQuery();
            VAL = ReadSelect();
            // Any non-empty text from mg.valid_insert is shown as the reason. Because there is no
            // return, the checks below still run.
            if (!IsEmpty(VAL[0]))
            {
                ShowM(VAL[0], "Magazyn", 0, 3);
                result = false;

            }
            if (TId[0] > 0)
            {
                ShowM("Po utworzeniu dokumentu MM nie można poprawiać!", "Magazyn", 0, 3);
                result = false;
                return;

            }
            if (TId[1] > 0)
            {
                ShowM("Po wydrukowaniu paragonu nie można poprawiać!", "Magazyn", 0, 3);
                result = false;
                return;

            }
            if (TId[2] > 0)
            {
                ShowM("Po wykonaniu zapłaty do kasy nie można poprawiać!", "Magazyn", 0, 3);
                result = false;
                return;

            }
            // This blocks only when both ids are set. A value in only one of them passes this
            // check.
            if (TId[3] > 0 && TId[4] > 0)
            {
                ShowM("Wystawiono fakturę do zlecenia naprawy nie można poprawiać!", "Magazyn", 0, 3);
                result = false;
                return;

            }
            if (TId[5] > 0)
            {
                ShowM("Po utworzeniu dokumentu ZI nie można poprawiać!", "Magazyn", 0, 3);
                result = false;
                return;

            }
            // This test uses != 0, while the other id checks use > 0.
            if (TId[4] != 0)
            {
                SqlSetCommand("select coalesce(bloka,false) from mg_sprzedaz where id=:id_s");
                SqlAddParameterT<long>("id_s", TId[4]);
                SqlOpenQuery();
                TSB = ReadSelect();
                // coalesce turns a null bloka into false, so such a sale is not treated as
                // blocked.
                if (TSB[0])
                {
                    ShowM("Dokument należy do zablokowanej faktury!", "Magazyn", 0, 3);

                    result = false;
                    return;

                }
                SqlSetCommand("select d.id from mg_sprzedaz s join ks_dekret d on d.id_mg_sprzedaz=s.id  where s.id=:id_s");
                SqlAddParameterT<long>("id_s", TId[4]);
                SqlOpenQuery();
                TSK = ReadSelect();
                // Only the existence of a ks_dekret row for the sale matters. TSK's values are not
                // read here.
                if (IsSelect)
                {
                    ShowM("Dokument należy do zaksięgowanej  faktury!", "Magazyn", 0, 3);

                    result = false;
                    return;

                }
            }
            if (TId[6] > 0)
            {
                SqlSetCommand("SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id = :_id_ks_faz");
                SqlAddParameterT<long>("_id_ks_faz", TId[6]);
                SqlOpenQuery();
                TBlok = ReadSelect();
                // Both parts must hold: bloka_dekr true and a non-empty d_ksieg. For example, true
                // with an empty d_ksieg gives a = 0 and passes.
                a = (!IsEmpty(TBlok[1]) && TBlok[0] == true) ? 1 : 0;
                if (a == 1)
                {
                    ShowM("Nie można poprawiać dokumentu PZ. Faktura zadekretowana.", "Zakup", 0, 2);

                    result = false;
                    return;

                }
            }
            // Both values are cast to text so they can be compared with the string literals below.
            SqlSetCommand("SELECT current_database()::text, (select setting from pg_settings where name='port')::text");

            SqlOpenQuery();
            BAZA = ReadSelect();
            // The extra status check runs only when the database name and port both match this
            // fixed pair.
            if (BAZA[0] == "edenz_kraty_p" && BAZA[1] == "25432")
            {

                SqlSetCommand("SELECT kraty.status_ks_faz(:_id_mg_velsavik::bigint)");
                SqlAddParameterT<long>("_id_mg_velsavik", TId[7]);
                SqlOpenQuery();
                TBlok = ReadSelect();
                if (IsSelect)
                {
                    // Any non-empty status from kraty.status_ks_faz blocks editing.
                    if (!IsEmpty(TBlok[0]))
                    {
                        ShowM("Nie można poprawiać dokumentu PZ. Faktura zadekretowana.", "Magazyn", 0, 2);
                        result = false;

                    }
                }
            }
        }

    }
}
