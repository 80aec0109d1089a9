/*
 * Checks whether a stock document may still be edited, showing a message and setting result to
 * false for each blocking condition it finds. It first runs the "COMBOSUB" step, then reads eight
 * linked ids of the current record and checks them in turn. Later steps query the invoice and sale
 * tables and return at the first block they find.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MR01SPEC : AlgorBase
    {
        public void A06()
        {
            var tmpV = "COMBOSUB";
            var tmpSpecKey = 3;
            RunAlgor(tmpV, tmpSpecKey);
            // Each TId index matches the position of its field name in this array, so reordering
            // the array changes which check reads which field; index 7 is the record's own id.
            TId = ReadFieldMaster2(new[] { "id_mg_velsavik_mm", "nr_paragonu", "id_ks_kasa_poz", "id_na_zlec_naprawy", "id_ks_faz", "id_mg_sprzedaz", "id_mg_velsavik_zi", "id" });
            // These first checks do not return, so several messages can be shown one after
            // another.
            if (TId[0] > 0)
            { ShowM("Po utworzeniu dokumentu MM nie można poprawiać!", "Magazyn"); result = false; }
            if (TId[1] > 0)
            { ShowM("Po wydrukowaniu paragonu nie można poprawiać!", "Magazyn"); result = false; }
            if (TId[2] > 0)
            { ShowM("Po wykonaniu zapłaty do kasy nie można poprawiać", "Magazyn"); result = false; }
            if (TId[3] > 0 && TId[5] > 0) //          если документ RK & связан с заказом, то  дальше ошибка
            { ShowM("Wystawiono fakturę do zlecenia naprawy nie można poprawiać!", "Magazyn"); result = false; }
            if (TId[6] > 0)
            { ShowM("Po utworzeniu dokumentu ZI nie można poprawiać!", "Magazyn"); result = false; }

            SqlSetCommand(" SELECT current_database()::text, (select setting FROM pg_settings where name='port')::text ");
            SqlOpenQuery();
            BAZA = ReadSelect();
            // The status function is only called when connected to this exact database name and
            // port.
            if (BAZA[0] == "edenz_kraty_p" && BAZA[1] == "25432")
            {
                SqlSetCommand("SELECT kraty.status_ks_faz(:_id_mg_velsavik :: bigint)");
                SqlAddParameterT<long>("_id_mg_velsavik", TId[7]);
                SqlOpenQuery();
                TBlok = ReadSelect();
                if (IsSelect)
                {
                    if (!IsEmpty(TBlok[0]))
                    {
                        ShowM("Nie można dodawać pozycji do PZ. Faktura zadekretowana.", "Zakup", 0, 2); result = false;
                    }
                }
            }
            if (TId[4] > 0)
            {
                SqlSetCommand("SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id = :_id_ks_faz");
                SqlAddParameterT<long>("_id_ks_faz", TId[4]);
                SqlOpenQuery();
                TBlok = ReadSelect();
                // a is 1 only when a posting date is present and bloka_dekr is true; for example,
                // a date with a false flag gives 0 and the checks continue.
                a = (!IsEmpty(TBlok[1]) && TBlok[0] == true) ? 1 : 0;
                if (a == 1)
                {
                    ShowM("Nie można poprawiać pozycji PZ. Faktura zadekretowana.", "Zakup", 0, 2); result = false;
                    return;
                }
            }
            if (TId[5] != 0)
            {
                SqlSetCommand(" SELECT coalesce(bloka,false) FROM mg_sprzedaz WHERE id = :id_s ");
                SqlAddParameterT<long>("id_s", TId[5]);
                SqlOpenQuery();
                TSB = ReadSelect();
                if ((bool)TSB[0])
                {
                    ShowM("Dokument należy do zablokowanej faktury!", "Magazyn"); result = false;
                    return;
                }
                // Any ks_dekret row linked to the sale is enough to block, since IsSelect only
                // tells whether a row came back.
                SqlSetCommand(" SELECT d.id FROM mg_sprzedaz s JOIN ks_dekret d ON d.id_mg_sprzedaz = s.id WHERE s.id = :id_s ");
                SqlAddParameterT<long>("id_s", TId[5]);
                SqlOpenQuery();
                TSK = ReadSelect();
                if (IsSelect)
                {
                    ShowM("Dokument należy do zaksięgowanej faktury!", "Magazyn"); result = false;
                    return;
                }

            }
        }
    }

}
