/*
 * Draws the page header of the monthly or cumulative financial result report: company lines, the
 * report identifier, a title chosen by arodz, the month and year, page numbering, then two rows of
 * column headings.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztymep
{
    public partial class WYNF1MEP : ReportBase
    {
        public void A91()
        {
            Draw("STR", TFirma[0], "Arial", 10, 0, 0, 0, 0, 5, 5, 0);
            Draw("STR", TFirma[1], "Arial", 10, 0, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Arial", 10, 0, 0, 0, 0, 5, 13, 0);
            Draw("STR", TFirma[3], "Arial", 10, 0, 0, 0, 0, 5, 17, 0);
            Draw("STR", TFirma[4] + "      " + raportIdent, "Verdana", 8, 0, 55, 55, 55, 80, 5, 0);
            // Only "N" or "M" draws a title; any other value leaves the title line empty.
            if (arodz == "N") 
                Draw("STR", "Wynik finansowy - narastająco", "Verdana", 11, 1, 0, 0, 0, 75, 15, 0);
            if (arodz == "M") 
                Draw("STR", "Wynik finansowy - miesięcznie", "Verdana", 11, 1, 0, 0, 0, 75, 15, 0);
            Draw("STR", "m-c " + MiesiacRok(ToInt(mcKal), ToInt(rokKala)), "Verdana", 11, 0, 0, 0, 0, 85, 20, 0);
            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 140, 5, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 170, 9, 0);
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 167, 12, 0);
            LineMove(3,"p01");
            // The p02 row finishes the p01 headings, so "Obroty" reads over "wewnętrzne" and
            // "Poziom" over "kosztów".
            DruP("p01", "Treść", "Sprzedaż", "Koszt własny", "Obroty", "Wynik", "Poziom");
            DruP("p02", "", "", "", "wewnętrzne", "", "kosztów");

        }
    }
}
