/*
 * Loads the positions of one document and prints the header of its item table. A81 puts the item
 * query into query slot 0, and A82 sets print mode "A", calls A70, moves to line "p01" and prints
 * two header rows.
 */
namespace QualaTro.Report.M1.MgDokumenty
{
    using QualaTro.Algor;

    public partial class MR01VAT : ReportBase
    {
        public void A81()
        {
            // The sort key is text, so lporz plus 10000 gives equal-length strings for lporz 0 to
            // 89999: 9 becomes "10009" and sorts before 10 as "10010". The unit comes from the
            // conversion factor when one is linked, and indek keeps only the part before the first
            // '$'.
            this.s2 = "\r\n            \tSELECT \tpoz.lporz,\r\n            \t\t\tsplit_part(slin.indek,'$',1) as indek,\r\n            \t\t\tcoalesce(przel_jm.jmiar,jmiar.jmiar),\r\n            \t\t\tpoz.nazwa2,\r\n            \t\t\tpoz.ilosc,\r\n            \t\t\tpoz.cena0,\r\n            \t\t\tvat.st_vat,\r\n                          \t(poz.lporz+10000)::text as sort,\r\n            \t\t\tcoalesce(poz.cena3,0.0) as cena3,\r\n            \t\t\tvat.st_vat_n,\r\n            \t\t\tpoz.id,\r\n            \t\t\tcoalesce(poz.ilosc_przel,0)\r\n            \tFROM mg_velsavik_pozycje poz\r\n            \tJOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id AND poz.id_mg_velsavik = :VELSAVIK_id\r\n            \tJOIN sl_vat vat ON poz.id_sl_vat = vat.id\r\n            \tJOIN mg_slin slin ON poz.id_mg_slin = slin.id\r\n            \tLEFT JOIN mg_przeliczniki przel ON poz.id_mg_przeliczniki = przel.id\r\n            \tLEFT JOIN mg_jmiar przel_jm ON przel.id_mg_jmiar = przel_jm.id\r\n            \tORDER BY sort\r\n            \t\t";
            this.SqlSetCommand(this.s2);
            // Only rows of the document bound to :VELSAVIK_id are returned.
            this.SqlOpenQuery(0, null);
        }

        public void A82()
        {
            // The mode is set before A70 runs, so A70 sees "A".
            this.abcNADRUK = "A";
            this.A70();
            this.LineMove(1, "p01");
            this.DruP(new string[] { "p01", "Lp", "Indeks", "Jm", "Ilość", "Cena ", "Wartość" });
            this.DruP(new string[] { "p02", "  ", " Nazwa", "     ", "  ", "     ", "zakupu", "netto" });
        }
    }
}
