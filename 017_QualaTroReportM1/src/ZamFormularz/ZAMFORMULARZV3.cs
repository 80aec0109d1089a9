/*
 * Loads the data an order form printout needs, running four queries in sequence on query slot 0.
 * The company header row goes into TFirma, the order's print texts into the DTV set NADRUK, and
 * the order header into TZam. The order-position query is opened last and is not read here, so it
 * remains the open result on slot 0. The header and position queries both take the order id from
 * TGr[0].
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamFormularz
{
	public partial class ZAMFORMULARZV3 : ReportBase    // MG_ZAM_WLASNE
	{
		public void A90()
		{
			// Only the first row is read into TFirma; a missing opis_krs becomes an empty string.
			SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,regon, kapital, krs, coalesce(opis_krs,''),prefix_naznip FROM iksys.v_firma_fak ");
			SqlOpenQuery(0);
			TFirma = (object[])ReadSelect(0);
			// Style packs bold, italic and underline as bit flags 1, 2 and 4, so bold with
			// underline gives 5. Font sizes that are null or outside 2 to 24 fall back to 10. The
			// colour string is split on ';' into three integers with blank parts as 0, so "255;0;"
			// gives 255, 0, 0.
			ss = @"
            		SELECT pozycja,
                           coalesce(margines,4),
                           case when coalesce(font,0) between 2 and 24 then font else 10 end,
                           nadruk,
                           case when coalesce(bold,false) = false then 0 else 1 end +
                           case when coalesce(italic,false) = false then 0 else 2 end +
                           case when coalesce(underline,false) = false then 0 else 4 end,
                           coalesce(lporz,1),
                           coalesce(nullif(split_part(kolor,';',1),'')::int,0),
                           coalesce(nullif(split_part(kolor,';',2),'')::int,0),
                           coalesce(nullif(split_part(kolor,';',3),'')::int,0),
                           id
              		FROM mg_zam_wlasne_nadruki
            		WHERE id_mg_zam_wlasne = :OR01.id
            		ORDER BY pozycja, lporz, margines
            	";
			SqlSetCommand(ss);
			SqlOpenQuery(0);

			// Copies the open print-text result into the NADRUK set before slot 0 is reused for
			// the next query.
			DTVSqlLoad("NADRUK", 9);
			// The header's fallbacks are currency PLN, type 'Zamówienie', status 0 and confirmed
			// false; both dates are formatted as dd.MM.yyyy followed by "r.".
			s1 = @"
            	SELECT
            			(SELECT mg.mg_zam_nr(rej.format_nr, zam.numer, zam.rok_kal, zam.mc_kal)),
            			zam.numer,
            			to_char(zam.data,'dd.MM.yyyy r.'),
            			to_char(zam.d_realizacji,'dd.MM.yyyy r.') as d_odbioru,
            			k.nazwa1,
            			k.nazwa2,
            			k.nazwa3,
            			k.ulica,
            			k.poczta,
            			k.kod,
            			k.nip,
            			spzap.opis,
            			to_char(term_p,'dd.MM.yyyy r.') as term_pl,
            			coalesce(status,0),
            			os_przyjmujaca,
            			null::text,
            			zam.zam_nr_projektu(zam.id,'W'),
            			coalesce(zam.potwierdzone,false),
            			coalesce(w.symbw,'PLN'),
            			coalesce(zam.rodzaj,'Zamówienie')
            		FROM mg_zam_wlasne zam
            		JOIN mg_zam_rejestry rej ON zam.id_mg_zam_rejestry = rej.id AND zam.id=:_id
            		LEFT JOIN mg_spzap spzap ON zam.id_mg_spzap = spzap.id
            		LEFT JOIN mg_zam_transport tran ON zam.id_mg_zam_transport = tran.id
            		LEFT JOIN kontr_perso kp ON zam.id_kontr_perso = kp.id
            		LEFT JOIN kontr k on kp.id_kontr = k.id
            		LEFT JOIn ks_waluta w on w.id=zam.id_ks_waluta
            	";
			SqlSetCommand(s1);
			SqlAddParameter("_id", TGr[0]);
			SqlOpenQuery(0);
			TZam = (object[])ReadSelect(0);

			// When a position has a conversion record, its price is the p_cena0 pair, otherwise
			// the cena2 pair. The foreign-currency column of each pair is used when the order has
			// a currency id. Value is ilosc times that price rounded to 2 places, e.g. 2.5 × 1.333
			// = 3.3325 → 3.33. Sort zero-pads lporz to five characters, so 7 becomes 00007 and
			// text order matches number order.
			s_p = @"
            		SELECT
            			poz.lporz,
            			slin.indek,
            			poz.nazwa||coalesce(E'\n'||info1,''),
            			jmiar.jmiar,
            			poz.ilosc,
            			jmiarp.jmiar,
            			poz.ilosc_przel,
            			case when poz.id_mg_przeliczniki is not null then
            			     coalesce(case when  wl.id_ks_waluta is not null then poz.p_cena0w else poz.p_cena0 end,0)
            			else
            			    coalesce(case when  wl.id_ks_waluta is not null then poz.cena2w else poz.cena2 end,0)
            			end as cena,
            			case when poz.id_mg_przeliczniki is not null then
            			     round(poz.ilosc*coalesce(case when  wl.id_ks_waluta is not null then poz.p_cena0w else poz.p_cena0 end,0),2)
            			else
            			    round(poz.ilosc*coalesce(case when  wl.id_ks_waluta is not null then poz.cena2w else poz.cena2 end,0),2)
            			end as p_wartosc,
            			lpad(poz.lporz::varchar,5,'0') as sort,
            			produkcja.projekt_numer(poz.id_projekt),
            			(select z.os_potwierdzajaca from mg_zam_obce_poz p
            					left join mg_zam_obce z on z.id=p.id_mg_zam_obce
            					where p.id=poz.id_mg_zam_obce_poz),
            			poz.opis
            		FROM mg_zam_wlasne_poz poz
            		left join mg_przeliczniki przel on przel.id=poz.id_mg_przeliczniki
            		LEFT JOIN mg_jmiar jmiar ON  poz.id_mg_jmiar = jmiar.id
            		LEFT JOIN mg_jmiar jmiarp ON przel.id_mg_jmiar = jmiarp.id
            		LEFT JOIN mg_slin slin ON slin.id = poz.id_mg_slin
            	      LEFT JOIN sl_vat sv on sv.id=poz.id_sl_vat
            		LEFT JOIN mg_zam_wlasne wl on wl.id=poz.id_mg_zam_wlasne
            		WHERE poz.id_mg_zam_wlasne=:_id
            		ORDER BY sort
            	";
			SqlSetCommand(s_p);
			SqlAddParameter("_id", TGr[0]);
			SqlOpenQuery(0);
		}
	}
}
