/*
 * Loads the company's own name and address, then opens the list of transfers to export for one
 * bank. Both queries run through query slot 0: the company row is read into TFirma first, and the
 * transfer query then opens on the same slot without its rows being read here.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpMeritumElixir
{
    public partial class EXPMERITUMW : AlgorBase
    {
        public void A80()
        {
            // In PostgreSQL, substring from 0 for 33 yields only characters 1 to 32. The later
            // chunks cover 33 to 65, 66 to 98 and 99 to 131, so the joined text is split into four
            // pieces with no gaps.
            this.s2 = @"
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
            SqlSetCommand(this.s2);
            SqlOpenQuery(0);
            // This must run before slot 0 is reused for the transfer query below.
            this.TFirma = (object[])ReadSelect(0);
            // Takes active transfers with status '1' for this bank's 'EXPMERITUMW' export. Double
            // quotes are stripped from the text fields. The sort key puts the offset transfer
            // number first, so number 42 gives "1000000042", followed by the NIP padded to 15
            // digits and then the bank's kods.
            this.s1 = @"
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
		coalesce(p.nazwisko,''),coalesce(p.imie,''),
		coalesce(k.nr_kontr,''),
		rb.bank2,
		b.bank2,
		prz.lp_fak,
		w.symbw,
          k.prefix,
		rb.prefix,
          rb.adresswitf,
		rb.kod_kraju,
		replace(rb.nazwa,chr(34),'')

		FROM ks_przelew prz
		JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1' and prz.id_sl_bank=:_id
	     JOIN ks_waluta w ON w.id=b.id_ks_waluta
		JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'EXPMERITUMW'
		JOIN kontr_perso kp ON prz.id_kontr_perso = kp.id
		LEFT JOIN kontr k ON kp.id_kontr = k.id
		LEFT JOIN ka_perso p ON kp.id_perso = p.id
		JOIN ks_rach_bank rb ON prz.id_rach_bank = rb.id
		ORDER BY sort
	";
            SqlSetCommand(this.s1);
            // TAlg[5] is bound as a long and selects the bank.
            SqlAddParameterT<long>("_id", this.TAlg[5]);
            SqlOpenQuery(0);
        }
    }
}
