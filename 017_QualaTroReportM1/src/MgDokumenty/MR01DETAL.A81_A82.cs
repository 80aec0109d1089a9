/*
 * Loads the item positions of one document through a parameterized query and lays out the two-row
 * column header that sits above them; A81 sets and opens the query, A82 writes the header.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01DETAL: ReportBase
    {
        public void A81 (
            )
        {
            // Sort key example: lporz 5 gives "10005" and 12 gives "10012", so text order matches
            // numeric order while lporz stays below 90000; the LEFT JOINs keep rows without a unit
            // conversion, and the unit column then falls back to the base unit.
            s2 = @"
            	SELECT 	poz.lporz,
            			split_part(slin.indek,'$',1) as indek,
            			coalesce(przel_jm.jmiar,jmiar.jmiar),
            			poz.nazwa2,
            			poz.ilosc,
            			poz.cena0,
            			vat.st_vat,
                          	(poz.lporz+10000)::text as sort,
            			coalesce(poz.cena3,0.0) as cena3,
            			vat.st_vat_n,
            			poz.id,
            			coalesce(poz.ilosc_przel,0)
            	FROM mg_velsavik_pozycje poz
            	JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id AND poz.id_mg_velsavik = :VELSAVIK_id
            	JOIN sl_vat vat ON poz.id_sl_vat = vat.id
            	JOIN mg_slin slin ON poz.id_mg_slin = slin.id
            	LEFT JOIN mg_przeliczniki przel ON poz.id_mg_przeliczniki = przel.id
            	LEFT JOIN mg_jmiar przel_jm ON przel.id_mg_jmiar = przel_jm.id
            	ORDER BY sort
            		";

            SqlSetCommand(s2);
            SqlOpenQuery(0,null);
        }

        public void A82(
            )
        {
    abcNADRUK = "A";
      A70();

      LineMove(1, "p01");

      // Each string array holds a row tag followed by its column captions.
      DruP(new string[]{"p01","Lp.","Indeks","Jm","Ilość","Cena ","Wartość","    "});
      DruP(new string[]{"p02","   ","Nazwa ","  ","     ","     ","zakupu","netto"});
        }
    }
}
