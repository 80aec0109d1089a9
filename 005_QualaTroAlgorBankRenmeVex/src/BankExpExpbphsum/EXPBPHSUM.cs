/*
 * Exports pending bank transfers to a CSV file: A00 clears the "P" table and its counters, then
 * calls A80, which reads the company row and opens the transfer query. A00 then hands the tables
 * at indices 26 and 28 to SqlSorti, writes "P" to CSV and finally sets the exported rows' status
 * to '2'.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpExpbphsum
{
    public partial class EXPBPHSUM : AlgorBase
    {

        public void A80()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,idfirm FROM iksys.v_firma_fak ");
            SqlOpenQuery();            
            // Reads the company name, address and tax data into TFirma before the transfer query
            // replaces the current command.
            TFirma = ReadSelect() ;
            // Selects only status '1' transfers for EXPBPHSUM exports. The sort key makes transfer
            // numbers fixed-width text (42 becomes "1000000042"), so rows order by number, then
            // zero-padded NIP, then bank code.
            s1 =
                       @"
            		SELECT prz.id_sl_bank, prz.id_rach_bank, coalesce(prz.nr_przelewu,''), prz.kwota, prz.sum_kwota,
            		prz.konto, prz.status, coalesce(prz.opis,''), prz.d_przelewu, prz.term_p, prz.zlepr, prz.id_kontr_perso,
            		prz.nr_dowodu, ex.plik, ex.path, ex.algor, b.bank1||b.bank2||b.bank3 as rbank_firma,
            		rb.bank1||rb.bank2||rb.bank3 as rbank_kontr,
            		coalesce(k.skrot,'') as skrot, coalesce(k.nazwa1,'') as nazwa1,
            		coalesce(k.nazwa2,'') as nazwa2, coalesce(k.nazwa3,'') as nazwa3,
            		coalesce(k.ulica,'') as ulica, coalesce(k.poczta,'') as poczta, coalesce(k.kod,'') as kod,
            		coalesce(k.miejsce,'') as miejsce,
            		(1000000000+nr_przelewu)::text||lpad(coalesce(k.nip,p.nip,''),15,'0')||b.kods as sort,
            		ex.path||ex.plik
            		FROM ks_przelew prz
            		JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1'
            		JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'EXPBPHSUM'
            		JOIN kontr_perso kp ON prz.id_kontr_perso = kp.id
            		LEFT JOIN kontr k ON kp.id_kontr = k.id
            		LEFT JOIN ka_perso p ON kp.id_perso = p.id
            		JOIN ks_rach_bank rb ON prz.id_rach_bank = rb.id
            		ORDER BY sort
            	";
            SqlSetCommand(s1);
            // Leaves the query open for A00 to process.
            SqlOpenQuery();
        }

        public void A00()
        {
            DTVRemove("P");
            lp = 0;
            kwota = 0;
            nr_fak = "";
            suma = 0;
            ShowM("Eksport do banku: " + nazwa_rachunku, "Przelewy",0);
            A80();
            TOrder = Tabl(26);
            TKumul = Tabl(28);
            SqlSorti("t2", TOrder, TKumul);
            ShowM("Suma przelewów na kwotę: " + suma,"Przelewy",0);
            // Writes comma-separated values with dates formatted as yyyyMMdd.
            DtvToCsv(t[27], ",", "P", "yyyyMMdd");
            // Runs last, so the status '1' rows have been read before being set to '2', which
            // keeps them out of later exports.
            SqlSetCommand(" UPDATE ks_przelew SET status='2' WHERE id_sl_bank = :id_bank AND status = '1' and id_rach_bank is not null ");
            SqlAddParameter("id_bank", id_bank);
            SqlOpenDml();
        }
    }
}
