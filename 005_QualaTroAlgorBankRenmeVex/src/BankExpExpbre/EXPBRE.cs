/*
 * Builds and opens the query that selects transfers with status '1' for active banks set up for
 * the EXPBRE export, joined with the export file settings, the company and counterparty account
 * numbers, and the counterparty name and address.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpExpbre
{
    using System.Xml.XPath;
    
    public partial class EXPBRE : AlgorBase
    {
        private object kontr1;
        private object kontr2;
        private object kontr3;
        // The transfers written to the file, as bank:number, which alone are marked sent.
        private string przelewy = "";

        public void A80()
        {
            // The sort key begins with the transfer number plus 1000000000, so transfer 42 becomes
            // 1000000042 and text order follows numeric order for numbers of equal length. The tax
            // number from the counterparty or person follows, padded with zeros to 15 characters,
            // then the bank code. Counterparty text fields come back empty rather than null when
            // the left join finds no row.
            s1 = @"
            		SELECT prz.id_sl_bank, prz.id_rach_bank, prz.nr_przelewu, prz.kwota, prz.sum_kwota,
            		prz.konto, prz.status, prz.opis, prz.d_przelewu, to_char(prz.term_p,'dd-MM-yyyy'), prz.zlepr, prz.id_kontr_perso,
            		prz.nr_dowodu, ex.plik, ex.path, ex.algor, b.bank1||b.bank2||b.bank3 as rbank_firma,
            		rb.bank1||rb.bank2||rb.bank3 as rbank_kontr,
            		coalesce(k.skrot,'') as skrot, coalesce(k.nazwa1,'') as nazwa1,
            		coalesce(k.nazwa2,'') as nazwa2, coalesce(k.nazwa3,'') as nazwa3,
            		coalesce(k.ulica,'') as ulica, coalesce(k.poczta,'') as poczta, coalesce(k.kod,'') as kod,
            		coalesce(k.miejsce,'') as miejsce,
            		(1000000000+nr_przelewu)::text||lpad(coalesce(k.nip,p.nip,''),15,'0')||b.kods as sort,
            		coalesce(k.nr_kontr,''),
            		lp_fak
            		FROM ks_przelew prz
            		JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1'
            		JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'EXPBRE'
            		JOIN kontr_perso kp ON prz.id_kontr_perso = kp.id
            		LEFT JOIN kontr k ON kp.id_kontr = k.id
            		LEFT JOIN ka_perso p ON kp.id_perso = p.id
            		JOIN ks_rach_bank rb ON prz.id_rach_bank = rb.id
            		ORDER BY sort
            	";
            // The text in s1 is handed to the command before the query is opened.
            SqlSetCommand(s1);
            SqlOpenQuery(0, null);
        }

    }
}
