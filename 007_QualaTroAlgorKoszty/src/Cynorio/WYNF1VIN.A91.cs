/*
 * Draws the header of a financial-result report page: company data lines from TFirma, a title
 * chosen by arodz, the period from mcKala and rokKala, a page-number field, and then two rows of
 * column headings placed after LineMove.
 */
using System.Data.SqlClient;
using System.Data.Sql;
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Cynorio
{
    public partial class WYNF1VIN : ReportBase
    {
        public void A91()
        {
            Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
            Draw("STR", TFirma[4] + "      " + raportIdent, "Verdana", 8, 0, 55, 55, 55, 80, 5, 0);
            // When arodz is neither "N" nor "M", no title line is drawn.
            if (arodz == "N")
            {
                Draw("STR", "Wynik finansowy - narastająco", "Verdana", 11, 1, 0, 0, 0, 75, 13, 0);
            }
            if (arodz == "M")
            {
                Draw("STR", "Wynik finansowy - miesięcznie", "Verdana", 11, 1, 0, 0, 0, 75, 13, 0);
            }
            Draw("STR", MiesiacRok(mcKala, rokKala), "Verdana", 11, 1, 0, 0, 0, 90, 18, 0);
            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 140, 5, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 170, 9, 0);
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 167, 12, 0);

            LineMove(3, "p01");
            // Headings p01 and p02 form two stacked rows, so each label pair reads as one heading,
            // for example "Obroty" above "wewnętrzne".
            DruP("p01", "Treść", "Sprzedaż", "Koszt własny", "Obroty", "Wynik", "Poziom");
            DruP("p02", "", "", "", "wewnętrzne", "", "kosztów");
        }
    }
}
