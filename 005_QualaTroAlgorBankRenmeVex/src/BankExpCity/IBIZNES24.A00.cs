/*
 * Exports bank transfers to a file: A00 checks the date, runs A80, sorts, writes view "P" and then
 * changes the status of the exported transfers.
 */
using QualaTro.Algor;
using QualaTro.Algor.BankRenmeVex.BankExpCity;

namespace QualaTro.Algor.BankRenmeVex.BankExpCity
{
    public partial class IBIZNES24 : AlgorBase
    {
        public void A00()
        {
            x = flaga;
            DTVRemove("P");
            ShowM("Eksport do banku: " + nazwa_rachunku, "Przelewy", 0, 0);
            // The date must have ten characters because the file name takes characters 0–3, 5–6
            // and 8–9 of it, skipping positions 4 and 7.
            if ((Length(data) != 10))
            {
                ShowM("Błędna data, eksport przerwany!", "Przelewy", 0, 2);
                return;
            };
            A80();
            // If the first TSuma entry is zero after A80, nothing is written.
            if (TSuma[0] == 0)
                return;
            kwota = 0;
            suma = 0;
            lp = 0;
            nr_fak = "";
            pl = TAlg[4] + Substring(data, 0, 4) + Substring(data, 5, 2) + Substring(data, 8, 2) + "_" + ToString(TAlg[1]) + "_" + ToString(nazwa_pliku) + TAlg[3];
            TOrder = Tabl(new object[] { 25 });
            TKumul = Tabl(new object[] { 10 });
            SqlSorti("t2", TOrder, TKumul);
            //* 254 =       ibm852 =      852    Środkowoeuropejski System DOS (DOS Latin 2)
            //* 1 =      IBM00858 =      858    Wielojęzyczny zestaw znaków DOS (Multilingual Character Set DOS) (PL)
            //* 4 =    ISO_8859-2 =    28592    Środkowoeuropejski System Roman (Latin 2 (ISO))
            if (Coalesce(flaga, true))
            {
                // A null flaga counts as true; when t[30] is empty, code page 1 is used.
                if (!IsEmpty(t[30]))
                    _kodowanie = t[30];
                else
                    _kodowanie = 1;
                DtvToCsv(pl, " ", "P", "", _kodowanie);
                // After the file is written, unblocked transfers with status '1' whose bank has an
                // IBIZNES24 export entry and stat true move to status '2'.
                SqlSetCommand(" UPDATE ks_przelew SET status='2' FROM sl_bank b JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'IBIZNES24' WHERE ks_przelew.id_sl_bank = b.id AND stat = true AND ks_przelew.status = '1' and coalesce(ks_przelew.bloka,false) = false ");
                SqlOpenDml();
                ShowM("Eksport przelewów zakończony", "Przelewy", 0, 0);
                return;
            }
            // Reached only when flaga is explicitly false.
            ShowM("Eksport przelewów zakończony niepowodzeniem", "Przelewy", 0, 2);
        }
   }
}
