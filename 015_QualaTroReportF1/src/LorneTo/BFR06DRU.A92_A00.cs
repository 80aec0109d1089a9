/*
 * Sets up the BFR06DRU report and prints company registration lines: A00 names the report, calls
 * A90, registers header and footer codes and sort tables, while A92 writes two lines.
 */
using QualaTro.Algor;

#pragma warning disable 109
namespace QualaTro.Report.F1.LorneTo
{
    public partial class BFR06DRU : ReportBase
    {
        public void A92()
        {
            // Nothing is printed unless the value at index 14 is true.
            if (TFirma[14] == true)
            {
                Linia1 = "KRS: " + TFirma[12] + " " + TFirma[13];
                Linia2 = "Kapitał zakładowy: " + ToString(TFirma[11]) + " zł" + "  Regon: " + TFirma[10];
                DruP("m10", Linia1);
                DruP("m11", Linia2);
            }
        }
        public void A00()
        {
            Osoba = Tabl("");
            // Must be set before Header and Footer, which receive it.
            raport = "BFR06DRU";
            A90();
            Header(raport, 91);
            Footer(raport, 92);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            // Both tables are created fresh just before SqlSorti receives them.
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
