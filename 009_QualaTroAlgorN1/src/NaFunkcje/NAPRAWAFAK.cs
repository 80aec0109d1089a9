/*
 * Creates a sales invoice for the selected repair order once the user confirms. It reads the
 * order's id, sales-document id and number. A database function then builds the invoice and
 * returns a status code, and that code picks the message shown.
 */
using System;

namespace QualaTro.Algor.N1.NaFunkcje  {
    public class NAPRAWAFAK : AlgorBase  {
        public void A00()  {
            TNa = ReadField2(new String[]{"id", "id_mg_sprzedaz", "numer"}    );
            il = RecCount();
            // Nothing happens when RecCount returns zero.
            if( il>0 ) {
                // A zero sales-document id means no invoice exists yet; any other value only
                // reports that one was already issued.
                if( TNa[1]==0 ) {
                    k = ShowM("Czy wystawić fakturę sprzedaży do zlecenia nr " + ToString(TNa[2]) + "?", "Zlecenia napraw", 4, 1);
                    // Only a reply of 6 continues; any other answer ends without touching the
                    // database.
                    if( k==6 ) {
                        SqlSetCommand(" SELECT narz.na_naprawa_faktura(:idd::BIGINT) ");
                        SqlAddParameter("idd", TNa[0]    );
                        SqlOpenQuery();
                        TWyn = ReadSelect();
                        // Code 0 is success and refreshes the NN01 row and counters; codes 1 to 4
                        // name specific refusals, anything else is a generic failure.
                        if( TWyn[0]==0 ) {
                            ShowM("Faktura została utworzona.", "Zlecenia napraw");
                            GridRefresh("NN01", TNa[0]);
                            RefreshCounters("NN01");
                        } else if( TWyn[0]==1 ) {
                            ShowM("Brak deklaracji rejestru lub dokumentu sprzedaży!", "Zlecenia napraw", 0, 2);
                        } else if( TWyn[0]==2 ) {
                            ShowM("Brak kontrahenta!", "Zlecenia napraw", 0, 2);
                        } else if( TWyn[0]==3 ) {
                            ShowM("Zlecenie nie jest zamknięte - nie można utworzyć faktury!", "Zlecenia napraw", 0, 2);
                        } else if( TWyn[0]==4 ) {
                            ShowM("Nie można wystawić faktury do miesiąca archiwalnego!", "Zlecenia napraw", 0, 2);
                        } else {
                            ShowM("Wystąpiły błędy! Faktura nie została utworzona!", "Zlecenia napraw", 0, 2);
                        }
                    }
                } else {
                    ShowM("Faktura już była wystawiona!", "Zlecenia napraw");
                }
            }
        }
    }
}
