/*
 * Loads the data behind a purchase-order printout, one query after another on query slot 0. First
 * it reads the issuing company's details into TFirma, then the order's print overlays into the
 * NADRUK set. Next it reads the order header for the id in TGr[0] into TZam, and last it opens the
 * order's line items. Each result is read before the next query reuses slot 0. The line-item query
 * is opened but not read here, so it stays open in slot 0 when A90 returns.
 */
using QualaTro.Algor;
using System.Drawing.Printing;
using System.Linq;

#pragma warning disable 1591

namespace QualaTro.Report.M1.ZamFormularz
{
    public partial class ZAMFORMULARZV2 : ReportBase
    {
        public void A90()
        {
            SqlSetCommand
            (
@"SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,regon, kapital, krs, coalesce(opis_krs,''),prefix_naznip FROM iksys.v_firma_fak "
            );

            SqlOpenQuery(0);

            // Reads the company row now, before slot 0 is reused by the overlay query.
            TFirma = ReadSelect(0);

            // Normalises each overlay row. Margin defaults to 4 and order to 1. A font outside
            // 2..24, or null, becomes 10. Bold, italic and underline are packed into one bitmask
            // as 1, 2 and 4, so bold plus underline gives 5. The colour is split on ';' into three
            // ints with empty parts read as 0, so "255;0;" gives 255, 0, 0.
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
            		FROM  mg_zam_wlasne_nadruki
            		WHERE id_mg_zam_wlasne = :OR01.id
            		ORDER BY pozycja, lporz, margines
            	";
            SqlSetCommand(ss);
            SqlOpenQuery(0);
            DTVSqlLoad("NADRUK",9);

            // The register join is an inner join with the id filter in its ON clause, so an
            // unknown id or missing register yields no header row. Contractor columns come through
            // kontr_perso and stay null when the order has no contact. Currency defaults to PLN
            // and the kind to 'Zamówienie'.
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
            SqlAddParameter("_id",TGr[0]);
            SqlOpenQuery(0);
            TZam = ReadSelect(0);

            // Uses the converted quantity and the converter's unit when a converter is set, and
            // the currency price when the order has a currency. The value is quantity times price
            // rounded to 2 places, so 3 × 1.234 gives 3.70. The sort key pads lporz to five digits
            // so text order matches numbers, with 7 becoming '00007' ahead of '00012'. The last
            // column is the date of the first MAG-register order that points to the same
            // foreign-order line.
            s_p = @"
            		SELECT
            			poz.lporz,
            			slin.indek,
            			poz.nazwa||coalesce(E'\n'||info1,''),
            			jmiar.jmiar,
            			case when poz.id_mg_przeliczniki is not null then poz.ilosc_przel else poz.ilosc end,
            			coalesce(case when  wl.id_ks_waluta is not null then cena2w else cena2 end,0) as cena,
            			round((case when poz.id_mg_przeliczniki is not null then poz.ilosc_przel else poz.ilosc end)*coalesce(case when  wl.id_ks_waluta is not null then poz.cena2w else poz.cena2 end,0),2) as wartosc,
            			lpad(poz.lporz::varchar,5,'0') as sort,
            			coalesce(st_vat,''),
            			0::numeric as wartosc_vat,
            			produkcja.projekt_numer(poz.id_projekt),
            			(select z.os_potwierdzajaca from mg_zam_obce_poz p
            					left join mg_zam_obce z on z.id=p.id_mg_zam_obce
            					where p.id=poz.id_mg_zam_obce_poz),
            			poz.opis,
            			poz.info1,
                        kon.skrot,
                        (select (select to_char(z.data,'DD-MM-YYYY') from mg_zam_wlasne_poz p1 
				            join mg_zam_wlasne z on z.id=p1.id_mg_zam_wlasne 
				            left join mg_zam_rejestry r on r.id=z.id_mg_zam_rejestry
				            where r.rejestr='MAG' and  id_mg_zam_obce_poz=p.id_mg_zam_obce_poz limit 1) from mg_zam_wlasne_poz p where p.id=poz.id)

            		FROM mg_zam_wlasne_poz poz
            		left join mg_przeliczniki przel on przel.id=poz.id_mg_przeliczniki
            		LEFT JOIN mg_jmiar jmiar ON coalesce(przel.id_mg_jmiar,poz.id_mg_jmiar) = jmiar.id
            		LEFT JOIN mg_slin slin ON slin.id = poz.id_mg_slin
            	    LEFT JOIN sl_vat sv on sv.id=poz.id_sl_vat
            		LEFT JOIN mg_zam_wlasne wl on wl.id=poz.id_mg_zam_wlasne
            		LEFT JOIN produkcja.projekt proj on proj.id=poz.id_projekt
            		left join kontr_perso kp on kp.id=proj.id_kontr_perso
            		left join kontr kon on kon.id=kp.id_kontr
            		WHERE poz.id_mg_zam_wlasne=:_id
            		ORDER BY sort
            	";
            SqlSetCommand(s_p);
            SqlAddParameter("_id",TGr[0]);
            // Runs the line-item query last, which leaves its result in slot 0.
            SqlOpenQuery(0);
        }
    }
}
