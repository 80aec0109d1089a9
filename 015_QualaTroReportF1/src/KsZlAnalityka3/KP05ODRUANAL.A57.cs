/*
 * Draws the header of the account analysis report: four company lines from TFirma, the title, two
 * names, two more company fields and a page-number field. It then calls LineMove and, when
 * selekcja is set, prints the selection criteria through DruSel.
 */
using System.Data.SqlClient;
using QualaTro.Algor;


namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class KP05ODRUANAL : ReportBase
    {

        /// <summary>
        /// TFirma must hold at least eight entries, because indexes 0 to 3, 6 and 7 are read.
        /// </summary>
        public void A57()
        {
            //napisy nagłówka firmy
            Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 005, 5, 00);
            Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 005, 9, 00);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 005, 13, 00);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 005, 17, 00);
            Draw("STR", "Analityka kont", "Verdana", 13, 1, 0, 0, 0, 088, 14, 00);
            Draw("STR", nazwa_rm1, "Verdana", 10, 1, 0, 0, 0, 087, 20, 00);
            Draw("STR", nazwa_rm2, "Verdana", 10, 1, 0, 0, 0, 070, 20, 00);
            Draw("STR", TFirma[6], "Verdana", 10, 1, 0, 0, 0, 160, 5, 00);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 200, 10, 00);

            //napisy wywoływanego dokumentu
            
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 11, 1, 0, 0, 0, 165, 15, 00);
            // This runs before DruSel, so whatever LineMove changes also applies to the selection
            // printout.
            LineMove(1, +0020);

            //druki selekcji do analizy
            if (selekcja)
                DruSel();
 
        }




    }
}
