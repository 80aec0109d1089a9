/*
 * Gathers the data for one outside order's printout by running three queries through the base
 * class's query methods, in turn. Each query is set with SqlSetCommand and opened with
 * SqlOpenQuery. The company header and the order header are then taken with ReadSelect into TFirma
 * and TZam. The positions query is opened last and left open.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamObce {
	public partial class XXXZAMOFORMULARZ : ReportBase {
		public void A90() {
			// Reads the issuing company's details from iksys.v_firma1, with the share capital
			// formatted as text by to_char.
			SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin, krs, regon, to_char(kapital,'9999 999 999D99'), miejscowosc FROM iksys.v_firma1 ");
			SqlOpenQuery();
			TFirma = ReadSelect();
			s1_old = @"
            		SELECT
            			zam.numer, to_char(zam.data,'dd.MM.yyyy r.'), rej.tel, rej.fax, rej.tel_kom, rej.email,
            			spzap.opis_f1, spzap.opis_f2, tran.opis as transport,
            			to_char(zam.d_realizacji, 'yyyy.MM.dd r.') as d_odbioru,
            			k.nazwa1, k.nazwa2, k.nazwa3, k.ulica, k.poczta, k.kod, k.miejsce, k.nip,
            			ban.opis||' '||ban.bank1||' '||ban.bank2||' '||ban.bank3,
            			(SELECT mg.mg_zam_nr(rej.format_nr, zam.numer, zam.rok_kal, zam.mc_kal)),
            			sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8,
            			rej.platnik, rej.faktura_adres, zam.szczegoly, zam.notka
            		FROM mg_zam_obce zam
            		JOIN mg_zam_rejestry rej ON zam.id_mg_zam_rejestry = rej.id AND zam.id=:OR02.id
            		LEFT JOIN mg_spzap spzap ON zam.id_mg_spzap = spzap.id
            		LEFT JOIN mg_zam_transport tran ON zam.id_mg_zam_transport = tran.id
            		LEFT JOIN kontr_perso kp ON zam.id_kontr_perso = kp.id
            		LEFT JOIN kontr k on kp.id_kontr = k.id
            		LEFT JOIN sl_bank ban ON rej.id_sl_bank = ban.id
            	";
			// The inner join to mg_zam_rejestry also filters by the :OR02.id parameter, so a
			// missing register row yields no header row. The LEFT JOINs keep the row but give
			// nulls when the supplier, transport or contractor is absent.
			s1 = @"
            		SELECT
            			zam.numer,
            			to_char(zam.data,'dd.MM.yyyy r.'),
            			rej.tel,
            			rej.fax,
            			rej.tel_kom,
            			rej.email,
            			spzap.opis_f1,
            			spzap.opis_f2,
            			tran.opis as transport,
            			to_char(zam.d_realizacji, 'yyyy.MM.dd r.') as d_odbioru,
            			k.nazwa1,
            			k.nazwa2,
            			k.nazwa3,
            			k.ulica,
            			k.poczta,
            			k.kod,
            			k.miejsce,
            			k.nip,
            			(SELECT mg.mg_zam_nr(rej.format_nr, zam.numer, zam.rok_kal, zam.mc_kal)),
            			rej.platnik,
            			rej.faktura_adres
            		FROM mg_zam_obce zam
            		JOIN mg_zam_rejestry rej ON zam.id_mg_zam_rejestry = rej.id AND zam.id=:OR02.id
            		LEFT JOIN mg_spzap spzap ON zam.id_mg_spzap = spzap.id
            		LEFT JOIN mg_zam_transport tran ON zam.id_mg_zam_transport = tran.id
            		LEFT JOIN kontr_perso kp ON zam.id_kontr_perso = kp.id
            		LEFT JOIN kontr k on kp.id_kontr = k.id
            	";
			// Set and open before ReadSelect, because ReadSelect reads from the query opened last.
			SqlSetCommand(s1);
			SqlOpenQuery();
			TZam = ReadSelect();
			// lpad pads lporz to five digits (7 becomes '00007'), so sorting by this text keeps
			// numeric order up to 99999. coalesce turns a missing cena1 into 0.
			s_p = @"
            		SELECT
            			poz.lporz,
            			poz.nazwa,
            			poz.ilosc,
            			coalesce(poz.cena1,0) as cena,
            			poz.opis,
            			lpad(poz.lporz::varchar,5,'0') as sort,
            			jmiar.jmiar,
            			jmiar.nazwa as jmiar_nazwa
            		FROM mg_zam_obce_poz poz
            		LEFT JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id
            		WHERE poz.id_mg_zam_obce=:OR02.id
            		ORDER BY sort
            	";
			// Opens the positions query; unlike the two above, its result is not read here.
			SqlSetCommand(s_p);
			SqlOpenQuery();
		}
	}
}
