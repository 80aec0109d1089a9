/*
 * Draws the page heading of a document listing: company lines from TFirma, the title, nazwa_rm1
 * and nazwa_rm2, and a page-number field, then an optional selection block, two column-header rows
 * and an optional symbol line.
 */
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaZestawienie
{
    public class NADOKUMENTY : ReportBase
    {
        public void A91()
        {
            Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
            Draw("STR", "Narzędziownia - Zestawienie dowodów", "Verdana", 11, 1, 0, 0, 0, 88, 14, 0);
            Draw("STR", nazwa_rm1, "Verdana", 10, 1, 0, 0, 0, 103, 20, 0);
            Draw("STR", nazwa_rm2, "Verdana", 10, 1, 0, 0, 0, 85, 20, 0);
            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 160, 5, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 200, 10, 0);

            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 180, 23, 0);
            LineMove(1, 27);
            // DruSel runs only when selekcja is set, after the line move and before the column
            // headers.
            if (selekcja) DruSel();
            DruP("p21", " Rok", "Mc", "Typ", "Numer ", "Data", "Indeks", "Nazwa ", "Ilość", "Cena", "Wartość");
            // Completes the "Numer dokumentu" heading on a second row, with blanks for the other
            // columns.
            DruP("p22", "    ", "  ", "   ", "dokumentu", " ", "      ", "      ", "     ", "    ", "       ");

            // An empty sym skips this line.
            if (sym != "")
            {
                DruP("p10", "", "", sym, "", naz, "", "", "", "", "", "", "");
            }
        }
    }
}
