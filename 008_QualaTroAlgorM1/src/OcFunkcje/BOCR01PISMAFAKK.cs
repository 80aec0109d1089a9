/*
 * Deletes a sale record linked to a row of ocynk.oc_oferta_pisma after the user confirms: A00
 * handles the proforma invoice and A01 the advance invoice. Each action reads the row id and the
 * sale id from the form. Inside one transaction it then looks up the sale and refuses the deletion
 * if a receipt number or a cash-register entry is present. Otherwise it removes the sale's
 * mg_velsavik rows, clears the sale reference on the letter row and deletes the mg_sprzedaz row,
 * committing once. Afterwards the PRR01P combo data and the OCR01PISMA grid are reloaded so the
 * form no longer offers the removed invoice.
 */
#pragma warning disable CA1050
namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR01PISMAFAKK : AlgorBase
    {
        public void A00()
        {
            // Positions in the returned array follow the field list: index 0 is the row id, 1 the
            // proforma sale id and 2 the advance sale id.
            T = (object[])ReadField(new string[] { "id", "id_mg_sprzedaz", "id_mg_sprzedaz2" });

            // A proforma that already has an advance invoice (index 2 set) cannot be removed, so
            // this check runs before any question is asked or any transaction is opened.
            if (!IsEmpty(T[2]))
            {
                ShowM(
                    "Do faktury proformy jest już wystawiona faktura zaliczkowa. Nie można usuwać",
                    "Ocynkownia",
                    0,
                    2
                );
                return;
            }

            // With no proforma sale id there is nothing to delete, and the method ends without a
            // message.
            if (!IsEmpty(T[1]))
            {
                k = ShowM("Czy usunąć fakturę proformę wystawioną do zlecenia ?", "Ocynkownia", 4, 1);
                // Only the answer value 6 continues; any other answer leaves the data untouched.
                if (k == 6)
                {
                    SqlBegin();

                    SqlSetCommand(
                        " SELECT nr_faktury, nr_paragonu, id_ks_kasa_poz FROM mg_sprzedaz WHERE id = :_id_mg_sprzedaz ",
                        0
                    );
                    SqlAddParameter("_id_mg_sprzedaz", T[1]);

                    SqlOpenQuery(0);
                    // TNum holds nr_faktury, nr_paragonu and id_ks_kasa_poz in that order; only
                    // indexes 1 and 2 are tested, and nr_faktury is read but not checked.
                    TNum = (object[])ReadSelect(0);

                    if (!IsEmpty(TNum[1]))
                    {
                        ShowM(
                            "Do faktury wydrukowano paragon. Nie można usuwać",
                            "Ocynkownia",
                            0,
                            2
                        );
                        // Nothing has been changed yet, so the transaction opened by SqlBegin is
                        // closed with an empty commit before returning.
                        SqlCommit();
                        return;
                    }
                    if (!IsEmpty(TNum[2]))
                    {
                        ShowM(
                            "Do faktury wykonano zapłatę do kasy. Nie można usuwać",
                            "Ocynkownia",
                            0,
                            2
                        );
                        SqlCommit();
                        return;
                    }

                    // The dependent rows and the column that references the sale are cleared
                    // before the sale itself, so no row still points at the mg_sprzedaz record
                    // when it is deleted. All three statements share the transaction and are
                    // committed together.
                    SqlSetCommand(" DELETE FROM mg_velsavik WHERE id_mg_sprzedaz = :_id_mg_sprzedaz ", 0);
                    SqlAddParameter("_id_mg_sprzedaz", T[1]);
                    SqlOpenDml();

                    SqlSetCommand(
                        " UPDATE ocynk.oc_oferta_pisma SET id_mg_sprzedaz = NULL WHERE id = :_id_oc_oferta_pisma ",
                        0
                    );
                    SqlAddParameter("_id_oc_oferta_pisma", T[0]);
                    SqlOpenDml();

                    //Usun sprzedaz

                    SqlSetCommand(" DELETE FROM mg_sprzedaz WHERE id = :_id_mg_sprzedaz ", 0);
                    SqlAddParameter("_id_mg_sprzedaz", T[1]);
                    SqlOpenDml();

                    SqlCommit();

                    // Runs only on the deletion path after the commit, so the reloaded combo and
                    // grid show the row with its sale reference cleared.
                    GridSetComboSelectMyForm("PRR01P", "id_mg_sprzedaz");
                    ReloadComboData("PRR01P_id_mg_sprzedaz");

                    GridRefresh("OCR01PISMA", T[0]);
                }
            }
        }

        public void A01()
        {
            // Same flow as A00, but for the advance invoice and with no guard against another
            // invoice; index 1 here is id_mg_sprzedaz2.
            T = (object[])ReadField(new string[] { "id", "id_mg_sprzedaz2" });

            if (!IsEmpty(T[1]))
            {
                k = ShowM("Czy usunąć fakturę zaliczkową wystawioną do zlecenia ?", "Ocynkownia", 4, 1);
                if (k == 6)
                {
                    SqlBegin();

                    SqlSetCommand(
                        " SELECT nr_faktury, nr_paragonu, id_ks_kasa_poz FROM mg_sprzedaz WHERE id = :_id_mg_sprzedaz ",
                        0
                    );
                    SqlAddParameter("_id_mg_sprzedaz", T[1]);

                    SqlOpenQuery(0);
                    TNum = (object[])ReadSelect(0);

                    if (!IsEmpty(TNum[1]))
                    {
                        ShowM(
                            "Do faktury wydrukowano paragon. Nie można usuwać",
                            "Ocynkownia",
                            0,
                            2
                        );
                        SqlCommit();
                        return;
                    }
                    if (!IsEmpty(TNum[2]))
                    {
                        ShowM(
                            "Do faktury wykonano zapłatę do kasy. Nie można usuwać",
                            "Ocynkownia",
                            0,
                            2
                        );
                        SqlCommit();
                        return;
                    }

                    // Same order as in A00: first the dependent rows, then the reference on the
                    // letter row, then the sale itself.
                    SqlSetCommand(
                        " DELETE FROM mg_velsavik WHERE id_mg_sprzedaz = :_id_mg_sprzedaz2 ",
                        0
                    );
                    SqlAddParameter("_id_mg_sprzedaz2", T[1]);
                    SqlOpenDml();

                    SqlSetCommand(
                        " UPDATE ocynk.oc_oferta_pisma SET id_mg_sprzedaz2 = NULL WHERE id = :_id_oc_oferta_pisma ",
                        0
                    );
                    SqlAddParameter("_id_oc_oferta_pisma", T[0]);
                    SqlOpenDml();

                    //Usun sprzedaz

                    SqlSetCommand(" DELETE FROM mg_sprzedaz WHERE id = :_id_mg_sprzedaz2 ", 0);
                    SqlAddParameter("_id_mg_sprzedaz2", T[1]);
                    SqlOpenDml();

                    SqlCommit();

                    GridSetComboSelectMyForm("PRR01P", "id_mg_sprzedaz2");
                    ReloadComboData("PRR01P_id_mg_sprzedaz2");

                    GridRefresh("OCR01PISMA", T[0]);
                }
            }
        }
    }
}
