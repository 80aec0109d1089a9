
/*
 * Issues invoices for the selected row by calling database functions. A00 creates a proforma for a
 * row of kind Z, and A01 creates an advance invoice from that proforma. Each method reads the
 * current row into T and its master into Gr, then asks for confirmation. After the function runs,
 * it reloads the matching combo and refreshes the row in the OCR01PISMA grid.
 */
namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR01PISMAFAKG : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id", "rodzaj", "id_mg_sprzedaz");
            Gr = ReadFieldMaster("id", "id_oc_rejestry", "numer", "rok_kal");

            // Acts only on a row that has an id and whose id_mg_sprzedaz is still empty.
            if (!IsEmpty(T[0]) && IsEmpty(T[2]))
            {
                if (T[1] != "Z")
                { 
                    ShowM("Fakturę proformę można wystawić tylko dla 'Rodzaj' zlecenie", "Ocynkownia", 0, 2);
                    return;
                }

                // Looks up the register name for the master's id_oc_rejestry so the prompt can
                // show the offer as numer/rejestr/rok_kal.
                SqlSetCommand(" SELECT rejestr FROM ocynk.oc_rejestry where id = :_id_oc_rejestry :: bigint; ");
                SqlAddParameterT<long>("_id_oc_rejestry", Gr[1]);
                SqlOpenQuery();
                REJ = ReadSelect();
                k = ShowM("Czy wystawić fakturę proformę do oferty numer " + ToString(Gr[2]) + "/" + ToString(REJ[0]) + "/" + ToString(Gr[3]) + " ?", "Ocynkownia", 4, 1);
                if (k == 6)
                {
                    kwota = 0m;
                    kwota = MyInputBox("Currency", "Podaj kwotę netto proformy", "", ".");
                    // Cancelling or leaving the amount empty stops before any database call.
                    if (kwota == "Cancel" || IsEmpty(kwota))
                        return;

                    SqlSetCommand(" SELECT ocynk.oc_faktura_proforma(:_id :: bigint, :_kwota :: numeric)");
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlAddParameter("_kwota", kwota);
                    SqlOpenDml();

                    // The id_mg_sprzedaz combo data are reloaded before the grid row is refreshed
                    // by its id.
                    GridSetComboSelectMyForm("OCR01PISMA", "id_mg_sprzedaz");
                    ReloadComboData("OCR01PISMA_id_mg_sprzedaz");
                    GridRefresh("OCR01PISMA", T[0]);
                }
            }
        }

        public void A01()
        {
            T = ReadField("id", "id_mg_sprzedaz", "id_mg_sprzedaz2");
            Gr = ReadFieldMaster("id", "id_oc_rejestry", "numer", "rok_kal");
            // Here T[2] is id_mg_sprzedaz2, so this acts only on a row without one, while T[1]
            // must hold the proforma's id_mg_sprzedaz.
            if (!IsEmpty(T[0]) && IsEmpty(T[2]))
            {
                if (IsEmpty(T[1]))
                {
                    ShowM("Fakturę zaliczkową można wystawić tylko do faktury proformy", "Ocynkownia", 0, 2);
                    return;
                }

                k = ShowM("Czy wystawić fakturę zaliczkową do proformy ?", "Ocynkownia", 4, 1);
                if (k == 6)
                {
                    SqlSetCommand(" SELECT ocynk.oc_faktura_zaliczkowa(:_id :: bigint, :_id_mg_sprzedaz_pro :: bigint )");
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlAddParameterT<long>("_id_mg_sprzedaz_pro", T[1]);
                    SqlOpenDml();

                    GridSetComboSelectMyForm("OCR01PISMA", "id_mg_sprzedaz2");
                    ReloadComboData("OCR01PISMA_id_mg_sprzedaz2");
                    GridRefresh("OCR01PISMA", T[0]);
                }
            }
        }

    }
}
