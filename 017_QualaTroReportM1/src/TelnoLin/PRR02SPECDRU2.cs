/*
 * Draws a fixed header block: a framed logo on the left and, to its right, three rows of labelled
 * boxes showing ZLECE[0], the formatted date ZLECE[2] and a page counter, then ZLECE[1], then
 * KONTR[0]. The shared y field tracks the current row and is handed to LineMove at the end.
 */
using System.Drawing.Drawing2D;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRR02SPECDRU2 : ReportBase
    {
        public void A91()
        {
            // The header always starts at y 6, whatever the earlier position was.
            y = 6;

            // The logo frame is 21 tall, spanning all three 7-high rows (6 to 27).
            Draw("REC", 6, y, 34, 21, 0, 0, 0, 1);

            Draw("EMF", 7, 8, 30, 18, "LogoEMF");

            Draw("REC", 40, y, 25, 7, 0, 0, 0, 1);

            Draw("STR", "Zlecenie", "Verdana", 10, 0, 0, 0, 0, 42, y + 1, 0);

            Draw("REC", 65, y, 40, 7, 0, 0, 0, 1);

            Draw("STR", ZLECE[0], "Verdana", 10, 1, 0, 0, 0, 103, y + 1, 0, 1);

            Draw("REC", 105, y, 35, 7, 0, 0, 0, 1);

            Draw("STR", "Data ", "Verdana", 9, 0, 0, 0, 0, 107, y, 0);

            Draw("STR", "potwierdzona", "Verdana", 9, 0, 0, 0, 0, 107, y + 3, 0);

            Draw("REC", 140, y, 30, 7, 0, 0, 0, 1);

            Draw("STR", Format(ZLECE[2], "dd.MM.yyyy"), "Verdana", 10, 1, 0, 0, 0, 143, y + 1, 0);

            Draw("REC", 170, y, 33, 7, 0, 0, 0, 1);

            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 200, y + 1, 0, 1);

            // Rows are 7 apart, so they begin at y 6, 13 and 20.
            y += 7;

            Draw("REC", 40, y, 25, 7, 0, 0, 0, 1);

            Draw("STR", "Numer obcy", "Verdana", 10, 0, 0, 0, 0, 42, y + 1, 0);

            Draw("REC", 65, y, 138, 7, 0, 0, 0, 1);

            Draw("STR", ZLECE[1], "Verdana", 10, 1, 0, 0, 0, 67, y + 1, 0);

            y += 7;

            Draw("REC", 40, y, 25, 7, 0, 0, 0, 1);

            Draw("STR", "Klient", "Verdana", 10, 0, 0, 0, 0, 42, y + 1, 0);

            Draw("REC", 65, y, 138, 7, 0, 0, 0, 1);

            Draw("STR", KONTR[0], "Verdana", 10, 0, 0, 0, 0, 67, y + 1, 0);

            // Called with the last row's y plus 5.
            LineMove(1, y + 5);
        }
    }
}
