/*
 * Builds a query that lists the positions of one mg_velsavik record, with unit, VAT rate, weight,
 * a per-customer index and converted quantity and price, and hands it to the report base. The text
 * is stored in s2 and passed to SqlSetCommand before SqlOpenQuery is called.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaWz
{
    public partial class WZFAKTURA1 : ReportBase
    {
        public void A81()
        {
            // The sort key is abs(lporz)+10000 as text plus a flag: lporz 5 gives '100050' and -5
            // gives '100051', so a negative line follows its positive twin. This matches numeric
            // order only while abs(lporz) stays below 90000. Without a conversion row the price
            // falls back to cena0. The COALESCE to 0 lets a missing unit match a missing unit in
            // the index subquery.
            s2="\r\n            \tSELECT \tpoz.lporz,\r\n            \t\t\tsplit_part(slin.indek,'$',1) as indek,\r\n            \t\t\tcoalesce(przel_jm.jmiar,jmiar.jmiar),\r\n            \t\t\tpoz.nazwa2,\r\n            \t\t\tpoz.ilosc,\r\n            \t\t\tpoz.cena0,\r\n            \t\t\tvat.st_vat,\r\n            \t\t\t(abs(poz.lporz)+10000)::text||case when poz.lporz>0 then '0' else '1' end as sort,\r\n            \t\t\tcoalesce(slin.waga,0.0) as waga,\r\n            \t\t\tso.indeks::text,\r\n            \t\t\tcoalesce(poz.ilosc_przel,0),\r\n            \t\t\tround(coalesce(poz.cena0*przel.przelicznik,poz.cena0),4)\r\n            \tFROM mg_velsavik_pozycje poz\r\n            \tJOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id  AND poz.id_mg_velsavik =:VELSAVIK_id\r\n            \tJOIN sl_vat vat ON poz.id_sl_vat = vat.id\r\n            \tJOIN mg_slin slin ON poz.id_mg_slin = slin.id\r\n            \tJOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id\r\n            \tLEFT JOIN mg_przeliczniki przel ON poz.id_mg_przeliczniki = przel.id\r\n            \tLEFT JOIN mg_jmiar przel_jm ON przel.id_mg_jmiar = przel_jm.id\r\n            \tLEFT JOIN ( SELECT distinct on ( mg_slino.id_kontr_perso, mg_slino.id_mg_slin, mg_slino.id_mg_jmiar)\r\n            \t\t\t mg_slino.id_kontr_perso, mg_slino.id_mg_slin, mg_slino.id_mg_jmiar, mg_slino.indeks\r\n            \t\t\tFROM mg_slino\r\n            \t\t\tGROUP BY mg_slino.id_kontr_perso, mg_slino.id_mg_slin, mg_slino.id_mg_jmiar, mg_slino.indeks\r\n            \t\t\t) so\r\n            \tON velsavik.id_kontr_perso = so.id_kontr_perso AND poz.id_mg_slin = so.id_mg_slin AND COALESCE(przel.id_mg_jmiar,0::bigint) = COALESCE(so.id_mg_jmiar,0::bigint)\r\n            \tORDER BY sort\r\n            \t\t";
            // The query expects the :VELSAVIK_id parameter to hold the dispatch note id.
            SqlSetCommand(s2);
            SqlOpenQuery(0, null);
        }
    }
}
