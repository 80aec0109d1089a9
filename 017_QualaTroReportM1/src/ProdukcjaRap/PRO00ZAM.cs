/*
 * Gathers the data for a production order printout: the company header, the order header for the
 * id in TGr[0], then a list of positions whose source depends on mpn. Each query follows the same
 * shared sequence of SqlSetCommand, parameters and SqlOpenQuery. The company and order results are
 * read into TFirma and TZam in that order.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ProdukcjaRap
{
	public partial class PRO00ZAM : ReportBase
	{
		
		private dynamic TPISMA;

		public void A90()
		{

			// coalesce turns a missing opis_krs into an empty string rather than null.
			SqlSetCommand(@"SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,regon, kapital, krs, coalesce(opis_krs,''),prefix_naznip FROM iksys.v_firma_fak ");
			SqlOpenQuery();
			TFirma = ReadSelect();
		
			// Dates print as dd.MM.yyyy r. The planned payment term is data_wykonania plus
			// il_dni_zap days, with missing days counted as 0. The status defaults to -20 and the
			// currency to PLN. The left joins keep the order row even when its register, payment
			// mode, contact or currency is missing.
			s1 = @"
            		SELECT
            			nr_zlec_obcy,
            			''::text,
            			to_char(zam.data_zlecenie_obca,'dd.MM.yyyy r.'),
            			to_char(zam.data_zadana,'dd.MM.yyyy r.') as d_odbioru,
            			k.nazwa1,
            			k.nazwa2,
            			k.nazwa3,
            			k.ulica,
            			k.poczta,
            			k.kod,
            			k.nip,
            			spzap.opis,
            			to_char((Select zam.data_wykonania+coalesce(il_dni_zap,0)),'dd.MM.yyyy r.') as term_pl,
            			coalesce(zam.status,-20),
            			(select real_name from iksys.users where osoba=zam.osoba),
            			''::text,
            			rok_kal ||'/'||rej.rejestr||'/'||nr_projekt||'.'||nr_projekt2,
            			coalesce(w.symbw,'PLN'),
            			(select real_name from iksys.users where id=zam.id_users),
            			rok_kal ||'/'||rej.rejestr||'/'||nr_projekt||'.'||nr_projekt2,
            			zam.data_zlec
            		FROM produkcja.projekt zam
            		left join produkcja.projekt_rejestr rej on rej.id=zam.id_projekt_rejestr
            		LEFT JOIN mg_spzap spzap ON zam.id_mg_spzap = spzap.id
            		LEFT JOIN kontr_perso kp ON zam.id_kontr_perso = kp.id
            		LEFT JOIN kontr k on kp.id_kontr = k.id
            		LEFT JOIn ks_waluta w on w.id=zam.id_ks_waluta
            		where zam.id=:_id
            	";
			SqlSetCommand(s1);
			SqlAddParameter("_id",TGr[0]);
			// The header query uses only :_id, so _idf is bound without being referenced.
			SqlAddParameterT<long>("_idf",idf);
			SqlOpenQuery();
			TZam = ReadSelect();

			// For PRO00, a single row holds the project name with zero amounts. Any other mpn
			// lists the specification lines of offer idf.
			if(mpn == "PRO00")
			{
				s_p = @"
            		SELECT
            			1,
            			null::text,
            			projekt,
            			'',
            			0.00,
            			0.00 as cena,
            			0.00  as wartosc,
            			'',
            			0.00,
            			coalesce(w.symbw,'PLN')
            		FROM produkcja.projekt p
            		LEFT JOIn ks_waluta w on w.id=p.id_ks_waluta
            		WHERE p.id = :_id
            		";
			}
			else
			{
				// Only lines with druk = true are listed, ordered by lporz and then id. A linked
				// item's index is prefixed with a newline. The value is quantity × price rounded
				// to 2 places, with a missing price counting as 0. VAT is taken from that rounded
				// value, e.g. 3 × 10.335 = 31.005 → 31.01, and at 23% this gives 7.1323 → 7.13.
				s_p = @"
            		SELECT
            			poz.lporz,
            			null::text,
            			coalesce(sl.indek||E':\n','')||poz.nazwa,
            			jmiar.jmiar,
            			poz.ilosc,
            			coalesce(poz.cena,0.00)::numeric(12,2) as cena,
            			coalesce(round(poz.ilosc*coalesce(poz.cena,0),2),0) as wartosc,
            			coalesce(st_vat,''),
            			coalesce(round(round(poz.ilosc*coalesce(poz.cena,0),2)*sv.st_vat_n/100.00,2),0) as wartosc_vat,
            			coalesce(w.symbw,'PLN')
            		FROM produkcja.projekt_oferty_spec poz
            		LEFT JOIN mg_slin sl on sl.id = poz.id_mg_slin
            		LEFT JOIN produkcja.projekt_oferty p on p.id = poz.id_projekt_oferty
            		LEFT JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id
            		LEFT JOIN sl_vat sv on sv.id = poz.id_sl_vat
            		LEFT JOIn ks_waluta w on w.id = p.id_ks_waluta
            		WHERE poz.druk = true and id_projekt_oferty = :_idf
            		ORDER BY lporz, poz.id
            		";
			}

			// Both parameters are bound, so either variant of s_p finds its placeholder.
			SqlSetCommand(s_p);
			SqlAddParameterT<long>("_id",TGr[0]);
			SqlAddParameterT<long>("_idf",idf);
			SqlOpenQuery();


		}
	}
}
