/*
 * Loads the line items of one document, chosen by the VELSAVIK_id parameter, by building a query
 * in s2, passing it to SqlSetCommand and then opening it with SqlOpenQuery.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data.Common;

namespace QualaTro.Report.M1.MgFakturaWz

{
	public partial class WZFAKTURA: QualaTro.Algor.ReportBase
	{
		/// <summary>
		/// Lists line items of document VELSAVIK_id, sorted by position.
		/// </summary>
		public void A81()
		{
			// The unit comes from the conversion record when there is one and otherwise from the
			// item, and a null quantity, price or weight becomes 0. The sort key is
			// abs(lporz)+10000 followed by '0' when lporz is positive and '1' otherwise, so 3
			// gives 100030 and -3 gives 100031, which puts a negative position right after its
			// positive one. The customer's item index is matched on customer, item and conversion
			// unit, with 0 meaning no conversion.
			s2 =
            @"
            	SELECT 	poz.lporz, split_part(slin.indek,'$',1) as indek,
            			coalesce(przel_jm.jmiar,jmiar.jmiar),
            			poz.nazwa2,
            			coalesce(poz.ilosc,0),
            			coalesce(poz.cena0,0),
            			vat.st_vat,
            			(abs(poz.lporz)+10000)::text||case when poz.lporz>0 then '0' else '1' end as sort,
            			poz.nr_seryjny,
            			poz.kod_kreskowy,
            			coalesce(slin.waga,0.0) as waga,
            			so.indeks::text,
            			coalesce(poz.ilosc_przel,0)
            	FROM mg_velsavik_pozycje poz
            	JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id  AND poz.id_mg_velsavik =:VELSAVIK_id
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
			SqlSetCommand(s2);
			SqlOpenQuery(0, null);
		}
		
	}
}
