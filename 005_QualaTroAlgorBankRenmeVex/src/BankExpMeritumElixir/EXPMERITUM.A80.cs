/*
 * Loads the data for an export run: first the company's name, address and tax number into TFirma,
 * then the transfers of one bank, joined with their counterparty, both bank accounts and the
 * EXPMERITUM export file settings. The second query is opened but not read here, so its rows are
 * consumed by the caller after A80 returns.
 */
using System.Linq;

namespace QualaTro.Algor.BankRenmeVex.BankExpMeritumElixir
{
    public partial class EXPMERITUM : AlgorBase
    {
        public void A80()
        {
            // The names and address are joined once and cut into four consecutive pieces starting
            // at positions 0, 33, 66 and 99, spreading a long text over four columns.
            s2 = @"
			SELECT
			substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 0 for 33),
			substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 33 for 33),
			substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 66 for 33),
			substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 99 for 33),
			adres2,
			naznip,
			miejscowosc,
			www_ik,idfirm FROM iksys.v_firma_fak
		";
            SqlSetCommand(s2);
            SqlOpenQuery();
            // The result of ReadSelect is cast to an object array and kept in TFirma.
            TFirma = (object[])ReadSelect();
            // The sort key adds 1000000000 to the transfer number (42 becomes 1000000042), so text
            // order matches numeric order, and then appends the NIP left-padded with zeros to 15
            // characters and the bank code. Double quotes are stripped from the text fields.
            s1 = @"
		SELECT prz.id_sl_bank,
		 prz.id_rach_bank,
		 prz.nr_przelewu,
		 prz.kwota,
		 prz.sum_kwota,
		prz.konto,
		 prz.status,
		 prz.opis,
		 (to_char(prz.d_przelewu,'yyyymmdd'))::int,
		 (to_char(prz.term_p,'yyyymmdd'))::int,
		 prz.zlepr,
		 prz.id_kontr_perso,
		replace(prz.nr_dowodu,chr(34),''),
		 ex.plik,
		 ex.path,
		 ex.algor,
		 trim(b.bank1||b.bank2||b.bank3) as rbank_firma,
		trim(rb.bank1||rb.bank2||rb.bank3) as rbank_kontr,
		replace(coalesce(k.skrot,''),chr(34),'') as skrot,
		replace(coalesce(k.nazwa1,''),chr(34),'') as nazwa1,
		replace(coalesce(k.nazwa2,''),chr(34),'') as nazwa2,
	     replace(coalesce(k.nazwa3,''),chr(34),'') as nazwa3,
		replace(coalesce(k.ulica,''),chr(34),'') as ulica,
		replace(coalesce(k.poczta,''),chr(34),'') as poczta,
		replace(coalesce(k.kod,''),chr(34),'') as kod,
		replace(coalesce(k.miejsce,''),chr(34),'') as miejsce,
		(1000000000+nr_przelewu)::text||lpad(coalesce(k.nip,p.nip,''),15,'0')||b.kods as sort,
		ex.path||ex.plik,
		coalesce(p.nazwisko,''),
		coalesce(p.imie,''),
		coalesce(k.nr_kontr,''),
		rb.bank2,
		b.bank2,
		prz.lp_fak

		FROM ks_przelew prz
		JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1' and prz.id_sl_bank=:_id
		JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'EXPMERITUM'
		JOIN kontr_perso kp ON prz.id_kontr_perso = kp.id
		LEFT JOIN kontr k ON kp.id_kontr = k.id
		LEFT JOIN ka_perso p ON kp.id_perso = p.id
		JOIN ks_rach_bank rb ON prz.id_rach_bank = rb.id
		ORDER BY sort
	";
            SqlSetCommand(s1);
            // TAlg[5] is bound to :_id and limits the rows to that bank's transfers with status
            // '1'.
            SqlAddParameterT<long>("_id", TAlg[5]);
            SqlOpenQuery();
        }
    }
}
