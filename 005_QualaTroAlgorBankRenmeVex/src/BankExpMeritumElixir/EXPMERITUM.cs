/*
 * Exports bank transfers: A00 clears table "P", resets its counters, runs A80 and SqlSorti, then
 * writes "P" to a comma-separated file with yyyyMMdd dates. Only after the file is written does it
 * move this bank's matching ks_przelew rows from status '1' to '2'.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.BankRenmeVex.BankExpMeritumElixir
{
    public partial class EXPMERITUM:AlgorBase
    {
        public void A00()
        {
            //-----------------------------
            //   Z M I E N N E   B A Z O W E
            //        A   L O K A L N E
            //-----------------------------
            DTVRemove("P");
            lp = 0;
            kwota = 0;
            nr_fak = "";
            // Zeroed here, so the total shown after sorting comes only from A80 and SqlSorti.
            suma = 0;
            ShowM("Eksport do banku: " + nazwa_rachunku, "Przelewy");
            A80();
            TOrder = Tabl(26);
            TKumul = Tabl(28);
            SqlSorti("t2", TOrder, TKumul);
            ShowM("Suma przelewów na kwotę: " + suma, "Przelewy");
            //-----------------------------
            //         P L I K
            //-----------------------------
            pl = TAlg[4] + nazwa_pliku + TAlg[3];
            SqlSetCommand("SELECT  setting FROM pg_settings where name='server_encoding'");
            SqlOpenQuery();
            // The first column of the result holds the PostgreSQL server encoding name.
            TCOD = ReadSelect();
            if (TCOD[0] == "UTF8")
                DtvToCsv(pl, ",", "P", "yyyyMMdd", 1);
            else DtvToCsv(pl, ",", "P", "yyyyMMdd", 1);
            //Przelew
            SqlSetCommand(" UPDATE ks_przelew SET status='2' WHERE id_sl_bank = :id_bank AND status = '1' and id_rach_bank is not null and stat=true ");
            SqlAddParameter("id_bank", id_bank);
            // Only rows with status '1', a non-null id_rach_bank and stat true change, so rows
            // already exported are not selected again.
            SqlOpenDml();
        }
    }
}
