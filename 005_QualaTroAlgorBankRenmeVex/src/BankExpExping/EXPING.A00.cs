namespace QualaTro.Algor.BankRenmeVex.BankExpExping
{
    public partial class EXPING : AlgorBase
    {
        public void A00()
        {
            DTVRemove("P");
            przelewy = "";
            ShowM("Eksport do banku: " + nazwa_rachunku, "Przelewy");
            lp = 0;
            kwota = 0;
            suma = 0;
            // The export date must be exactly 10 characters, or nothing is exported.
            if (Length(data) != 10)
            {
                ShowM("Błędna data, eksport przerwany!",  "Przelewy");
                return;
            }
            pl = TAlg[4] + nazwa_pliku + TAlg[3];
            A80();
            TOrder = Tabl(23);
            TKumul = Tabl(28);
            SqlSorti("t2", TOrder, TKumul);
            kodowanie = 1;
            ShowM("Suma przelewów na kwotę: " + Format(suma, "### ### ### ##0.00"), "Przelewy");
            // An empty t[25] falls back to encoding 2.
            _kodowanie = IsEmpty(t[25]) ? 2 : t[25];
            DtvToCsv(pl, ",", "P", "yyyyMMdd", _kodowanie);
            // Only the transfers written, of every bank the query read, are moved to status '2',
            // and only after the CSV has been written, so exported orders are not picked up again
            // by the next export.
            SqlSetCommand(" UPDATE ks_przelew SET status='2' WHERE status = '1' AND id_sl_bank || ':' || nr_przelewu = ANY(string_to_array(:przelewy, ',')) ");
            SqlAddParameter("przelewy", przelewy);
            SqlOpenDml();
        }
    }
}
