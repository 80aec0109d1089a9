/*
 * Sets up font, colour and number-mask fields on this partial class, then draws a fixed set of
 * text labels on the output.
 */
using System;
using System.Windows.Forms;


namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MR01SPEC : AlgorBase
    {
        public void A00()
        {
            id_mag_old = (Object)0;

            font = Tabl("Verdana", 9, 0);
            font1 = Tabl("Verdana", 11, 0);
            font2 = Tabl("Verdana", 10,0);
            

            // Colours are semicolon-separated number triples; color0 also becomes the current
            // colour.
            color0 = "64;0;64";
            color1 = "0;32;128";
            color2 = "48;128;16";
            color3 = "0;0;0";
            color_red = "255;0;0";
            color_blue = "0;0;255";
            color = color0;
            
            // Positive and negative values show four decimals; zero prints as 0.00.
            maska = "####### ### ##0.0000;-####### ### ##0.0000;0.00";
            // Same layout as maska, but with two decimals for non-zero values.
            maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";

            
            // The two headings share y=140. The four row captions sit at x=10, spaced 15 units
            // apart from y=160 to y=205.
            DrawString("Wartość pozycji:", "font", color0, 150, 140);
            DrawString("Wartość dokumentu:", "font", color0, 500, 140);
            DrawString("Ilość:", "font", color0, 10, 160);
            DrawString("Netto:", "font", color0, 10, 175);
            DrawString("Vat:", "font", color0, 10, 190);
            DrawString("Brutto:", "font", color0, 10, 205);



            
        }
    }
}
