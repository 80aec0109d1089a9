/*
 * Loads the issuing company's header row into TFirma, then opens a query over transfers of one
 * bank that are ready for the EXPNORD export. The company query and the transfer query both use
 * query slot 0, so the first result has to be read before the second query is opened. A80 opens
 * the transfer query but does not read its rows itself.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpExpnord
{
	public partial class EXPNORD : AlgorBase
	{
public void A80()
{
	SqlSetCommand(@"SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,idfirm FROM iksys.v_firma_fak "         ); 
	SqlOpenQuery(0);
	// The company row is taken from slot 0 and cast to object[] here, before the transfer query
	// reuses the same slot.
	TFirma =(object[])(ReadSelect(0));
	// Only transfers with status '1' are selected, and only for banks with stat true. For
	// contractors ('K') the name and address come from kontr. For persons they come from the
	// newest type '2' address, and a postal code such as 00123 becomes 00-123. Rows are ordered by
	// the transfer number plus 1000000000 (42 gives 1000000042), then by the tax number
	// zero-padded to 15 characters, then by the bank's kods.
	s1=
(@"
            		SELECT prz.id_sl_bank, prz.id_rach_bank, prz.nr_przelewu, prz.kwota, prz.sum_kwota,
            		prz.konto, prz.status, prz.opis, (to_char(prz.d_przelewu,'yyyymmdd'))::int, (to_char(prz.term_p,'yyyymmdd'))::int, prz.zlepr, prz.id_kontr_perso,
            		prz.nr_dowodu, ex.plik, ex.path, ex.algor, b.bank1||b.bank2||b.bank3 as rbank_firma,
            		rb.bank1||rb.bank2||rb.bank3 as rbank_kontr,
            		coalesce(k.skrot,'') as skrot,
            		case when prz.zlepr='K' then coalesce(k.nazwa1,'') else coalesce(p.nazwisko,'')||' '||coalesce(p.imie,'') end as nazwa1,
            		case when prz.zlepr='K' then coalesce(k.nazwa2,'') else '' end as nazwa2,
            		case when prz.zlepr='K' then coalesce(k.nazwa3,'') else '' end as nazwa3,
            		case when prz.zlepr='K' then coalesce(k.ulica,'') else coalesce(ad.ulica,ad.miejscowosc,ad.poczta)||' '||ad.nr_domu||' '||coalesce('/'||ad.nr_lokalu,'') end as ulica,
            		case when prz.zlepr='K' then coalesce(k.poczta,'') else coalesce(ad.poczta,'') end as poczta,
            		case when prz.zlepr='K' then coalesce(k.kod,'') else substring(replace(coalesce(ad.kod_pocztowy,''),'-','') for 2)||'-'||substring(replace(coalesce(ad.kod_pocztowy,''),'-','') from 3) end as kod,
            		coalesce(k.miejsce,'') as miejsce,
            		(1000000000+nr_przelewu)::text||lpad(coalesce(k.nip,p.nip,''),15,'0')||b.kods as sort,
            		ex.path||ex.plik,
            		coalesce(p.nazwisko,''),coalesce(p.imie,''),
            		coalesce(k.nr_kontr,''),
            		prz.lp_fak,
            		coalesce(ad.kod_pocztowy,'')||' '||coalesce(ad.poczta,''),
            		coalesce(ad.ulica,ad.miejscowosc,ad.poczta)||' '||ad.nr_domu||' '||coalesce('/'||ad.nr_lokalu,''),
            		ex.kodowanie
            
            		FROM ks_przelew prz
            		JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1'
            		JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'EXPNORD'
            		JOIN kontr_perso kp ON prz.id_kontr_perso = kp.id
            		LEFT JOIN kontr k ON kp.id_kontr = k.id
            		LEFT JOIN ka_perso p ON kp.id_perso = p.id
            		JOIN ks_rach_bank rb ON prz.id_rach_bank = rb.id
            		LEFT JOIN (select distinct on (id_ka_perso)
            					* from ka_adresy
            					where rodzaj='2' order by id_ka_perso,d_od desc) ad on ad.id_ka_perso=p.id
            		WHERE prz.id_sl_bank=:bank_id
            		ORDER BY sort
            	");
	SqlSetCommand(s1);
	// Binds :bank_id, so the result holds transfers of a single bank.
	SqlAddParameter("bank_id",bank_id);
	SqlOpenQuery(0);
}
	}
}
