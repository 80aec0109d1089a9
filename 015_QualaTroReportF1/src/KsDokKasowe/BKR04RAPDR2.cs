/*
 * Collects the data for one printed cash document, keyed by the position id bound as :KR04RAP.id.
 * A90 first reads the company header row, then the kind of counterparty linked to the position. It
 * uses that kind to fill Kontr from either the contractor table or the person table, then reads
 * the report identifiers into Rap. Finally it loads every position of the same document into "PK"
 * and totals them. Each step sets a command and opens query slot 0 before reading, so the steps
 * must run in this order and one at a time.
 */
namespace QualaTro.Report.F1.KsDokKasowe {
	using QualaTro.Algor;

	public partial class BKR04RAPDR2:QualaTro.Algor.ReportBase {
		public void A90() {

			// Only the first row of the company view is read into TFirma.
			this.SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc FROM iksys.v_firma ");
			this.SqlOpenQuery(0);
			this.TFirma=(object[])this.ReadSelect(0);
			// coalesce turns a missing counterparty link into '', so the K/P/Z branches below all
			// skip and Kontr is not assigned.
			this.h0 = @"
            	SELECT coalesce(kope.kp,'') as kp
            	FROM ks_kasa_poz poz
            		LEFT JOIN  kontr_perso  kope  ON  (poz.id_kontr_perso=kope.id)
            	WHERE poz.id=:KR04RAP.id  ";

			this.SqlSetCommand(h0);
			this.SqlOpenQuery(0);
			this.KoPe=(object[])this.ReadSelect(0);

			// The kp value picks the source: "K" reads the kontr table, while "P" and "Z" read
			// ka_perso joined to its addresses of rodzaj '1'.
			if (this.KoPe[0] == "K") {
				this.s10 = @"
						SELECT kontr.nazwa1 as nazwa1,
							   kontr.nazwa2 as nazwa2,
							   nazwa3 as nazwa3,
							   kod as kod,
							   coalesce(miejsce,poczta) as miejsce,
							   ulica, nr_kontr as nr
						FROM  ks_kasa_poz poz
						LEFT JOIN kontr_perso  kope  ON  (poz.id_kontr_perso=kope.id  )
						LEFT JOIN kontr ON (kope.id_kontr=kontr.id)
						WHERE poz.id=:KR04RAP.id
						";
				this.SqlSetCommand(s10);
				this.SqlOpenQuery(0);
				this.Kontr=(object[])this.ReadSelect(0);
			}else
				if (this.KoPe[0] == "P") {
					// The postal code drops its hyphen and is reformatted as FM00-000, so '1234'
					// gives '01-234'. The street line leaves out the town when poczta matches it
					// case-insensitively. ORDER BY d_od DESC LIMIT 1 keeps only the newest
					// address.
					this.s10 = @"
						SELECT kontr.nazwisko,
							   kontr.imie,
							   to_char(replace(kod_pocztowy,'-','')::int,'FM00-000'::text)||' '||poczta,
							   coalesce(a.miejscowosc,a.poczta) as miejsce,
							   CASE WHEN ulica IS NULL THEN coalesce(a.miejscowosc,poczta)||' '||nr_domu||coalesce('/'||nr_lokalu,'')
							   ELSE
								  CASE WHEN upper(poczta)=upper(coalesce(a.miejscowosc,poczta)) THEN ulica||' '||nr_domu||coalesce('/'||nr_lokalu,'')
								  ELSE
								 	coalesce(a.miejscowosc,poczta)||','||ulica||' '||nr_domu||coalesce('/'||nr_lokalu,'')
								  END
							   END,
							   kontr.nr_pridep as nr,poz.id
						FROM ks_kasa_poz poz
						LEFT JOIN kontr_perso  kope  ON  (poz.id_kontr_perso=kope.id  )
						LEFT JOIN ka_perso kontr ON (kope.id_perso=kontr.id)
						LEFT JOIN
							(SELECT id,id_ka_perso, miejscowosc,ulica,nr_domu,nr_lokalu,kod_pocztowy,poczta,d_od
							FROM ka_adresy adr
							WHERE rodzaj='1' ) a  ON kontr.id=a.id_ka_perso
					 	WHERE poz.id=:KR04RAP.id
					 	ORDER BY a.d_od DESC LIMIT 1
						";


					this.SqlSetCommand(s10);
					this.SqlOpenQuery(0);
					this.Kontr=(object[])this.ReadSelect(0);
				}else
					if (this.KoPe[0] == "Z") {
							// This is the same query as the "P" branch, except that the number
							// column is nr_pridez instead of nr_pridep.
							this.s10 = @"
						SELECT kontr.nazwisko,
							   kontr.imie,
							   	   to_char(replace(kod_pocztowy,'-','')::int,'FM00-000'::text)||' '||poczta,
							   coalesce(a.miejscowosc,a.poczta) as miejsce,
							   CASE WHEN ulica IS NULL THEN coalesce(a.miejscowosc,poczta)||' '||nr_domu||coalesce('/'||nr_lokalu,'')
							   ELSE
								  CASE WHEN upper(poczta)=upper(coalesce(a.miejscowosc,poczta)) THEN ulica||' '||nr_domu||coalesce('/'||nr_lokalu,'')
								  ELSE
								 	coalesce(a.miejscowosc,poczta)||','||ulica||' '||nr_domu||coalesce('/'||nr_lokalu,'')
								  END
							   END,nr_pridez as nr,poz.id
						FROM ks_kasa_poz poz
						LEFT JOIN kontr_perso  kope  ON  (poz.id_kontr_perso=kope.id  )
						LEFT JOIN ka_perso kontr ON (kope.id_perso=kontr.id)
						LEFT JOIN
							(SELECT id,id_ka_perso, miejscowosc,ulica,nr_domu,nr_lokalu,kod_pocztowy,poczta,d_od
							FROM ka_adresy adr
							WHERE rodzaj='1' ) a  ON kontr.id=a.id_ka_perso
					 	WHERE poz.id=:KR04RAP.id ORDER BY a.d_od DESC LIMIT 1
						";

						this.SqlSetCommand(s10);
						this.SqlOpenQuery(0);
						this.Kontr=(object[])this.ReadSelect(0);
					}

			// Reads the cash symbol, report number, position, sd, document number, currency symbol
			// and the document date as yyyy-mm-dd.
			this.w0 = @"
            	SELECT slkasa.kods,
            		   kasa.nr_rap::varchar,
            		   poz.pozrap::varchar,
            		   sd.sd,
            		   poz.ndowo::varchar,w.symbw,
            		   to_char(poz.d_dowodu,'yyyy-mm-dd'::text)
            	FROM ks_kasa_poz poz
            		LEFT JOIN ks_kasa kasa  ON  poz.id_ks_kasa=kasa.id
            		LEFT JOIN sl_kasa slkasa  ON  kasa.id_sl_kasa=slkasa.id
            		LEFT JOIN sl_sd sd  ON  poz.id_sl_sd=sd.id
            		LEFT JOIN ks_waluta w  ON  w.id=poz.id_ks_waluta
            	WHERE poz.id=:KR04RAP.id ";

			this.SqlSetCommand(w0);
			this.SqlOpenQuery(0);
			this.Rap=(object[])this.ReadSelect(0);


			// Selects the positions that share the cash report, sd and document number of the
			// chosen position. The sort key is text, so adding 1000 keeps string order equal to
			// numeric order for pozyc 0 to 8999; for example, 5 gives '1005', which sorts before
			// '1012' from 12.
			this.s0 = @"
				SELECT poz.pozyc::varchar as pozyc,
						poz.nr_dowodu as nr_dowodu,
						opis as opis,
						poz.kwota as kwota,
						poz.konto as konto,
             			(coalesce(poz.pozyc,0)+1000)::varchar as sort,
						kwotaw as kwotaw,
					    poz.nr_tabeli::varchar,poz.kurs::varchar,to_char(poz.data_kurs,'yymmdd'::text)
				 FROM ks_kasa_poz poz
				WHERE id_ks_kasa=(SELECT id_ks_kasa FROM ks_kasa_poz WHERE id=:KR04RAP.id ) AND
					  id_sl_sd=(SELECT id_sl_sd FROM ks_kasa_poz WHERE id=:KR04RAP.id ) AND
					  ndowo=(SELECT ndowo FROM ks_kasa_poz WHERE id=:KR04RAP.id )
				 ORDER BY sort ";

			this.SqlSetCommand(s0);
			this.SqlOpenQuery(0);
			this.DTVSqlLoad("PK",0);

			// DTVSum runs after DTVSqlLoad, so the total covers the rows just loaded into "PK".
			this.DTVSum("PK","SUM","RAZEM");

		}

	}
}
