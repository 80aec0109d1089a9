/*
 * Exports the pending transfers of banks set up for EXPINGBUSINES to a comma-separated file and
 * then marks them sent. A00 checks the date, builds the file path, and calls A80. A80 reads the
 * company data into TFirma and leaves the transfer query open. A00 then sorts with SqlSorti,
 * writes "P" to the file and sets status 2 on the transfers listed in przelewy.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpIngbusines
{
    public partial class EXPINGBUSINES : AlgorBase
    {
        // The transfers written to the file, as bank:number, which alone are marked sent.
        private string przelewy = "";

        public void A80()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,idfirm FROM iksys.v_firma_fak ");
            SqlOpenQuery();
            TFirma = ReadSelect();
            // Only status 1 transfers are read, on banks with stat true and an EXPINGBUSINES
            // export row. Adding 1000000000 gives text of equal length, so text order follows
            // number order: 42 becomes 1000000042 and sorts before 100, which becomes 1000000100.
            s1 = @"
            		SELECT prz.id_sl_bank, prz.id_rach_bank, prz.nr_przelewu, prz.kwota, prz.sum_kwota,
            		coalesce(prz.konto,''), prz.status, coalesce(prz.opis,''), prz.d_przelewu, to_char(prz.term_p,'dd-MM-yyyy'), prz.zlepr, prz.id_kontr_perso,
            		coalesce(prz.nr_dowodu,''), ex.plik, ex.path, ex.algor, trim(b.bank1||b.bank2||b.bank3) as rbank_firma,
            		trim(rb.bank1||rb.bank2||rb.bank3) as rbank_kontr,
            		coalesce(k.skrot,'') as skrot, coalesce(k.nazwa1,'') as nazwa1,
            		coalesce(k.nazwa2,'') as nazwa2, coalesce(k.nazwa3,'') as nazwa3,
            		coalesce(k.ulica,'') as ulica, coalesce(k.poczta,'') as poczta, coalesce(k.kod,'') as kod,
            		coalesce(k.miejsce,'') as miejsce,
            		(1000000000+nr_przelewu)::text as sort,
            		ex.kodowanie
            		FROM ks_przelew prz
            		JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1'
            		JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'EXPINGBUSINES'
            		JOIN kontr_perso kp ON prz.id_kontr_perso = kp.id
            		LEFT JOIN kontr k ON kp.id_kontr = k.id
            		LEFT JOIN ka_perso p ON kp.id_perso = p.id
            		JOIN ks_rach_bank rb ON prz.id_rach_bank = rb.id
            		ORDER BY sort
            	";
            SqlSetCommand(s1);
            SqlOpenQuery();
        }

        public void A00()
        {
            DTVRemove("P");
            // Starts the list empty so that only transfers written in this run are marked.
            przelewy = "";
            ShowM("Eksport do banku: " + nazwa_rachunku, "Przelewy");
            // Date text must have exactly 10 characters, as in dd-MM-yyyy; otherwise nothing is
            // read, written or marked.
            if (Length(data) != 10)
            {
                ShowM("Błędna data, eksport przerwany!", "Przelewy");
            }
            else
            {
                pl = TAlg[4] + nazwa_pliku + TAlg[3];
                A80();
                // Counted from zero, 26 is the query's sort column and 27 is its kodowanie column.
                TOrder = Tabl(26);
                TKumul = Tabl(10);
                SqlSorti("t", TOrder, TKumul);
                kodowanie = 1;
                // Encoding comes from the row's kodowanie, or is 1 when that value is empty.
                _kodowanie = IsEmpty(t[27]) ? 1 : t[27];
                DtvToCsv(pl, ",", "P", "yyyyMMdd", _kodowanie);
                // Marks sent the transfers written to the file, of every bank the query read, and
                // no other: one made pending after the query stays pending.
                SqlSetCommand(@" UPDATE ks_przelew SET status='2' WHERE status = '1' AND id_sl_bank || ':' || nr_przelewu = ANY(string_to_array(:przelewy, ',')) ");
                // A list such as "3:15,3:16" matches transfers 15 and 16 of bank 3; an empty list
                // matches no row.
                SqlAddParameter("przelewy", przelewy);
                SqlOpenDml();
            }
        }
    }
}
