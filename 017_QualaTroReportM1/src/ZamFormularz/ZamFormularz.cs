/*
 * Gathers the data for one own-order printout in a fixed sequence: the company header row, the
 * order's print-overlay lines, the order header and its grouped item positions. Each query is set,
 * opened and consumed before the next one is set, because they share one query slot. TGr[0]
 * supplies the order id for the header and position queries. The positions query is opened at the
 * end but not read here.
 */
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamFormularz
{
    public partial class ZAMFORMULARZ : ReportBase
    {
		#region KOLORETESTU
		public void A90()// "KOLORETESTU"
		{
			#region S2
			// The KRS description is coalesced to an empty string so the caller never sees null
			// there.
			SqlSetCommand(@"SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,regon, kapital, krs, coalesce(opis_krs,''),prefix_naznip FROM iksys.v_firma_fak ", 0);
			SqlOpenQuery(0, null);
			TFirma = ReadSelect(0); //jeden wiersz
			#endregion S2

			#region MG_ZAM_WLASNE_N
            // Style packs bold=1, italic=2 and underline=4, so bold plus underline gives 5. A null
            // font or one outside 2–24 becomes 10. The colour "r;g;b" splits into three ints, with
            // each missing part becoming 0.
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
			SqlOpenQuery(0, null);
            // Copies the open result into the NADRUK table before the slot is reused by the next
            // query.
            DTVSqlLoad("NADRUK", 9);
			#endregion   MG_ZAM_WLASNE_N

			#region ZAMOWIENIE
            // The inner join on the register, carrying the id filter, means an order without a
            // register returns no row. Currency falls back to PLN, kind to 'Zamówienie', status to
            // 0 and confirmation to false.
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
            // TGr[0] is the order id. The same id is bound again for the positions query.
            SqlAddParameter("_id", TGr[0]);
			SqlOpenQuery(0, null);
			TZam = ReadSelect(0);//jeden wiersz przewijany
			#endregion ZAMOWIENIE

			#region s_p
            // Positions with the same item, name, price, VAT, unit, conversion, info fields,
            // margin and description merge into one row. Their quantities are summed and the
            // lowest lporz is kept. When a conversion exists, the converted quantity and the
            // conversion's unit are used. Value is rounded before VAT, so 3 × 12.345 gives 37.04,
            // and at 23% that gives 8.52. The sort key pads lporz, so 7 becomes "00007". Location
            // is miejsce plus " - opis", or else regal-sektor-polka.
            s_p = @"
            	SELECT
            			poz.lporz,
            			slin.indek,
            			poz.nazwa,
            			jmiar.jmiar,
            			case when poz.id_mg_przeliczniki is not null then poz.ilosc_przel else poz.ilosc end,
            			coalesce(poz.cena2,0) as cena,
            			round((case when poz.id_mg_przeliczniki is not null then poz.ilosc_przel else poz.ilosc end)*coalesce(poz.cena2,0),2) as wartosc,
            			lpad(poz.lporz::varchar,5,'0') as sort,
            			coalesce(st_vat,''),
            			coalesce(round(round((case when poz.id_mg_przeliczniki is not null then poz.ilosc_przel else poz.ilosc end)*coalesce(poz.cena2,0),2)*sv.st_vat_n/100.00,2),0) as wartosc_vat,
            			poz.opis,
            			info1,
            			info2,
            			info_ilosc_1,
            			info_x_1,
            			poz.pr_marzy,
                        (select case when coalesce(miejsce,'')<>'' then (miejsce ||coalesce(' - '||opis,''))
	                            else coalesce(regal,'')||'-'||coalesce(sektor,'')||'-'||coalesce(polka,'') end
                         from mg_lokalizacja 
                         where id = slin.id_mg_lokalizacja) as lokalizacja
             	from (
            	        select sum(ilosc) as ilosc,
            		           sum(ilosc_przel) as ilosc_przel,
            		           min(poz.lporz) as lporz,
            		           poz.nazwa,
            	               id_mg_slin,
            		           id_mg_jmiar,
            		           id_mg_przeliczniki,
            	               case when wl.id_ks_waluta is not null then cena2w else cena2 end as cena2,
            	               id_sl_vat,
            		           max(poz.opis) as opis,
                               max(poz.info1) as info1,
                               max(poz.info2) as info2,
            		           info_ilosc_1,
            		           info_x_1,
            		           poz.pr_marzy
            	        FROM mg_zam_wlasne_poz poz
            		    LEFT JOIN mg_zam_wlasne wl on wl.id = poz.id_mg_zam_wlasne
            		    WHERE poz.id_mg_zam_wlasne=:_id
            		    group by id_mg_slin,nazwa,case when wl.id_ks_waluta is not null then cena2w else cena2 end, id_sl_vat,
            		    id_mg_jmiar, id_mg_przeliczniki, info_ilosc_1, info_x_1, poz.pr_marzy,
                        poz.opis
            	    ) poz
            	left join mg_przeliczniki przel on przel.id = poz.id_mg_przeliczniki
            	LEFT JOIN mg_jmiar jmiar ON coalesce(przel.id_mg_jmiar, poz.id_mg_jmiar) = jmiar.id
            	LEFT JOIN mg_slin slin ON slin.id = poz.id_mg_slin
            	LEFT JOIN sl_vat sv on sv.id = poz.id_sl_vat
            	ORDER BY sort
            			";
			SqlSetCommand(s_p);
			SqlAddParameter("_id", TGr[0]);
			// The result is left open on slot 0 for the code that reads the positions.
			SqlOpenQuery(0, null);
			#endregion s_p
		}
		#endregion
    }
}
