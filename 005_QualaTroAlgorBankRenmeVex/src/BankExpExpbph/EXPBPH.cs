/*
 * Reads the data for a bank transfer export. A80 first fetches the issuing firm's details and
 * keeps them in TFirma. It then builds and opens a query for one bank's transfers, each with its
 * counterparty name, address and the two account numbers. Both queries run one after the other
 * through the same SqlSetCommand/SqlOpenQuery calls.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpExpbph
{
	public partial class EXPBPH : AlgorBase
	{
		Object dane_kontr;
		Object kod_poczta;

		public void A80()
		{
            SqlSetCommand(@" SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,idfirm FROM iksys.v_firma_fak ");
			SqlOpenQuery();
			// The firm row must be read here, before the next SqlSetCommand replaces the command.
			TFirma = ((Object[])ReadSelect());

			// Transfers with a zero amount are left out. Only export settings with algor EXPBPH
			// are joined. For zlepr 'K' the name and address come from the contractor, otherwise
			// from the person's newest type '2' address, which DISTINCT ON with d_od DESC picks. A
			// postal code stored as 00123 becomes 00-123. The sort key adds 1000000000 to
			// nr_przelewu, so transfer 42 gives '1000000042'. This fixed width makes text order
			// follow number order for values below 10^9; the NIP padded to 15 digits and the bank
			// code then follow.
			s1 = @"
            		SELECT prz.id_sl_bank, prz.id_rach_bank, prz.nr_przelewu, prz.kwota, prz.sum_kwota,
            		prz.konto, prz.status, coalesce(prz.opis||coalesce(' '||prz.opis_wl,''),''), (to_char(prz.d_przelewu,'yyyymmdd'))::int, (to_char(prz.term_p,'yyyymmdd'))::int, prz.zlepr, prz.id_kontr_perso,
            		coalesce(prz.nr_dowodu,''), ex.plik, ex.path, ex.algor, b.bank1||b.bank2||b.bank3 as rbank_firma,
            		rb.bank1||rb.bank2||rb.bank3 as rbank_kontr,
            		coalesce(k.skrot,'') as skrot,
            		case when prz.zlepr='K' then coalesce(k.nazwa1,'') else coalesce(p.nazwisko,'')||' '||coalesce(p.imie,'') end as nazwa1,
            		case when prz.zlepr='K' then coalesce(k.nazwa2,'') else '' end as nazwa2,
            		case when prz.zlepr='K' then coalesce(k.nazwa3,'') else '' end as nazwa3,
            		case when prz.zlepr='K' then coalesce(k.ulica,'') else coalesce(coalesce(ad.ulica,ad.miejscowosc,ad.poczta)||' '||ad.nr_domu||' '||coalesce('/'||ad.nr_lokalu,''),'') end as ulica,
            		case when prz.zlepr='K' then coalesce(k.poczta,'') else coalesce(ad.poczta,'') end as poczta,
            		case when prz.zlepr='K' then coalesce(k.kod,'') else substring(replace(coalesce(ad.kod_pocztowy,''),'-','') for 2)||'-'||substring(replace(coalesce(ad.kod_pocztowy,''),'-','') from 3) end as kod,
            		coalesce(k.miejsce,'') as miejsce,
            		(1000000000+nr_przelewu)::text||lpad(coalesce(k.nip,coalesce(p.nip,'')),15,'0')||b.kods as sort,
            		ex.path||ex.plik,
            		coalesce(p.nazwisko,''),coalesce(p.imie,''),
            		coalesce(k.nr_kontr,''),
            		prz.lp_fak,
            		coalesce(ad.kod_pocztowy,'')||' '||coalesce(ad.poczta,''),
            		coalesce(ad.ulica,ad.miejscowosc,ad.poczta)||' '||ad.nr_domu||' '||coalesce('/'||ad.nr_lokalu,''),
            		ex.kodowanie
            
            		FROM ks_przelew prz
            		JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1'
            		JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'EXPBPH'
            		JOIN kontr_perso kp ON prz.id_kontr_perso = kp.id
            		LEFT JOIN kontr k ON kp.id_kontr = k.id
            		LEFT JOIN ka_perso p ON kp.id_perso = p.id
            		JOIN ks_rach_bank rb ON prz.id_rach_bank = rb.id
            		LEFT JOIN (select distinct on (id_ka_perso) *
            				 from ka_adresy
            				 where rodzaj='2' order by id_ka_perso,d_od desc) ad on ad.id_ka_perso=p.id
            		WHERE prz.kwota<>0 and prz.id_sl_bank=:bank_id and <wersja>
            		ORDER BY sort
            	";
			// The <wersja> placeholder is replaced with the text of wersja as a raw SQL condition,
			// unlike bank_id, which is bound as a parameter.
			s1 = s1.Replace("<wersja>", wersja);
			SqlSetCommand(s1);
			SqlAddParameter("bank_id", bank_id);
			// A80 only opens this query and does not read its rows.
			SqlOpenQuery();
			return;
		}
	}
}
