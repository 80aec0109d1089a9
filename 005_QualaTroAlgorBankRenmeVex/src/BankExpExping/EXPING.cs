/*
 * Loads the issuing company's name, address and tax data into TFirma, then opens a query listing
 * the transfers waiting for export through the EXPING algorithm, each joined with its bank, export
 * settings and payee. Names are cut into 33-character pieces and stripped of double quotes in SQL,
 * so each row arrives ready for fixed-width fields. The transfer query is left open on cursor 0 to
 * be read row by row.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpExping
{
	public partial class EXPING : AlgorBase
	{
		private object nr_fak_sla;
		// The transfers written to the file, as bank:number, which alone are marked sent.
		private string przelewy = "";

		/// <summary>
		/// Order matters here: both queries use cursor 0, so the company row is read into TFirma
		/// before the transfer query is opened on the same cursor.
		/// </summary>
		public void A80()
		{
			// In PostgreSQL, from 0 for 33 yields only 32 characters, so the four pieces cover
			// characters 1–32, 33–65, 66–98 and 99–131 with no gap or overlap; a 70-character name
			// gives pieces 1–32, 33–65, 66–70 and an empty fourth.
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
			this.SqlSetCommand(this.s2);
			this.SqlOpenQuery(0, null);
			this.TFirma = (object[])this.ReadSelect(0);
			// Only transfers with status '1' on banks with stat true, whose export row names
			// EXPING, are selected. The payee is a contractor when zlepr is 'K' or a person when
			// 'P'; for any other value the skrot and nazwa columns are empty strings.
			this.s1 = @"
            		SELECT prz.id_sl_bank,
            		prz.id_rach_bank,
            		prz.nr_przelewu,
            		prz.kwota,
            		prz.sum_kwota,
            		prz.konto,
            		prz.status,
            		substring(prz.opis for 34) as opis,
            		prz.d_przelewu,
            		to_char(prz.term_p,'dd-MM-yyyy'),
            		prz.zlepr,
            		prz.id_kontr_perso,
            		prz.nr_dowodu,
            		ex.plik,
            		ex.path,
            		ex.algor,
            		trim(b.bank1||b.bank2||b.bank3) as rbank_firma,
            		trim(rb.bank1||rb.bank2||rb.bank3) as rbank_kontr,
            		replace(case when prz.zlepr='K' then coalesce(k.skrot,'')
            		     when prz.zlepr='P' then coalesce(p.nazwisko,'')||coalesce(' '||p.imie,'')
            		     else '' end,chr(34),'') as skrot,
            		replace(case when prz.zlepr='K' then
            				substring(coalesce(k.nazwa1,'')||' '||coalesce(k.nazwa2,'')||' '||coalesce(k.nazwa3,'')||' '||coalesce(k.ulica,'')||' ' ||coalesce(k.poczta,'')||' '||coalesce(k.kod,'') from 0 for 33)
            		     when prz.zlepr='P' then
            		     		substring(coalesce(p.nazwisko,'')||' '||coalesce(p.imie,'') from 0 for 33)
            		     else '' end,chr(34),'') as nazwa1,
            		replace(case when prz.zlepr='K' then
            				substring(coalesce(k.nazwa1,'')||' '||coalesce(k.nazwa2,'')||' '||coalesce(k.nazwa3,'')||' '||coalesce(k.ulica,'')||' ' ||coalesce(k.poczta,'')||' '||coalesce(k.kod,'') from 33 for 33)
            		     when prz.zlepr='P' then
            		     		substring(coalesce(p.nazwisko,'')||' '||coalesce(p.imie,'') from 33 for 33)
            		     else '' end,chr(34),'') as nazwa2,
            		replace(case when prz.zlepr='K' then
            				substring(coalesce(k.nazwa1,'')||' '||coalesce(k.nazwa2,'')||' '||coalesce(k.nazwa3,'')||' '||coalesce(k.ulica,'')||' ' ||coalesce(k.poczta,'')||' '||coalesce(k.kod,'') from 66 for 33)
            		     when prz.zlepr='P' then
            		     		substring(coalesce(p.nazwisko,'')||' '||coalesce(p.imie,'') from 66 for 33)
            		     else '' end,chr(34),'') as nazwa3,
            		replace(case when prz.zlepr='K' then
            				substring(coalesce(k.nazwa1,'')||' '||coalesce(k.nazwa2,'')||' '||coalesce(k.nazwa3,'')||' '||coalesce(k.ulica,'')||' ' ||coalesce(k.poczta,'')||' '||coalesce(k.kod,'') from 99 for 33)
            		     when prz.zlepr='P' then
            		     		substring(coalesce(p.nazwisko,'')||' '||coalesce(p.imie,'') from 99 for 33)
            		     else '' end,chr(34),'') as nazwa4,
            		(1000000000+nr_przelewu)::text||lpad(coalesce(k.nip,p.nip,''),15,'0')||b.kods as sort,
            		coalesce(k.nr_kontr,''),
            		ex.kodowanie
            
            		FROM ks_przelew prz
            		JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status='1'
            		JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'EXPING'
            		JOIN kontr_perso kp ON prz.id_kontr_perso = kp.id
            		LEFT JOIN kontr k ON kp.id_kontr = k.id
            		LEFT JOIN ka_perso p ON kp.id_perso = p.id
            		JOIN ks_rach_bank rb ON prz.id_rach_bank = rb.id
            		ORDER BY sort
            	";
			// Adding 1000000000 gives transfer numbers the same text width, so text order follows
			// numeric order: number 42 becomes "1000000042". The key then appends the payee's tax
			// number padded with zeros to 15 digits and the bank code.
			this.SqlSetCommand(this.s1);
			this.SqlOpenQuery(0, null);
		}
	}
}
