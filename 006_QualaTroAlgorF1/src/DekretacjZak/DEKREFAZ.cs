/*
 * Gathers data for the ks_faz record identified by :ZR01.id: company details, header fields,
 * amounts and dates, the next document number, whether rows exist in dekretacja_zakupu2, the
 * record's payment terms and its posting lines. A61 runs the queries one after another. Single-row
 * results go into TFirma, TRokMc, KwotaFaz, TNumer and TDekr, and multi-row results into the named
 * tables TP and S. The numbering query takes its parameters from TRokMc, so that row must be read
 * first. The last query is only opened on slot 0, and idfirm decides which of two tables it reads.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.DekretacjZak
{
	public partial class DEKREFAZ : AlgorBase
	{
		/// <summary>
		/// Row read from ks_faz with the record's net, VAT and gross amounts, its dates and related
		/// ids, in the column order of the query in A61.
		/// </summary>
		object KwotaFaz;
		object TPowt;
		/// <summary>
		/// Number of rows loaded into table TP, that is, the ks_faz_termp rows of the record.
		/// </summary>
		object i_countTP;

		public void A61()
		{

			SqlSetCommand(" select konto_wn from ks_faz_rozd where id_ks_faz = :ZR01.id ");
			SqlOpenQuery(0);
			ReadSelect(0);
			SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,opis,idfirm FROM iksys.v_firma1 ");
			SqlOpenQuery(0);
			this.TFirma = ReadSelect(0);
            // Column positions matter: 0 year, 1 month, 2 register id and 11 ksiegi feed the
            // numbering query below. Year, month and register become 0 and ndowo becomes -1 when
            // null, while position 10 keeps the raw register id.
            SqlSetCommand(" select coalesce(rok,0), coalesce(mc,0), coalesce(id_sl_sd,0), coalesce(ndowo,-1), id ,anul, bloka_dekr, coalesce(icolor,0), coalesce(rok_kal,0),coalesce(mc_kal,0),id_sl_sd,ksiegi,status_potw,id_ks_rejestry  from ks_faz where id = :ZR01.id ");
            SqlOpenQuery(0);
            this.TRokMc = this.ReadSelect(0);

            s13 = @"
                   SELECT k_netto,
            			k_vat,
            			d_ksieg,
            			id_ks_zaliczka,
            			d_sprzedazy,
            			d_vat,
            			id_ks_waluta,
            			id_sl_robo,
            			id_sl_zlece,
            			id_sl_akwiz,
            			d_wplywu,
            			korekta,
            			kwota,
            			id_ks_umowy,
            			kwotaw,
            			k_vatw
                    FROM ks_faz
                    WHERE id = :ZR01.id
            	";
            SqlSetCommand(s13);
            SqlOpenQuery(0);
            KwotaFaz = ReadSelect(0);
            // The aggregate has no GROUP BY, so it always returns one row. A non-null result of
            // faz_ndowo_sel wins; otherwise the result is max(ndowo)+1 among records of the same
            // register and books, counted per year when numrm is 'R' and per year and month when
            // it is 'M'. With no match, for example when numrm is any other value and the CASE
            // yields null, max is null and the number is 0+1 = 1.
            s12 = @"
                 	SELECT coalesce((select modulf1.faz_ndowo_sel(:ZR01.id::bigint,:sl_sd::bigint,:_rok_f::smallint,:_mc_f::smallint)),coalesce(max(ndowo),0)+1)  AS ndowo
            		FROM ks_faz faz
            		JOIN sl_sd sd ON faz.id_sl_sd = sd.id AND faz.id_sl_sd = :sl_sd AND
            		CASE WHEN sd.numrm = 'R' THEN faz.rok = :_rok_f and faz.ksiegi=:_ksiegi
            		WHEN sd.numrm = 'M' THEN faz.mc = :_mc_f AND faz.rok = :_rok_f and faz.ksiegi=:_ksiegi END
            	";
            SqlSetCommand(s12);
            // These use TRokMc positions 0, 1, 2 and 11, so reordering the ks_faz column list
            // above shifts the parameters.
            SqlAddParameterT<short>("_rok_f", TRokMc[0]);
            SqlAddParameterT<short>("_mc_f", TRokMc[1]);
            SqlAddParameterT<long>("sl_sd", TRokMc[2]);
            SqlAddParameterT<short>("_ksiegi", TRokMc[11]);
            SqlOpenQuery(0);
            this.TNumer = ReadSelect(0);
            // The union with -1 always gives one row: -1 when dekretacja_zakupu2 has no rows for
            // the record, otherwise the record id, provided ids are above -1.
            SqlSetCommand(" select max(id) as id from (select id from dekretacja_zakupu2 where id = :ZR01.id union select -1) a ");
            SqlOpenQuery(0);
            this.TDekr = ReadSelect(0);
            SqlSetCommand("SELECT id,term_p,id_mg_spzap,kwota FROM ks_faz_termp WHERE id_ks_faz=:ZR01.id order by id");
            // Payment terms go through slot 1 into table TP in id order, and their count is kept
            // in i_countTP.
            SqlOpenQuery(1);
            this.DTVSqlLoad(1, "TP", -1, 0);
            i_countTP = this.DTVCount("TP");

            // Summarises only rows whose konto is 'x', one row per line number and sort key, with
            // the sum of xprocent and the row count ilepoz, loaded into table S.
            s1 = @"
                  SELECT max(id),max(id_ks_faz_poz),max(lporz),sum(xprocent),
                           max(lporz+100000000+id_ks_faz_poz*100)::text as sort,
                           count(1) as ilepoz
                    FROM dekretacja_zakupu2
                    WHERE id =:ZR01.id and coalesce(konto,'')='x'
                    GROUP BY id,lporz,lporz+100000000+id_ks_faz_poz*100
            	   ORDER BY sort
            	";
            SqlSetCommand(s1);
            SqlOpenQuery(1);
            DTVSqlLoad(1, "S", -1, 4);

            // The sort key is lporz + 100000000 + id_ks_faz_poz*100 as text. For lporz 3 and
            // id_ks_faz_poz 12 it is 100001203. The offset keeps the digit count equal, so text
            // order matches numeric order while values stay below 1000000000.
            s1 = @"
                      SELECT id,
            			   lporz,
                             opera,
            			   coalesce(konto,'') as kkonto,
            			   opis,
            			   netto_brutto,
            			   sklad,
                             id_sl_sd,
            			   sd,
            				numrm,
                             xkonto as x,
            				xprocent,
            				xkwota,
                             ilosc,
            				k_netto,
            				k_vat,
                             st_vat_n::int2,
            				vat,
                             kontr,
            				prac,
                             konto1,
            				konto2,
                             (lporz+100000000+id_ks_faz_poz*100)::text as sort,
            				magazyn as mag,
            			   zlecenie,
            				zalicz,
            				kwota_zal,
            				d_dowodu,
            				d_vat,
            				d_sprzedazy,
            			   coalesce(nr_dowodu,''),
            			case when id_sl_robo=0 then null
            				else id_sl_robo end,
            			case when id_sl_zlece=0 then null
            				else id_sl_zlece end,
            				id_ks_waluta,
            			   	data_kurs::date,
            				nr_tabeli::text,
            				kurs::text,
            				kwotaw,
            				term_p,
            				zlepr,
            				id_kontr_perso,
            				ilosc,
            				id_sl_akwiz,
            				netto_pz,
            				netto_pz3,
            				korekta,
            				sub1,
            				sub2,
            				sub3,
            				sub4,
            				sub5,
            				sub6,
            				sub7,
            				sub8,
            				sort_sub,
            				kwota,
            				rodz_p,
            				konto,
            				id_ks_umowy,
            				kat,
            				dekr_sub,
            				ilosc2,
            				wsvat,
            				analit,
                               cid_projekt,
            				kasa,
            				nr_zlec_obcy,
                               rej1,
                               rej2,
                               rej3,
                               rej4,
                               rej5
            
            		FROM dekretacja_zakupu2
            		WHERE id = :ZR01.id
            		ORDER BY sort
            	";

            // Same columns and order as s1, read from dekretacja_zakupuWPK.
            s2 = @"
                      SELECT id,
            			   lporz,
                             opera,
            			   coalesce(konto,'') as kkonto,
            			   opis,
            			   netto_brutto,
            			   sklad,
                             id_sl_sd,
            			   sd,
            				numrm,
                             xkonto as x,
            				xprocent,
            				xkwota,
                             ilosc,
            				k_netto,
            				k_vat,
                             st_vat_n::int2,
            				vat,
                             kontr,
            				prac,
                             konto1,
            				konto2,
                             (lporz+100000000+id_ks_faz_poz*100)::text as sort,
            				magazyn as mag,
            			   zlecenie,
            				zalicz,
            				kwota_zal,
            				d_dowodu,
            				d_vat,
            				d_sprzedazy,
            			   coalesce(nr_dowodu,''),
            			case when id_sl_robo=0 then null
            				else id_sl_robo end,
            			case when id_sl_zlece=0 then null
            				else id_sl_zlece end,
            				id_ks_waluta,
            			   	data_kurs::date,
            				nr_tabeli::text,
            				kurs::text,
            				kwotaw,
            				term_p,
            				zlepr,
            				id_kontr_perso,
            				ilosc,
            				id_sl_akwiz,
            				netto_pz,
            				netto_pz3,
            				korekta,
            				sub1,
            				sub2,
            				sub3,
            				sub4,
            				sub5,
            				sub6,
            				sub7,
            				sub8,
            				sort_sub,
            				kwota,
            				rodz_p,
            				konto,
            				id_ks_umowy,
            				kat,
            				dekr_sub,
            				ilosc2,
            				wsvat,
            				analit,
                               cid_projekt,
            				kasa,
            				nr_zlec_obcy,
                               rej1,
                               rej2,
                               rej3,
                               rej4,
                               rej5
            
            		FROM dekretacja_zakupuWPK
            		WHERE id = :ZR01.id
            		ORDER BY sort
            	";

            // Only the exact value "WPK" selects the dekretacja_zakupuWPK query; every other
            // idfirm uses dekretacja_zakupu2.
            if (idfirm == "WPK")
            {
                SqlSetCommand(s2);
            }
            else
            {
                SqlSetCommand(s1);
            }
			// The posting-line query is opened on slot 0 but not read in this method.
			SqlOpenQuery(0);
		}
	}
}
