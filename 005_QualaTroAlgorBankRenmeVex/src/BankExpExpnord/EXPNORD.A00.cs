/*
 * Exports transfers for one bank to a comma-separated file, showing the total, then marks that
 * bank's ks_przelew rows as status '2'.
 */
#pragma warning disable 1591
namespace QualaTro.Algor.BankRenmeVex.BankExpExpnord
{
    using System.Windows.Forms;
    using QualaTro.Algor;

    public partial class EXPNORD: QualaTro.Algor.AlgorBase
    {
        public void A00()
        {
            // suma is zeroed here so the total shown after sorting counts only this run.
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
            // An empty t[34] makes the encoding default to 2.
            if (!IsEmpty(t[34]))
                _kodowanie = t[34];
            else
                _kodowanie = 2;
            DtvToCsv(pl, ",", "P", "yyyyMMdd", _kodowanie);
            if (plik != "")
            {
                DTVRemove("P");
                suma = 0;
            }
                // This runs whether or not plik is set.
                SqlSetCommand(" UPDATE ks_przelew SET status='2' WHERE id_sl_bank = :id_bank AND status = '1' and id_rach_bank is not null ");
                SqlAddParameter("id_bank", id_bank);
                SqlOpenDml();
        }//A00
    
    }//class
}//namespace

#pragma warning restore 1591
