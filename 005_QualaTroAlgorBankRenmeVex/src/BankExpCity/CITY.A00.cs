/*
 * Exports bank transfers in the CITY format. It checks the date and the A80 step, opens a text
 * output, runs SqlSorti over t2 and saves the file. It then sets matching transfers from status 1
 * to 2.
 */
using QualaTro.Algor.BankRenmeVex.BankExpCity;

namespace QualaTro.Algor.BankRenmeVex.BankExpCity {
    public partial class CITY : AlgorBase {
        public void A00() {
            // Cleared before A80 because the code checks it right after that call to decide
            // whether to stop.
            flaga = false;

            ShowM("Eksport do banku: " + nazwa_rachunku, "Przelewy", 0, 0);
            // Only a ten-character date passes, because the file name takes characters at fixed
            // positions from it.
            if (Length(data) != 10) {
                ShowM("Błędna data, eksport przerwany!", "Przelewy", 0, 2);
                return;
            }

            A80();
            if (flaga) {
                return;
            }

            TxtOpen();
            kwota = 0.00m;
            vat = 0.00m;
            suma = 0.00m;
            lp = 0;
            nr_fak = "";

            TOrder = Tabl(25);
            TKumul = Tabl(10);
            SqlSorti("t2", TOrder, TKumul);

            // An empty t[31] falls back to encoding 1.
            if (IsEmpty(t[31])) _kodowanie = 1;
            else _kodowanie = t[31];
            // Takes characters 0-3, 5-6 and 8-9, so a date shaped YYYY-MM-DD gives YYYYMMDD, then
            // an underscore and nazwa_pliku.
            TxtSave(0, t[12], Substring(data, 0, 4) + Substring(data, 5, 2) + Substring(data, 8, 2) + "_" +
                        ToString(nazwa_pliku), "pli", _kodowanie);
            // Only unblocked status-1 transfers with stat true, whose bank has a CITY export
            // entry, move to status 2.
            SqlSetCommand(" UPDATE ks_przelew SET status='2' FROM sl_bank b JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'CITY' WHERE ks_przelew.id_sl_bank = b.id AND stat = true AND ks_przelew.status = '1' and coalesce(ks_przelew.bloka,false) = false", 0);
            SqlOpenDml();
            ShowM("Eksport przelewów zakończony", "Przelewy", 0, 0);
        }
    }
}
