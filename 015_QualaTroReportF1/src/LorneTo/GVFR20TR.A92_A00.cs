/*
 * Sets up the report's name, header, footer and sort order, and can print two lines with the KRS
 * number, share capital and Regon taken from TFirma.
 */
using System;
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{
    public partial class GVFR20TR : ReportBase
    {
        public void A92()
        {
            // When TFirma[14] is false, neither line is printed.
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
            Osoba = Tabl(new Object[] { "" });
            raport = "GVFR20TR";
            A90();

            Header(raport, 91);

            Footer(raport, 92);

            // Each array holds a single zero, giving SqlSorti one sort order and one accumulator.
            TOrder = Tabl(new Object[] { 0 }); TKumul = Tabl(new Object[] { 0 });
            SqlSorti("t", TOrder, TKumul);

        }

    }
}
