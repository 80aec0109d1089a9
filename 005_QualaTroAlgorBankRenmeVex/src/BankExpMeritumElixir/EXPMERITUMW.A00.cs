/*
 * Exports bank transfers: it clears table "P" and the counters, runs A80, sorts through SqlSorti
 * and shows the total. It then writes "P" to a comma-separated file with yyyyMMdd dates and moves
 * this bank's exported transfers from status '1' to '2'.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.BankRenmeVex.BankExpMeritumElixir
{
    public partial class EXPMERITUMW : AlgorBase
    {
        public void A00()
        {
            DTVRemove("P");
            lp = 0;
            kwota = 0;
            nr_fak = "";
            suma = 0;
            ShowM("Eksport do banku: " + nazwa_rachunku, "Przelewy", 0);
            A80();
            TOrder = Tabl(26);
            TKumul = Tabl(28);
            SqlSorti("t2", TOrder, TKumul);
            ShowM("Suma przelewów na kwotę: " + suma, "Przelewy", 0);
            pl = TAlg[4] + nazwa_pliku + TAlg[3];
            SqlSetCommand("SELECT  setting FROM pg_settings where name='server_encoding'");
            SqlOpenQuery();
            TCOD = (object[])ReadSelect();
            if (TCOD[0] == "UTF8")
            {
                DtvToCsv(pl, ",", "P", "yyyyMMdd", 1);
            }
            else
            {
                DtvToCsv(pl, ",", "P", "yyyyMMdd", 1);
            }

            // Runs only after the file is written, so a transfer changes status only when it has
            // status '1', stat true and a bank account id for id_bank.
            SqlSetCommand(" UPDATE ks_przelew SET status='2' WHERE id_sl_bank = :id_bank AND status = '1' and id_rach_bank is not null and stat=true ");
            SqlAddParameter("id_bank", id_bank);
            SqlOpenDml();
        }
    }
}
