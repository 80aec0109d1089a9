/*
 * Issues an internal invoice for a purchase invoice through the database function
 * modulf1.faz_faktura_wew and reports the result code it returns. A00 starts from the current
 * record id. If the invoice has more than one position, A00 opens panel ZAR01SPECWEW, and A01,
 * called from that panel, passes the id together with the selection held in st. Otherwise A00
 * calls the function with the id alone. Both paths store the returned row in TOp and call RunAlgor
 * with this algorithm and 2. A02 reads TOp and turns the code into a message.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.ZaFunkcje {
    public class BZAR01WEWF : AlgorBase {

        /// <summary>
        /// Czy fakturę po zakupie wystawić fakturę wewnętrzną
        /// </summary>
        public void A00() {
            T = ReadField("id");
            // An empty id means no record is current, so nothing is counted or issued.
            if (IsEmpty(T[0])) { return; }
            // Counts the invoice's position rows. Since the counted expression equals id_ks_faz,
            // every matched row counts. For example, 3 positions give 3 > 1, so the selection
            // panel opens.
            SqlSetCommand(" SELECT count(:_id_ks_faz) from ks_faz_poz where id_ks_faz=:_id_ks_faz");
            SqlAddParameter("_id_ks_faz", T[0]);
            SqlOpenQuery();
            TC = ReadSelect();
            if (TC[0] > 1) {
                ShowPanel("ZAR01SPECWEW");
            } else {
                SqlSetCommand(" SELECT  modulf1.faz_faktura_wew(:_id_ks_faz)");
                SqlAddParameter("_id_ks_faz", T[0]);
                SqlOpenQuery();
                // TOp holds the result code that A02 checks in TOp[0].
                TOp = ReadSelect();
                RunAlgor("BZAR01WEWF", 2);
            }

        }

        /// <summary>
        /// Wywoływana z objętego panelu
        /// </summary>
        public void A01() {
            // st holds the panel selection, and an empty selection stops before any database call.
            if (IsEmpty(st)) {
                ShowM("Nie zaznaczono żadnego rekordu.", "Księgowość");
                return;
            }
            T = ReadFieldPanel("ZR01", "id");
            SqlSetCommand(" SELECT  modulf1.faz_faktura_wew(:_id_ks_faz,:_idy)");
            SqlAddParameterT<long>("_id_ks_faz", T[0]);
            SqlAddParameterT<string>("_idy", st);
            SqlOpenQuery();
            TOp = ReadSelect();
            RunAlgor("BZAR01WEWF", 2);

        }

        /// <summary>
        /// Pokazuje wynik wystawienia faktury wewnętrznej.
        /// </summary>
        public void A02() {
            // Re-reads the id from ZR01 so the grid refresh on success and the lookup for code 4
            // use the current invoice.
            T = ReadFieldPanel("ZR01", "id");
            // Code 0 is success, codes 1 to 6 are specific refusals, and any other value gets the
            // generic error message.
            if (TOp[0] == 0) {
                //Wystawiono fakturę wewnętrzną.
                ShowM("Wystawiono fakturę wewnętrzną.", "Komunikat", 0, 0);
                GridRefreshMyForm("ZR01", T[0]);
            } else {
                if (TOp[0] == 1) {
                    //Brak deklaracji w rejestrze zakupu.
                    ShowM("Brak deklaracji w rejestrze zakupu.", "Komunikat", 0, 2);
                } else {
                    if (TOp[0] == 2) {
                        //Archiwalny miesiąc w module Księgowość.
                        ShowM("Archiwalny miesiąc w module Księgowość.", "Komunikat", 0, 2);
                    } else {
                        if (TOp[0] == 3) {
                            //Archiwalny miesiąc w module Magazyn.
                            ShowM("Archiwalny miesiąc w module Magazyn.", "Komunikat", 0, 2);
                        } else {
                            if (TOp[0] == 4) {
                                //Faktura była już wystawiona
                                SqlSetCommand(" SELECT coalesce(s.nr_dowodu,s.nr_faktury::text) FROM mg_sprzedaz s WHERE s.id=(select f.id_mg_sprzedaz from ks_faz f where f.id=:_id )");
                                SqlAddParameterT<int>("_id", T[0]);
                                SqlOpenQuery(1);
                                object[] TSTR = ReadSelect(1);
                                opis = "Faktura była już wystawiona pod numerem " + TSTR[0] + ". Funkcja przerwana.";
                                ShowM(opis, "Komunikat", 0);
                            } else {
                                if (TOp[0] == 5) {
                                    //Faktura nie zadekretowana
                                    ShowM("Faktura nie zadekretowana.\n\n Przed wystawieniem faktury wewnętrznej \n najpierw zadekretuj fakturę zakupową.", "Komunikat", 0, 2);
                                } else {
                                    if (TOp[0] == 6) {
                                        //Faktura anulowana
                                        ShowM("Faktura anulowana. Funkcja nieaktywna.", "Komunikat", 0, 0);
                                    } else {
                                        ShowM("Wystąpiły błędy. Skontaktuj się z serwisem.", "Komunikat", 0, 2);
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Passes a fixed descriptor string to RapOwner.
        /// </summary>
        public void A55() {
            RapOwner("GFAKTURA9|Z,POL,0");

        }
    }
}
