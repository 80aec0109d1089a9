using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpExpbre
{
    /// <summary>
    /// Klasa EXPBRE służy do eksportu danych do banku BRE.
    /// </summary>
    public partial class EXPBRE : AlgorBase
    {
        /// <summary>
        /// Metoda A00 przygotowuje dane do eksportu i zapisuje przelewy do pliku dla banku.
        /// </summary>
        public void A00()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,idfirm FROM iksys.v_firma_fak ", 0);
            SqlOpenQuery(0, null);
            TFirma = (object[])ReadSelect(0);
            lp = 0;
            kwota = 0;
            nr_fak = "";
            suma = 0;
            przelewy = "";
            DTVRemove("P");
            ShowM("Eksport do banku: " + nazwa_rachunku, "Przelewy", 0);
            // When the company's idfirm field is CHM, export goes ahead without the date length
            // check below. The only other difference from the date branch is the last DtvToCsv
            // argument, 4 here instead of 2.
            if (TFirma[8] == "CHM")
            {
                pl = TAlg[4] + nazwa_pliku + TAlg[3];
                A80();
                TOrder = Tabl(new object[] { 26 });
                TKumul = Tabl(new object[] { 28 });
                // Sorts t2 by the columns from Tabl(26), with totals from Tabl(28), before the
                // file is written.
                SqlSorti("t2", TOrder, TKumul);
                kodowanie = 1;
                DtvToCsv(pl, ",", "P", "yyyyMMdd", 4);
                // Status 1 changes to 2 only after the file has been written, for the transfers
                // written, of every bank the query read. If anything earlier throws, the
                // transfers stay pending and are exported again next run.
                SqlSetCommand(
                    " UPDATE ks_przelew SET status='2' WHERE status = '1' AND id_sl_bank || ':' || nr_przelewu = ANY(string_to_array(:przelewy, ',')) ", 0);
                SqlAddParameter(0, "przelewy", przelewy);
                SqlOpenDml();
            }
            else if (Length(data) == 11)
            {
                pl = TAlg[4] + nazwa_pliku + TAlg[3];
                A80();
                TOrder = Tabl(new object[] { 26 });
                TKumul = Tabl(new object[] { 28 });
                SqlSorti("t2", TOrder, TKumul);
                kodowanie = 1;
                DtvToCsv(pl, ",", "P", "yyyyMMdd", 2);
                SqlSetCommand(
                    " UPDATE ks_przelew SET status='2' WHERE status = '1' AND id_sl_bank || ':' || nr_przelewu = ANY(string_to_array(:przelewy, ',')) ", 0);
                SqlAddParameter(0, "przelewy", przelewy);
                SqlOpenDml();
            }
            else
            {
                ShowM("Błędna data przelewu!", "Przelewy", 0);
            }
        }
    }
}
