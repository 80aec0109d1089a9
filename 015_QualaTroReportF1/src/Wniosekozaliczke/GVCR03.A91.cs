/*
 * Draws the top of an advance request form. After the NAGLOWEK0 header algorithm runs, it centres
 * a title carrying Dane[0], draws a boxed row with Dane[2] and Dane[1], then a boxed request line,
 * and starts the item table through DruP. The shared y coordinate moves down from row to row.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.Wniosekozaliczke
{
    public partial class GVCR03 : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0", 0);
            y = 30;
            opis = "WNIOSEK O ZALICZKĘ NR. " + ToString(Dane[0]);
            // Centres the title on x = 105 by subtracting half its measured width, so a width of
            // 60 gives x = 75.
            x = 105 - (ToInt(LengthText(opis, "Verdana", 14, 1)) / 2d);


            Draw("STR", opis, "Verdana", 14, 1, 0, 0, 0, x, y + 2, 0);

            y += 10;

            Draw("REC", 5, y, 198, 8, 0, 0, 0, 1);


            Draw("STR", "Imię i nazwisko", "Verdana", 11, 0, 0, 0, 0, 10, y + 2, 0);
            // The vertical dividers span y to y + 8, the same height as the row's rectangle.
            Draw("LIN", 45, y, 45, y + 8, 0, 0, 0, 1);

            Draw("STR", Dane[2], "Verdana", 11, 1, 0, 0, 0, 50, y + 2, 0);


            Draw("LIN", 155, y, 155, y + 8, 0, 0, 0, 1);

            Draw("STR", "Data", "Verdana", 11, 0, 0, 0, 0, 158, y + 2, 0);
            Draw("LIN", 170, y, 170, y + 8, 0, 0, 0, 1);
            Draw("STR", Dane[1], "Verdana", 11, 1, 0, 0, 0, 200, y + 2, 0, 1);


            // Moving down by the rectangle height of 8 makes the next box touch the previous one.
            y += 8;
            Draw("REC", 5, y, 198, 8, 0, 0, 0, 1);


            Draw("STR", "Proszę o wypłacenie zaliczki wg poniższej specyfikacji:", "Verdana", 11, 0, 0, 0, 0, 10, y + 2, 0);

            LineMove(1, 30);

            DruP(new[] { "p01", "Lp.", "Nazwa przedmiotu, materiału lub usługi", "Kwota" });
        }
    }
}
