/*
 * Draws a four-column value summary for quantity, net, VAT and gross, with labels in colour color0
 * and figures in colour color. It takes them from Tpoz, Tzam and Tzam_g at fixed indices, using
 * maska1 for quantity and maska2 for amounts.
 */
namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02SPEC : AlgorBase
    {
        public void A40()
        {
            // RefreshPcBox is called before any text is drawn.
            RefreshPcBox();
            DrawString("Wartość pozycji:", "font", color0, 100, 135);
            DrawString("Wartość przed rabatem:", "font", color0, 350, 135);
            DrawString("Wartość po rabacie:", "font", color0, 600, 135);
            DrawString("Wartość zamówienia:", "font", color0, 850, 135);
            // Row labels sit at x 10, sharing their y values (155 to 200) with the figures in each
            // column.
            DrawString("Ilość:", "font", color0, 10, 155);
            DrawString("Netto:", "font", color0, 10, 170);
            DrawString("VAT:", "font", color0, 10, 185);
            DrawString("Brutto:", "font", color0, 10, 200);

            // Item column from Tpoz: index 2 is quantity, indices 6, 7 and 8 are net, VAT and
            // gross.
            DrawString(Format(Tpoz[2], maska1), "font", color, 200, 155, 1);
            DrawString(Format(Tpoz[6], maska2), "font", color, 184, 170, 1);
            DrawString(Format(Tpoz[7], maska2), "font", color, 184, 185, 1);
            DrawString(Format(Tpoz[8], maska2), "font", color, 184, 200, 1);

            // Before-discount column uses Tzam indices 3, 4 and 5 for its amounts.
            DrawString(Format(Tzam[2], maska1), "font", color, 500, 155, 1);
            DrawString(Format(Tzam[3], maska2), "font", color, 484, 170, 1);
            DrawString(Format(Tzam[4], maska2), "font", color, 484, 185, 1);
            DrawString(Format(Tzam[5], maska2), "font", color, 484, 200, 1);

            // After-discount column repeats quantity Tzam[2] but reads amounts from indices 6 to
            // 8.
            DrawString(Format(Tzam[2], maska1), "font", color, 720, 155, 1);
            DrawString(Format(Tzam[6], maska2), "font", color, 704, 170, 1);
            DrawString(Format(Tzam[7], maska2), "font", color, 704, 185, 1);
            DrawString(Format(Tzam[8], maska2), "font", color, 704, 200, 1);

            // Order column uses the same indices as the item column, but from Tzam_g.
            DrawString(Format(Tzam_g[2], maska1), "font", color, 950, 155, 1);
            DrawString(Format(Tzam_g[6], maska2), "font", color, 934, 170, 1);
            DrawString(Format(Tzam_g[7], maska2), "font", color, 934, 185, 1);
            DrawString(Format(Tzam_g[8], maska2), "font", color, 934, 200, 1);
        }
    }
}
