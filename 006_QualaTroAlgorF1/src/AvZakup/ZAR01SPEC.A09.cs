/*
 * Validates and completes a purchase record before it is accepted. The currency is required when
 * the register, or its description row for the entry's ldekr, is marked as foreign-currency. The
 * net and VAT amounts are then recalculated from the foreign amounts through a database function,
 * and kwota is set as their sum. Changes to linked-document fields are checked against the stored
 * values, and A60 or A61 is delegated to when id_table or name_table changed. Clearing result to
 * false signals rejection to the caller.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvZakup
{
    public partial class ZAR01SPEC : AlgorBase
    {
        public void A09()
        {
            // DN indices follow the argument order: 0 ldekr, 1 k_netto, 2 k_vat, 3 kwotaw, 4
            // k_vatw, 5 kurs, 6 id_ks_waluta, 7 data_kurs, 8 nr_tabeli, 9–13 the link fields.
            DN = ReadField("ldekr", "k_netto", "k_vat", "kwotaw", "k_vatw", "kurs", "id_ks_waluta", "data_kurs", "nr_tabeli", "id_na_zlec_naprawy", "id_zallelor_slurz", "id_mg_velsavik", "name_table", "id_table");
            DM = ReadFieldMaster("id_ks_rejestry");
            // rej holds the previous values of the four link fields, in this order, for the change
            // checks at the end.
            dynamic rej = ReadFieldOld("id_na_zlec_naprawy", "id_zallelor_slurz", "name_table", "id_table");

            if (!IsEmpty(DM[0]))
            {
                SqlSetCommand(" SELECT walutowe, rejestr FROM ks_rejestry WHERE id=:_id_ks_rejestry ");
                SqlAddParameter("_id_ks_rejestry", DM[0]);

                SqlOpenQuery();

                TD = ReadSelect();

                // TD[0] is the walutowe flag of the register; when it is false, the per-entry
                // description in ks_rejestry_opis decides instead, matched on the register symbol
                // TD[1].
                if (TD[0])
                {
                    if (IsEmpty(DN[6]))
                    {
                        ShowM("Konto walutowe - uzupełnij symbol waluty", "Komunikat", MessageBoxButtons.OK, Teme.Informacja);
                        PanelSetCurrentCell("id_ks_waluta");
                        result = false;

                        return;
                    }
                }
                else
                {
                    if (!IsEmpty(DN[0]))
                    {
                        SqlSetCommand("SELECT waluta FROM ks_rejestry_opis WHERE modul='Z' AND tdekr=:_rejestr AND ldekr=:_ldekr LIMIT 1;");
                        SqlAddParameter("_rejestr",TD[1]);
                        SqlAddParameter("_ldekr", DN[0]);

                        SqlOpenQuery();

                        TO = ReadSelect();

                        // When no description row matches, no currency is required.
                        if(IsSelect)
                        {
                            if(TO[0])
                            {
                                if(IsEmpty(DN[6]))
                                {
                                    ShowM("Konto walutowe - uzupełnij symbol waluty", "Komunikat", MessageBoxButtons.OK, Teme.Informacja);
                                    PanelSetCurrentCell("id_ks_waluta");
                                    result=false;

                                    return;
                                }
                            }
                        }
                    }
                }
            }

            // Treating missing amounts as 0 lets the checks below skip the conversion instead of
            // failing on empty values.
            DN[3] = Coalesce(DN[3], 0);
            DN[5] = Coalesce(DN[5], 0);

            if(!IsEmpty(DN[6]))
            {
                if(DN[3] != 0)
                {
                    if(DN[5] != 0)
                    {
                        // Both calls pass the same nr_tabeli, data_kurs and currency id; only the
                        // amount differs (kwotaw, then k_vatw).
                        SqlSetCommand(" SELECT iksys.kurs_walut_kwota(:_k::numeric,:_t::numeric,:_d::date,:_id::bigint)");
                        SqlAddParameterT<decimal>("_k",DN[3]);
                        SqlAddParameterT<short>("_t", DN[8]);
                        SqlAddParameterT<DateTime>("_d",DN[7]);
                        SqlAddParameterT<short>("_id",DN[6]);

                        SqlOpenQuery();

                        KWOTAW = ReadSelect();

                        k_netto=KWOTAW[0];

                        SqlSetCommand(" SELECT iksys.kurs_walut_kwota(:_k::numeric,:_t::numeric,:_d::date,:_id::bigint)");
                        SqlAddParameterT<decimal>("_k",DN[4]);
                        SqlAddParameterT<short>("_t", DN[8]);
                        SqlAddParameterT<DateTime>("_d",DN[7]);
                        SqlAddParameterT<short>("_id",DN[6]);

                        SqlOpenQuery();

                        KWOTAW = ReadSelect();

                        k_vat = KWOTAW[0];

                        // Only the net amount is compared. For example, a converted 410.00 against
                        // an entered 400.00 asks the user; Yes stores 410.00 plus the converted
                        // VAT in kwota, No keeps 400.00 plus the entered VAT.
                        if (k_netto != DN[1])
                        {
                            wylicz_k = 0m;

                            k = ShowM("Kwota netto z przeliczenia waluty różna od kwoty netto podanej w polu! Zamienić ?", "Zakup", MessageBoxButtons.YesNo, Teme.Pytanko);

                            if (k == DialogResult.Yes)
                            {
                                SaveField("k_netto", k_netto);
                                SaveField("k_vat", k_vat);
                                wylicz_k = k_netto + k_vat;
                                SaveField("kwota", wylicz_k);
                            }
                            else
                            {
                                wylicz_k = DN[1] + DN[2];
                                SaveField("kwota", wylicz_k);
                            }
                        }
                    }
                }
            }

            // For every company id except "ODG", kwota is recomputed from the current k_netto and
            // k_vat fields and overwrites the value saved above.
            if(IdFirm() != "ODG")
            {
                TU = ReadField("k_netto", "k_vat");

                wylicz_k = TU[0] + TU[1];

                SaveField("kwota", wylicz_k);
            }

            if(!IsEmpty(DN[11]))
            {
                // Setting result to false here does not return, so the id_table checks below still
                // run.
                if(!Equals(DN[9], rej[0]) || !Equals(DN[10], rej[1]))
                {
                    ShowM("Dołączony dokument magazynowy.\n Nie można poprawiać Nr zlecenia lub Nr bocznego.\n Najpierw odłącz dokument.","Zakup",MessageBoxButtons.OK,Teme.Wykrzyknik);
                    result=false;
                }
            }
            if(!IsEmpty(DN[13]))
            {
                // A change to either id_table or name_table hands over to A60; an id_table cleared
                // since the last save hands over to A61.
                if(!Equals(DN[13], rej[3]) || !Equals(DN[12], rej[2]))
                {
                    A60();

                    return;
                }
            }
            else
            {
                if(!IsEmpty(rej[3]))
                    A61();
            }
        }
    }
}
