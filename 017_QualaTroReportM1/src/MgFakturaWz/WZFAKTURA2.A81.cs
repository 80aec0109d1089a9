/*
 * Builds the release document's line list for the WZFAKTURA2 report by putting a PostgreSQL query
 * in s2 and running it through the report base's command methods.
 */
namespace QualaTro.Report.M1.MgFakturaWz {
    public partial class WZFAKTURA2 : QualaTro.Algor.ReportBase {
    
        /// <summary>
        /// Loads the release document's lines for the report, one row per line, in the order set by
        /// the computed sort key; the document id comes from the :SR01VELSAVIK.id parameter.
        /// </summary>
        public void A81() {
            this.s2 = @"
            	SELECT 	poz.lporz,
            			split_part(slin.indek,'$',1) as indek,
            			coalesce(przel_jm.jmiar,jmiar.jmiar),
            			poz.nazwa2,
            			poz.ilosc,
            			poz.cena2,
            			vat.st_vat,
            			(abs(poz.lporz)+10000)::text||case when poz.lporz>0 then '0' else '1' end as sort,
            			coalesce(slin.waga,0.0) as waga,
            			so.indeks::text,
            			coalesce(poz.ilosc_przel,0)
            	FROM mg_velsavik_pozycje poz
            	JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id  AND poz.id_mg_velsavik =:SR01VELSAVIK.id
            	JOIN sl_vat vat ON poz.id_sl_vat = vat.id
            	JOIN mg_slin slin ON poz.id_mg_slin = slin.id
            	JOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id
            	LEFT JOIN mg_przeliczniki przel ON poz.id_mg_przeliczniki = przel.id
            	LEFT JOIN mg_jmiar przel_jm ON przel.id_mg_jmiar = przel_jm.id
            	LEFT JOIN ( SELECT distinct on ( mg_slino.id_kontr_perso, mg_slino.id_mg_slin, mg_slino.id_mg_jmiar)
            			 mg_slino.id_kontr_perso, mg_slino.id_mg_slin, mg_slino.id_mg_jmiar, mg_slino.indeks
            			FROM mg_slino
            			GROUP BY mg_slino.id_kontr_perso, mg_slino.id_mg_slin, mg_slino.id_mg_jmiar, mg_slino.indeks
            			) so
            	ON velsavik.id_kontr_perso = so.id_kontr_perso AND poz.id_mg_slin = so.id_mg_slin AND COALESCE(przel.id_mg_jmiar,0::bigint) = COALESCE(so.id_mg_jmiar,0::bigint)
            	ORDER BY sort
            		";
          
            // The command text must be set before the query is opened.
            SqlSetCommand(this.s2);
            SqlOpenQuery(0, null);
        }
    }
}
