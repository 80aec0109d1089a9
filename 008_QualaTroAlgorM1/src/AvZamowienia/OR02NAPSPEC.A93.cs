/*
 * Paints a static value summary for an order item with zeros in every value slot. It sets up three
 * Verdana fonts, colour strings and two number masks, then draws a grid of four columns by four
 * rows, and finally the headings and row labels.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02NAPSPEC : AlgorBase
    {
        public void A93()
        {
            RefreshPcBox();
            this.font = Tabl("Verdana", 9, 0);
            this.font1 = Tabl("Verdana", 11, 0);
            this.font2 = Tabl("Verdana", 10, 0);
            this.color0 = "64;0;64";
            this.color1 = "0;32;128";
            this.color2 = "48;128;16";
            this.color3 = "0;0;0";
            this.color_red = "255;0;0";
            this.color_blue = "0;0;255";
            // The value draws below pass color, so setting it here makes them match the labels
            // drawn in color0.
            this.color = this.color0;
            // The masks differ only in decimals: four for quantity, two for amounts. Each has
            // three semicolon-separated sections.
            this.maska = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";
            this.maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";
            // The quantity row (y=155) uses the four-decimal mask. The amount rows (170, 185, 200)
            // use the two-decimal mask and start 16 units further left, for example 184 instead of
            // 200.
            DrawString(Format(0d, maska), "font", color, 200, 155, 1);
            DrawString(Format(0d, maska2), "font", color, 184, 170, 1);
            DrawString(Format(0d, maska2), "font", color, 184, 185, 1);
            DrawString(Format(0d, maska2), "font", color, 184, 200, 1);
            DrawString(Format(0d, maska), "font", color, 450, 155, 1);
            DrawString(Format(0d, maska2), "font", color, 434, 170, 1);
            DrawString(Format(0d, maska2), "font", color, 434, 185, 1);
            DrawString(Format(0d, maska2), "font", color, 434, 200, 1);
            DrawString(Format(0d, maska), "font", color, 620, 155, 1);
            DrawString(Format(0d, maska2), "font", color, 604, 170, 1);
            DrawString(Format(0d, maska2), "font", color, 604, 185, 1);
            DrawString(Format(0d, maska2), "font", color, 604, 200, 1);
            DrawString(Format(0d, maska), "font", color, 800, 155, 1);
            DrawString(Format(0d, maska2), "font", color, 784, 170, 1);
            DrawString(Format(0d, maska2), "font", color, 784, 185, 1);
            DrawString(Format(0d, maska2), "font", color, 784, 200, 1);
            // The headings at y=135 read position value, value before discount, value after
            // discount and order value.
            DrawString("Wartość pozycji:", "font", color0, 100, 135);
            DrawString("Wartość przed rabatem:", "font", color0, 300, 135);
            DrawString("Wartość po rabacie:", "font", color0, 500, 135);
            DrawString("Wartość zamówienia:", "font", color0, 700, 135);
            // The row labels at x=10 read quantity, net, VAT and gross.
            DrawString("Ilość:", "font", color0, 10, 155);
            DrawString("Netto:", "font", color0, 10, 170);
            DrawString("VAT:", "font", color0, 10, 185);
            DrawString("Brutto:", "font", color0, 10, 200);
        }
    }
}
