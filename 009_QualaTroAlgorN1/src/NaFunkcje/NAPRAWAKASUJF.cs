/*
 * Deletes the sales invoice linked to the current repair order after the user confirms. It refuses
 * when the invoice already has a receipt number or a cash-register entry. Otherwise, inside one
 * SQL transaction, it removes the dependent rows, unlinks the order and deletes the invoice, then
 * refreshes the NN01 grid and counters.
 */
namespace QualaTro.Algor.N1.NaFunkcje
{
    public class NAPRAWAKASUJF : AlgorBase
    {
        public void A00()
        {
            // When the current set has no records, nothing happens and no prompt is shown.
            il_rek = RecCount();
            if (il_rek > 0)
            {
                // TNa holds the order id, the linked invoice id and the order number at indexes 0,
                // 1 and 2, and every later parameter is taken from it.
                TNa = (object[])ReadField2(new string[] { "id", "id_mg_sprzedaz", "numer" });
                if (TNa[1] != 0)
                {
                    k = ShowM("Czy usunąć fakturę sprzedaży wystawioną do zlecenia nr " + ToString(TNa[2]) + "?",
                            "Zlecenia napraw", 4, 1);
                    // Any ShowM result other than 6 leaves the data untouched.
                    if (k == 6)
                    {
                        SqlBegin();
                        SqlSetCommand("SELECT nr_faktury, nr_paragonu, id_ks_kasa_poz FROM mg_sprzedaz WHERE id=:ids ");
                        SqlAddParameter("ids", TNa[1]);
                        SqlOpenQuery();
                        // TNum holds the invoice number, receipt number and cash entry id at
                        // indexes 0 to 2.
                        TNum = (object[])ReadSelect();
                        if (!IsEmpty(TNum[1]))
                        {
                            // The transaction opened by SqlBegin is committed before the message,
                            // so each exit path closes it.
                            SqlCommit();
                            ShowM("Do faktury wydrukowano paragon. Nie można usuwać",
                                "Zlecenia napraw", 0, 2);
                        }
                        else
                        {
                            if (!IsEmpty(TNum[2]))
                            {
                                SqlCommit();
                                ShowM("Do faktury wykonano zapłatę do kasy. Nie można usuwać",
                                    "Zlecenia napraw", 0, 2);
                            }
                            else
                            {
                                // Child documents in mg_velsavik go first, then the order is unlinked,
                                // and only then is the mg_sprzedaz row deleted, so nothing is left
                                // pointing at a removed invoice.
                                SqlSetCommand(" DELETE FROM mg_velsavik WHERE id_mg_sprzedaz = :ids ");
                                SqlAddParameter("ids", TNa[1]);
                                SqlOpenDml();
                                // The invoice number read from mg_sprzedaz is copied into the
                                // order's nr_faktury, so the order keeps that number after the
                                // invoice row is deleted.
                                SqlSetCommand(" UPDATE na_zlec_naprawy SET id_mg_sprzedaz = NULL, nr_faktury = :num, icolor = NULL WHERE id = :idn ");
                                SqlAddParameter("idn", TNa[0]);
                                SqlAddParameter("num", TNum[0]);
                                SqlOpenDml();
                                SqlSetCommand(" DELETE FROM mg_sprzedaz WHERE id = :ids ");
                                SqlAddParameter("ids", TNa[1]);
                                SqlOpenDml();
                                SqlCommit();
                                // The grid is refreshed on the order's own id, and then the
                                // counters, only after the commit.
                                GridRefresh("NN01", TNa[0]);
                                RefreshCounters("NN01");
                            }
                        }
                    }
                }
            }
        }
    }
}
