/*
 * Draws a fixed summary grid of item and order values: four column headers, row labels for
 * quantity, net, VAT and gross, then each column's numbers from Tpoz, Tzam and Tzam_g.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02NAPSPEC:AlgorBase
    {
        public void A40()
        {
            RefreshPcBox();
            DrawString("Wartość pozycji:", "font" , color0, 100, 135);         
            DrawString("Wartość przed rabatem:", "font" , color0, 300, 135);         
            DrawString("Wartość po rabacie:", "font", color0, 500, 135);         
            DrawString("Wartość zamówienia:", "font", color0, 700, 135);
            DrawString("Ilość:", "font", color0, 10, 155);
            DrawString("Netto:", "font" , color0, 10, 170);
            DrawString("VAT:", "font" , color0, 10, 185);
            DrawString("Brutto:", "font" , color0, 10, 200);
            // Item column: index 2 holds quantity, formatted with maska1; indices 6–8 hold net,
            // VAT and gross, formatted with maska2 and placed 16 units left of the quantity.
            DrawString(Format(Tpoz[2], maska1), "font" , color, 200, 155, 1);
            DrawString(Format(Tpoz[6], maska2), "font" , color, 184, 170, 1);
            DrawString(Format(Tpoz[7], maska2), "font" , color, 184, 185, 1);
            DrawString(Format(Tpoz[8], maska2), "font" , color, 184, 200, 1);

            // The before-discount column takes quantity from Tzam[2], and net, VAT and gross from
            // indices 3–5.
            DrawString(Format(Tzam[2], maska1), "font" , color, 450, 155, 1);
            DrawString(Format(Tzam[3], maska2), "font" , color, 434, 170, 1);
            DrawString(Format(Tzam[4], maska2), "font" , color, 434, 185, 1);
            DrawString(Format(Tzam[5], maska2), "font" , color, 434, 200, 1);

            // The after-discount column repeats Tzam[2] and reads indices 6–8.
            DrawString(Format(Tzam[2], maska1), "font" , color, 620, 155, 1);
            DrawString(Format(Tzam[6], maska2), "font" , color, 604, 170, 1);
            DrawString(Format(Tzam[7], maska2), "font" , color, 604, 185, 1);
            DrawString(Format(Tzam[8], maska2), "font" , color, 604, 200, 1);
           
            // The order column uses the item column's index layout, read from Tzam_g.
            DrawString(Format(Tzam_g[2], maska1), "font" , color, 800, 155, 1);
            DrawString(Format(Tzam_g[6], maska2), "font" , color, 784, 170, 1);
            DrawString(Format(Tzam_g[7], maska2), "font" , color, 784, 185, 1);
            DrawString(Format(Tzam_g[8], maska2), "font" , color, 784, 200, 1);          

           
        }
    }
}
