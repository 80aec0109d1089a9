/*
 * Draws a panel comparing quantity, net, VAT and gross for the current item (Tpoz) with the whole
 * order (Tzam).
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR01SPEC : AlgorBase
    {
        public void A40()
        {
            RefreshPcBox();
            // yy shifts every row down; at 15 the headings sit at y 80 and the Ilość row at y 100.
            yy = 15;

            DrawString("Wartość pozycji:", "font", color0, 100, 65 + yy);
            DrawString("Wartość zamówienia:", "font", color0, 350, 65 + yy);
            DrawString("Ilość:", "font", color0, 10, 85 + yy);
            DrawString("Netto:", "font", color0, 10, 100 + yy);
            DrawString("VAT:", "font", color0, 10, 115 + yy);
            DrawString("Brutto:", "font", color0, 10, 130 + yy);

            // Entries 2, 6, 7 and 8 feed the Ilość, Netto, VAT and Brutto rows; quantity is
            // formatted with maska1, amounts with maska2.
            DrawString(Format(Tpoz[2], maska1), "font", color, 200, 85 + yy, 1);
            DrawString(Format(Tpoz[6], maska2), "font", color, 184, 100 + yy, 1);
            DrawString(Format(Tpoz[7], maska2), "font", color, 184, 115 + yy, 1);
            DrawString(Format(Tpoz[8], maska2), "font", color, 184, 130 + yy, 1);
            DrawString(Format(Tzam[2], maska1), "font", color, 500, 85 + yy, 1);
            DrawString(Format(Tzam[6], maska2), "font", color, 484, 100 + yy, 1);
            DrawString(Format(Tzam[7], maska2), "font", color, 484, 115 + yy, 1);
            DrawString(Format(Tzam[8], maska2), "font", color, 484, 130 + yy, 1);
        }
    }
}
