/*
 * Draws a summary panel: quantity, net, VAT and gross labels, with the current item's figures in
 * one column and the document totals in the next.
 */
using System.Drawing.Printing;

namespace QualaTro.Algor.M1.DalmeLor
{
    // Klasa, na podstawie której zostanie zbudowany generator:
    public partial class PKPREJ2SPEC : AlgorBase
    {
        public void A40()
        {
            RefreshPcBox();

            // wstawiamy dane do dokumentu:
            // nagłówki pozycji dokumentu.
            DrawString("Wartość pozycji", "font", color0, 680, 25);
            DrawString("Wartość razem  ", "font", color0, 800, 25);
            // Rows step down by 25 from y 50, and each label shares its y with the two values
            // drawn further on.
            DrawString("Ilość:", "font", color0, 660, 50);
            DrawString("Netto:", "font", color0, 660, 75);
            DrawString("Vat:", "font", color0, 660, 100);
            DrawString("Brutto:", "font", color0, 660, 125);

            // Item values come from Tpoz indices 2, 6, 7 and 8, with maska1 for quantity and
            // maska2 for amounts.
            DrawString(Format(Tpoz[2], maska1), "font", color, 790, 50, 1);
            DrawString(Format(Tpoz[6], maska2), "font", color, 790, 75, 1);
            DrawString(Format(Tpoz[7], maska2), "font", color, 790, 100, 1);
            DrawString(Format(Tpoz[8], maska2), "font", color, 790, 125, 1);

            // Totals come from Tdow indices 2 to 5 in the same row order.
            DrawString(Format(Tdow[2], maska1), "font", color, 900, 50, 1);
            DrawString(Format(Tdow[3], maska2), "font", color, 900, 75, 1);
            DrawString(Format(Tdow[4], maska2), "font", color, 900, 100, 1);
            DrawString(Format(Tdow[5], maska2), "font", color, 900, 125, 1);
        }
    }
}
