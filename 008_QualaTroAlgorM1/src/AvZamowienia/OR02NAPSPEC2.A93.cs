/*
 * Draws a zeroed summary grid: it refreshes the box, prepares three Verdana fonts and several
 * colour strings, then writes 0 into four columns of four rows. Column headings sit above at y
 * 135, and row captions at x 10 on the same rows as the values.
 */
namespace QualaTro.Algor.M1.AvZamowienia
{
    #region USING
    using QualaTro.Algor;
    using Microsoft.CSharp.RuntimeBinder;

    #endregion USING
    #pragma warning disable 0169
    public partial class OR02NAPSPEC2 : AlgorBase
    {
        public void A93()
        {
            RefreshPcBox();
            font = Tabl((object)"Verdana", 9, 0);
            font1 = Tabl((object)"Verdana", 11, 0);
            font2 = Tabl((object)"Verdana", 10, 0);
            // Each colour is three semicolon-separated numbers. The value rows draw with color,
            // which is set to color0 below, while the captions pass color0 directly.
            color0 = "64;0;64";
            color1 = "0;32;128";
            color2 = "48;128;16";
            color3 = "0;0;0";
            color_red = "255;0;0";
            color_blue = "0;0;255";
            color = color0;
            // Each mask has three semicolon-separated sections, in the pattern of .NET custom
            // numeric formats: positive, negative and zero. So 0d renders as 0.0000 with maska and
            // 0.00 with maska2.
            maska = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";
            maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";
            // Within each column, the first row (y 155) uses the four-decimal mask. The rows at
            // 170, 185 and 200 use two decimals and start 16 units further left, for example 200
            // versus 184.
            DrawString(this.Format(0d, maska), "font", color, 200, 155, 1);
            DrawString(this.Format(0d, maska2), "font", color, 184, 170, 1);
            DrawString(this.Format(0d, maska2), "font", color, 184, 185, 1);
            DrawString(this.Format(0d, maska2), "font", color, 184, 200, 1);
            DrawString(this.Format(0d, maska), "font", color, 450, 155, 1);
            DrawString(this.Format(0d, maska2), "font", color, 434, 170, 1);
            DrawString(this.Format(0d, maska2), "font", color, 434, 185, 1);
            DrawString(this.Format(0d, maska2), "font", color, 434, 200, 1);
            DrawString(this.Format(0d, maska), "font", color, 620, 155, 1);
            DrawString(this.Format(0d, maska2), "font", color, 604, 170, 1);
            DrawString(this.Format(0d, maska2), "font", color, 604, 185, 1);
            DrawString(this.Format(0d, maska2), "font", color, 604, 200, 1);
            DrawString(this.Format(0d, maska), "font", color, 800, 155, 1);
            DrawString(this.Format(0d, maska2), "font", color, 784, 170, 1);
            DrawString(this.Format(0d, maska2), "font", color, 784, 185, 1);
            DrawString(this.Format(0d, maska2), "font", color, 784, 200, 1);
            // These headings label the columns whose values start at x 200, 450, 620 and 800.
            DrawString("Wartość pozycji:", "font", color0, 100, 135);
            DrawString("Wartość przed rabatem:", "font", color0, 300, 135);
            DrawString("Wartość po rabacie:", "font", color0, 500, 135);
            DrawString("Wartość zamówienia:", "font", color0, 700, 135);
            DrawString("Ilość:", "font", color0, 10, 155);
            DrawString("Netto:", "font", color0, 10, 170);
            DrawString("VAT:", "font", color0, 10, 185);
            DrawString("Brutto:", "font", color0, 10, 200);
        }
    }
}
