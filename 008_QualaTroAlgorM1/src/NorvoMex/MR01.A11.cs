/*
 * Checks whether a warehouse document record may be deleted, showing a message and setting result
 * to false for each condition that blocks deletion. Field values are read once into TId and then
 * checked in order: a database validation function, linked documents, booked invoices, a prompt
 * for a print reason, and finally the linked sales invoice. Most checks return at once. The
 * validation message, the database-specific invoice check and the reason prompt only clear result,
 * so the later checks still run.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex {
    public partial class MR01 : AlgorBase {

        public void A11() {
            // Indexes follow this name order, so TId[4] is the record id used by most queries and
            // TId[2] is the print person.
            TId = ReadField2(new string[] { "id_mg_velsavik_mm", "nr_paragonu", "osoba_print", "time_print", "id",
                             "id_ks_kasa_poz", "id_na_zlec_naprawy", "id_mg_sprzedaz", "id_mg_velsavik_zi", "id_ks_faz" }
            );
            // A non-empty text returned by this function is treated as an error message and shown.
            SqlSetCommand("select mg.valid_insert(:_id::bigint)");
            SqlAddParameterT<Int64>("_id", TId[4]);

            SqlOpenQuery();
            VAL = ReadSelect();
            if (!IsEmpty(VAL[0])) {
                ShowM(VAL[0], "Magazyn", 0, 3);
                result = false;
            }
            // Each linked document checked from here on blocks deletion and ends the method.
            if (TId[0] > 0) {
                ShowM("Po utworzeniu dokumentu MM nie można kasować!", "Magazyn", 0, 3);
                result = false;
                return;
            }
            if (TId[1] > 0) {
                ShowM("Po wydrukowaniu paragonu nie można kasować!", "Magazyn", 0, 3);
                result = false;
                return;
            }
            if (TId[5] > 0) {
                ShowM("Po wykonaniu zapłaty do kasy nie można kasować!", "Magazyn", 0, 3);
                result = false;
                return;
            }
            // Deletion is blocked only when both a repair order and a sales document are linked;
            // either one alone passes.
            if (TId[6] > 0 && TId[7] > 0) {
                ShowM("Wystawiono fakturę do zlecenia naprawy nie można kasować!", "Magazyn", 0, 3);
                result = false;
                return;
            }
            if (TId[8] > 0) {
                ShowM("Po utworzeniu dokumentu ZI nie można kasować!", "Magazyn", 0, 3);
                result = false;
                return;
            }
            if (TId[9] > 0) {
                SqlSetCommand("SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id = :_id_ks_faz");
                SqlAddParameterT<Int64>("_id_ks_faz", TId[9]);
                SqlOpenQuery();
                TBlok = ReadSelect();
                // Blocked only when the booking date is present and the lock flag is true; for
                // example, a true flag with an empty date gives a = 0.
                a = (!IsEmpty(TBlok[1]) && TBlok[0] == true) ? 1 : 0;
                if (a == 1) {
                    ShowM("Nie można kasować dokumentu PZ. Faktura zadekretowana.", "Zakup", 0, 2);
                    result = false;
                    return;
                }
            }

            SqlSetCommand(" SELECT current_database()::text, (select setting FROM pg_settings where name='port')::text ");
            SqlOpenQuery();
            BAZA = ReadSelect();
            // This extra invoice status check runs only on the database whose name and port match
            // these fixed values.
            if (BAZA[0] == "edenz_kraty_p" && BAZA[1] == "25432") {
                SqlSetCommand("SELECT kraty.status_ks_faz(:_id_mg_velsavik :: bigint)");
                SqlAddParameterT<Int64>("_id_mg_velsavik", TId[4]);
                SqlOpenQuery();
                TBlok = ReadSelect();
                if (IsSelect) {
                    if (!IsEmpty(TBlok[0])) {
                        ShowM("Nie można usuwać dokumentu PZ. Faktura zadekretowana.", "Zakup", 0, 2);
                        result = false;
                    }
                }
            }
            // A non-empty print person means the document was printed, so a reason for deletion is
            // required.
            if (Length(TId[2]) > 0) {
                p = "";
                p = MyInputBox("TextBox", "Dokument był już wydrukowany! \nWprowadź przyczynę kasowania rekordu. \nAnuluj spowoduje wycofanie zmian", p, "");
                if (p == "Cancel") {
                    result = false;
                } else if (Length(p) < 8) {
                    ShowM("Nie można zapisać bez podania przyczyny!", "Magazyn", 0, 2);
                    result = false;
                } else {
                    // The reason is stored only on the open archive row, the one with no enddate.
                    SqlSetCommand(" UPDATE mg_velsavik_arch SET powod=:pp WHERE id=:idd AND enddate is null ");
                    SqlAddParameter("pp", p);
                    SqlAddParameterT<Int64>("idd", TId[4]);
                    SqlOpenDml();
                }
            }


            SqlSetCommand(" SELECT exists (SELECT 1 FROM mg_velsavik_pozycje where id_mg_velsavik =:_id) ");
            SqlAddParameterT<Int64>("_id", TId[4]);
            SqlOpenQuery();
            TSB = ReadSelect();
            // The sales invoice checks apply only when the document has positions and a linked
            // sales document.
            if (TSB[0]) {
                if (TId[7] != 0) {
                    SqlSetCommand(" SELECT coalesce(bloka,false) FROM mg_sprzedaz  WHERE id=:id_s ");
                    SqlAddParameterT<Int64>("id_s", TId[7]); // id документа реализации (уже созданного)
                    SqlOpenQuery();
                    TSB = ReadSelect();
                    if (TSB[0]) {
                        ShowM("Dokument należy do zablokowanej faktury!", "Magazyn", 0, 3);
                        result = false;
                        return;
                    }
                    SqlSetCommand(" SELECT d.id FROM mg_sprzedaz s join ks_dekret d on d.id_mg_sprzedaz=s.id  WHERE s.id=:id_s ");
                    SqlAddParameterT<Int64>("id_s", TId[7]); // id документа реализации (уже созданного)
                    SqlOpenQuery();
                    TSK = ReadSelect();
                    // A row found here means the sales invoice already has a ledger entry.
                    if (IsSelect) {
                        ShowM("Dokument należy do zaksięgowanej faktury!", "Magazyn", 0, 3);
                        result = false;
                        return;
                    }
                }
            }
        }
    }
}
