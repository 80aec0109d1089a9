/*
 * Draws a total quantity for the current master record. A01 sets up the fonts, colours and number
 * mask, and A03 uses those fields, so A01 must run first.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MP04R : AlgorBase
    {
        public void A01()
        {
            // inicjujemy fonty
            font = Tabl("Verdana", 9, 0);
            font1 = Tabl("Verdana", 11, 0);
            font2 = Tabl("Verdana", 10, 0);

            // inicjujemy kolory
            color0 = "64;0;64";
            color1 = "0;32;128";
            color2 = "48;128;16";
            color3 = "0;0;0";
            color_red = "255;0;0";
            color_blue = "0;0;255";

            // inne zmienne
            color = color0;
            maska = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";

        }
        // ------------------------------------------------------------------

        public void A03()
        {
            TId = ReadFieldMaster("id");
            tekst = Format(0.0, maska);
            // Draws 0.0000 at 150,80 first, so that spot shows a value even when there are no rows
            // or the sum query returns nothing.
            DrawString(tekst, "font", color, 150, 80, 1);

            il = RecCount();
            if (il == 0)
                return;
 
            // Sums the quantity only over rows whose opera is '2' or '8', for the master id read
            // above.
            SqlSetCommand(" SELECT sum(ilosc) FROM v_kpr_przegladanie WHERE (opera='2' or opera='8') AND id_mg_kpr=:id_kpr ", 0);
            SqlAddParameter("id_kpr", TId[0]);
            SqlOpenQuery();
            TRaz = ReadSelect();
            if (IsSelect)
            {
                DrawString("Razem:", "font", color, 70, 80, 1);
                DrawString(Format(TRaz[0], maska), "font", color, 150, 80, 1);
            }

        }
    }
}
