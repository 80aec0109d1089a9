/*
 * Reads the selected row's fields, asks for confirmation, then calls a database function to create
 * a sales invoice for that release order and reports the result code it returns.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class POLECFAK : AlgorBase
    {
        public void A00()
        {
            // Indexes 0 to 3 follow the order of the names passed, so reordering the array shifts
            // every tags[] use.
            dynamic[] tags =
                ReadField2(new string[]
                {
                    // 0
                    "id",
                    // 1
                    "id_mg_sprzedaz",
                    // 2
                    "id_mg_slin",
                    // 3
                    "numer"
                });

            // With no id there is no order to invoice, so only a message is shown.
            if (!(IsEmpty(tags[0])))
            {
                // Looks up the indek of the mg_slin row whose id is tags[2], for the confirmation
                // text.
                SqlSetCommand(
                    " SELECT indek FROM mg_slin WHERE id =:indek ");

                SqlAddParameter("indek", tags[2]);
                SqlOpenQuery();

                TSl = ReadSelect();

                // A zero id_mg_sprzedaz counts as not yet invoiced; any other value gives the
                // already-issued message.
                if ((tags[1]) == (0))
                {
                    k = ShowM("Czy wystawić fakturę sprzedaży do polecenia " + ToString(TSl[0]) + " nr " + ToString(tags[3]) + "?", "Polecenia wydania", 4, 1);

                    // Only a ShowM return of 6 goes on; any other answer ends without a query.
                    if (k == 6)
                    {
                        SqlSetCommand(" SELECT mg.mg_polecenie_wydania(:idd::BIGINT) ");

                        SqlAddParameter("idd", tags[0]);
                        SqlOpenQuery();

                        TWyn = ReadSelect();

                        // The first returned value picks the message; grid SR04 and its counters
                        // refresh only on 0.
                        if (TWyn[0] == 0)
                        {
                            ShowM("Faktura została utworzona.", "Polecenie wydania", 0, 0);
                            GridRefresh("SR04", tags[0]);
                            RefreshCounters("SR04");

                        }
                        else if (TWyn[0] == 1)
                        {
                            ShowM("Brak stanów magazynowych dla danego indeksu!", "Polecenie wydania", 0, 2);
                        }
                        else if (TWyn[0] == 2)
                        {
                            ShowM("Brak właściwego rejestru sprzedaży!", "Polecenie wydania", 0, 2);
                        }
                        else
                        {
                            // Any code other than 0, 1 or 2 lands here.
                            ShowM("Wystąpiły błędy! Faktura nie została utworzona!", "Polecenie wydania", 0, 2);
                        }

                    }
                }
                else
                {
                    ShowM("Faktura już była wystawiona!", "Polecenie wydania", 0, 2);
                }
            }
            else
            {
                ShowM("Brak polecenia do wystawienia faktury!", "Polecenie wydania", 0, 2);
            }
        }
    }
}
