/*
 * Validates one accounting entry using the record's debit and credit accounts, the master
 * document's register and VAT date, and the entry's currency fields. Checks run in a fixed order.
 * A failing check shows a message, usually moves focus to the offending cell, sets result to false
 * and returns, so at most one problem is reported per call. Both database queries use the accounts
 * read first: one rejects entries that contain a deposit account, and the other decides whether
 * currency fields are required or forbidden.
 */
using System;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KR01DEK : AlgorBase
    {
        public void A09()
        {
            r = IsNewRecord();
            DN = ReadField("konto_wn", "konto_ma");

            // An entry needs at least one side filled; a one-sided entry passes this check.
            a = IsEmpty(DN[0]) && IsEmpty(DN[1]);  //pusty zapis

            if (a)
            {
                ShowM("Brak konta księgowego", "Komunikat", 0, 2);
                PanelSetCurrentCell("konto_wn");
                result = false;
                return;
            }

            // The deposit-account check runs only when both sides are filled, so a one-sided entry
            // skips it.
            b = !IsEmpty(DN[0]) && !IsEmpty(DN[1]);

            if (b)
            {
                //                                                           00000000011111111112222
                //                                                           12345678901234567890123
                SqlSetCommand(" SELECT ks_lokaty_blokada(:_konto_wn,:_konto_ma)");

                SqlAddParameterT<string>("_konto_wn", DN[0]);
                SqlAddParameterT<string>("_konto_ma", DN[1]);

                SqlOpenQuery();
                TLBloka = ReadSelect();

                // A "1" from the database function means a deposit account is involved, and such
                // accounts must be posted in separate entries.
                if (TLBloka[0] == "1")
                {
                    ShowM("Wystąpiło konto lokat. W celu właściwej obsługi lokat wprowadź konta w odzielnych zapisach.", "Komunikat", 0, 2);
                    result = false;
                    return;
                }
            }

            TM = ReadFieldMaster("id_sl_sd");
            T = ReadField("d_vat", "rok");

            //                                                      00000000011111111112222
            //                                                      12345678901234567890123
            SqlSetCommand(" SELECT coalesce(rej_vat,'T') FROM sl_sd WHERE id = :_id_sl_sd ");

            SqlAddParameterT<long>("_id_sl_sd", TM[0]);

            SqlOpenQuery();
            TT = ReadSelect();

            // A missing register flag is coalesced to 'T', so only an explicit value other than
            // 'T' makes the VAT date mandatory.
            if (TT[0] != "T")
            {
                if (Convert.ToBoolean(IsEmpty(T[0])))
                {
                    ShowM("Dokument należy do rejestru VAT - Uzupełnij pole 'Data vat'", "Komunikat", 0, 2);
                    PanelSetCurrentCell("d_vat");
                    result = false;
                    return;
                }
            }

            WAL = ReadField("id_ks_waluta", "nr_tabeli", "kurs");

            // A plan account matches when its code is a prefix of either entered account, e.g.
            // plan "240" matches entered "240-01". bool_or marks the entry as foreign-currency if
            // any matching plan account for the year is.
            SqlSetCommand(" SELECT bool_or(walutowe) FROM ks_plan_kont WHERE rok=:_rok AND ksiegi=:ksiegi AND (POSITION(konto in :konto1)=1 or POSITION(konto in :konto2)=1);");

            SqlAddParameter("_rok", T[1]);
            SqlAddParameterT<string>("konto1", DN[0]);
            SqlAddParameterT<string>("konto2", DN[1]);

            SqlOpenQuery();
            TT = ReadSelect();


            if (TT[0])
            {
                if (Convert.ToBoolean(IsEmpty(WAL[0])))
                {
                    ShowM("Konto walutowe - uzupełnij symbol waluty", "Komunikat", 0, 2);
                    PanelSetCurrentCell("id_ks_waluta");
                    result = false;
                    return;
                }
                else
                    if (Convert.ToBoolean(IsEmpty(WAL[2])))
                    {
                        ShowM("Konto walutowe - brak kursu", "Komunikat", 0, 2);
                        result = false;
                        return;
                    }
                    else
                    if (WAL[2] != 0)
                    {
                        if (WAL[1] == 0 || IsEmpty(WAL[1]))
                        {
                            ShowM("Konto walutowe - uzupełnij numer tabeli", "Komunikat", 0, 2);
                            PanelSetCurrentCell("nr_tabeli");
                            result = false;
                            return;
                        }

                    }

            }
            else
            {
                // For a non-currency entry, a filled currency symbol is rejected rather than
                // ignored.
                if (!Convert.ToBoolean(IsEmpty(WAL[0])))
                {
                    ShowM("Konto  nie jest kontem walutowym - wykasuj symbol waluty", "Komunikat", 0, 2);
                    PanelSetCurrentCell("id_ks_waluta");
                    result = false;
                    return;

                }

            }


        }
    }
}
