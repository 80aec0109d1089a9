/*
 * Draws a four-column value summary: headings along y 135, row labels for quantity, net, VAT and
 * gross at x 10, then figures from Tpoz, Tzam and Tzam_g. Quantities use maska1 and money amounts
 * use maska2.
 */
using System.Drawing.Printing;
using QualaTro;
using QualaTro .Algor;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02NAPSPEC2 : AlgorBase
    {

        public void A40()
        {
            // Runs before any drawing, so all the text below is drawn after the refresh.
            RefreshPcBox();
            
            DrawString("Wartość pozycji:", "font", color0, 100, 135);
            DrawString("Wartość przed rabatem:", "font", color0, 300, 135);
            DrawString("Wartość po rabacie:", "font", color0, 500, 135);
            DrawString("Wartość razem:", "font", color0, 700, 135);
            DrawString("Ilość:", "font", color0, 10, 155);
            DrawString("Netto:", "font", color0, 10, 170);
            DrawString("VAT:", "font", color0, 10, 185);
            DrawString("Brutto:", "font", color0, 10, 200);
            // Tpoz index 2 fills the quantity row and indices 6 to 8 fill net, VAT and gross.
            // Money values sit 16 units left of the column's quantity x, for example 184 against
            // 200.
            DrawString(Format(Tpoz[2], maska1), "font", color, 200, 155, 1);
            DrawString(Format(Tpoz[6], maska2), "font", color, 184, 170, 1);
            DrawString(Format(Tpoz[7], maska2), "font", color, 184, 185, 1);
            DrawString(Format(Tpoz[8], maska2), "font", color, 184, 200, 1);
            // Both Tzam columns show the same quantity, Tzam[2]. The before-discount column reads
            // indices 3 to 5, and the after-discount column reads indices 6 to 8.
            DrawString(Format(Tzam[2], maska1), "font", color, 450, 155, 1);
            DrawString(Format(Tzam[3], maska2), "font", color, 434, 170, 1);
            DrawString(Format(Tzam[4], maska2), "font", color, 434, 185, 1);
            DrawString(Format(Tzam[5], maska2), "font", color, 434, 200, 1);
            DrawString(Format(Tzam[2], maska1), "font", color, 620, 155, 1);
            DrawString(Format(Tzam[6], maska2), "font", color, 604, 170, 1);
            DrawString(Format(Tzam[7], maska2), "font", color, 604, 185, 1);
            DrawString(Format(Tzam[8], maska2), "font", color, 604, 200, 1);
            // The total column reads Tzam_g with the same index layout as Tpoz.
            DrawString(Format(Tzam_g[2], maska1), "font", color, 800, 155, 1);
            DrawString(Format(Tzam_g[6], maska2), "font", color, 784, 170, 1);
            DrawString(Format(Tzam_g[7], maska2), "font", color, 784, 185, 1);
            DrawString(Format(Tzam_g[8], maska2), "font", color, 784, 200, 1);

        }//Koniec procedury
    }// Koniec klasy

}
