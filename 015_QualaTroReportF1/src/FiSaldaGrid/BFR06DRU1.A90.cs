/*
 * Builds and opens the query for a balance report: it loads the company header row and a
 * place-and-date line, resolves the output path, then fills a SQL template over balance headers
 * joined to contractors or persons. The template's sortuj and 1=1 markers are replaced in turn.
 * When grid rows are selected, their ids narrow the result. Query slots 6 and 0 hold the header
 * and setting rows before the final query opens.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSaldaGrid
{
	public partial class BFR06DRU1 : ReportBase
	{
		public void A90()
		{
			SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,coalesce(opis,''),druk_stop,idfirm,miejsc FROM iksys.v_firma1 ");
            SqlOpenQuery(6);
            TFirma = ReadSelect(6);
            // Column 16 is miejsc, so slot 8 (miejsdata) becomes "<place>, dn. dd.MM.yyyy r."
            // using today's date.
            TFirma[8] = TFirma[16] + ", dn. " + DataNowS("dd.MM.yyyy") + " r.";
            TPath = GetPath(0);
            if (IsEmpty(TPath))
            {
                // The pathEports setting is used only when path 0 is empty.
                TPath = GetPath("pathEports");
            }
            SqlSetCommand(" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ");
            SqlOpenQuery(0);
            NAZKON = ReadSelect(0);
            // This value is spliced unquoted into the SQL below, so it acts as an SQL expression
            // rather than a literal.
            nazkon = NAZKON[0];
            join_zapl = "N";
            RunAlgor("ROZSELECT", 90);
            // Because of poz.id is null, the left join keeps only headers that have no
            // ks_salda_poz row.
            s2 = @"
                     select lpad(coalesce(kon.nip,''),16,' ')||lpad(coalesce(xxx.numer,''),20,' ') as srt,
                            array[replace(coalesce(kon.nazwa1,''),',',''),replace(coalesce(kon.nazwa2,''),',',''),replace(coalesce(kon.nazwa3,''),',',''),coalesce(kon.kod,''),replace(coalesce(kon.poczta,kon.miejsce,''),',',' '),replace(coalesce(kon.ulica,kon.miejsce,''),',',' '),coalesce(kon.nr_kontr,''),xxx.zlepr,xxx.id_kontr_perso::text]::text[],
            			    poz.nr_dowodu,
                            poz.d_dowodu,
                            poz.term_p,
                            poz.opis,
                            case when current_date>poz.term_p then current_date-poz.term_p else 0 end as dni,
                            poz.kwota_nal,
                            poz.kwota_zob,
                            0.00,
            			    0.00,
            			    poz.konto,
            			    sortuj,
                            rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,''),15,'0') as naz_kon,
                            coalesce(xxx.numer,''::text) as numer,
                            coalesce(poz.status,false) as bloka,
                            xxx.data,
            			    xxx.id_kontr_perso,
                            lpad(xxx.numer_lp::text,45,'0')
                   from :select
                   left join ks_salda_poz poz on xxx.id=poz.id_ks_salda
                   LEFT JOIN kontr_perso    k_p ON k_p.id = xxx.id_kontr_perso AND k_p.kp::text = xxx.zlepr
                   LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                   LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                   where xxx.id is not null and poz.id is null and 1=1
                   order by sort
                  ";

            sortuj = " xxx.numer_lp as sort ";
            // The result is rpad(nazkon,30,'0')||rpad(nip,15,' ')||xxx.numer_lp as sort, and order
            // by sort uses it.
            sortuj = " rpad( " + nazkon + " ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + sortuj;

            TKumul = Tabl(45);
            s2 = Replace(s2, "sortuj", sortuj);

            st = GridSelRow();
            if (!IsEmpty(st))
            {
                // st goes as-is into in (...), so it must be a comma-separated id list; when it is
                // empty, 1=1 keeps all rows.
                s2 = Replace(s2, "1=1", " xxx.id in (" + st + ")");
            }
            SqlSetCommand(s2);
            SqlOpenQuery();
		}
	}
}
