/*
 * Lays out the top block of a calculation printout: a header drawn by the NAGLOWEKDK algorithm, a
 * centred title, then boxed rows for client, article, weight, traverse count, creator and date,
 * separated by thin bands. The cursor y moves down after each row, and LineMove passes the final
 * position on.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR01SPECK : ReportBase
    {
        public void A91()
        {
            y = 6;
            x0 = 7;
            // Each row repeats one pattern: a 1-unit band, y += 1, then a row box whose height is
            // added to y afterwards, so rows stack without overlapping.
            Draw("REC", x0, y, 195, 1, 0, 0, 0, 1);
            y += 1;
            raport_strona = false;
            RunAlgor("NAGLOWEKDK", 0);
            // y is set absolutely here, so wherever the header algorithm left the cursor, the
            // block resumes at 27.
            y = 27;
            Draw("REC", x0, y, 195, 1, 0, 0, 0, 1);
            y += 1;
            Draw("REC", x0, y, 195, 7, 0, 0, 0, 1);
            // Centres the title on 105: a text width of 30 gives x = 105 - 15 = 90.
            x = 105 - ToInt(LengthText("Kalkulacja", "Verdana", 11, 1) / 2);
            Draw("STR", "Kalkulacja", "Verdana", 11, 1, 0, 0, 0, x, y + 1, 0);
            y += 7;
            Draw("REC", x0, y, 195, 1, 0, 0, 0, 1);
            y += 1;
            Draw("REC", x0, y, 195, 12, 0, 0, 0, 1);
            Draw("STR", "Klient", "Verdana", 10, 1, 0, 0, 0, 10, y + 1, 0);
            // The two client lines sit 5 units apart inside the 12-high box.
            Draw("STR", KONTR[0], "Verdana", 10, 1, 0, 0, 0, 30, y + 1, 0);
            Draw("STR", KONTR[1], "Verdana", 10, 1, 0, 0, 0, 30, y + 6, 0);
            y += 12;
            Draw("REC", x0, y, 195, 1, 0, 0, 0, 1);
            y += 1;
            Draw("REC", x0, y, 195, 7, 0, 0, 0, 1);
            Draw("STR", "Artykuł", "Verdana", 10, 1, 0, 0, 0, 10, y + 1, 0);
            Draw("STR", "", "Verdana", 10, 1, 0, 0, 0, 40, y + 1, 0);
            y += 7;
            Draw("REC", x0, y, 195, 1, 0, 0, 0, 1);
            y += 1;
            Draw("REC", x0, y, 195, 7, 0, 0, 0, 1);
            Draw("STR", "Ciężar", "Verdana", 10, 1, 0, 0, 0, 10, y + 1, 0);
            Draw("STR", "", "Verdana", 10, 1, 0, 0, 0, 40, y + 1, 0);
            Draw("STR", "Ilość trawers", "Verdana", 10, 1, 0, 0, 0, 170, y + 1, 0, 1);
            Draw("STR", "", "Verdana", 10, 1, 0, 0, 0, 200, y + 1, 0, 1);
            y += 7;
            Draw("REC", x0, y, 195, 1, 0, 0, 0, 1);
            y += 1;
            Draw("REC", x0, y, 195, 7, 0, 0, 0, 1);
            Draw("STR", "Utworzył", "Verdana", 10, 1, 0, 0, 0, 10, y + 1, 0);
            Draw("STR", "", "Verdana", 10, 1, 0, 0, 0, 40, y + 1, 0);
            Draw("STR", "Data", "Verdana", 10, 1, 0, 0, 0, 170, y + 1, 0, 1);
            Draw("STR", "", "Verdana", 10, 1, 0, 0, 0, 200, y + 1, 0, 1);
            y += 7;
            Draw("REC", x0, y, 195, 1, 0, 0, 0, 1);
            y += 1;
            LineMove(1, y);
        }
    }
}
